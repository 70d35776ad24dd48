namespace ServoLib.UI
{
    /// <summary>
    /// Task IDs of the SON on/off workers: the SON write first, then the read that confirms it.
    /// </summary>
    public static class DriveSonToggleTask
    {
        public enum ID
        {
            TOGGLE = 1,
            SON_ON_CONFIRM = 2
        }
    }
}
