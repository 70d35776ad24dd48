using SourceGrid;
using ServoLib.Data;

namespace ServoLib.UI.Grid
{
    /// <summary>
    /// 驱动器参数编辑Grid
    /// </summary>
    public class ParamEditorGrid : SourceGrid.Grid
    {
    }
}
