namespace ServoLib.UI.Grid
{
    /// <summary>
    /// 驱动器状态监控Grid
    /// </summary>
    public class ParamMonitorGrid : SourceGrid.Grid
    {
    }
}
