namespace ServoLib.UI.Scope
{
    /// <summary>
    /// Parameter numbers (offsets from the axis base) the scope debug workers write and read.
    /// </summary>
    public enum Pn : uint
    {
        torqueKp = 242,
        torqueKi = 243,
        controlWord = 1500,
        positionAbsControl = 1519,
        positionAbsolute1 = 1543,
        positionAbsolute2 = 1545
    }
}
