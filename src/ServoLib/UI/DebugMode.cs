namespace ServoLib.UI
{
    /// <summary>
    /// Debug mode codes of the drive's debug mode register (Pn1500): written to start or stop a
    /// debug run and read back as the mode that is running.
    /// </summary>
    public enum DebugMode : ushort
    {
        None = DebugParams.DebugIdleCode,
        TorqueLoop = DebugParams.TorqueTestCmdCode,
        SpeedLoop = DebugParams.SpeedTestCmdCode,
        DoForce = DebugParams.DoForceTestCmdCode,
        Jog = DebugParams.JogTestCmdCode,
        PolesAlign = DebugParams.PolesAlignTestCmdCode,
        // The two slave modes are only shown by name; they take the codes left free before Stop.
        BackupSlaves = 9,
        UpdateSlaves = 10,
        Stop = DebugParams.ExitDebugCmdCode
    }
}
