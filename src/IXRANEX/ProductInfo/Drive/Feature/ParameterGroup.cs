namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// One tab of the parameter editor: MaxPnCount consecutive addresses from StartPnAddress.
    /// </summary>
    public class ParameterGroup
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public ushort StartPnAddress { get; set; }
        public ushort MaxPnCount { get; set; }
    }
}
