// Stand-in for SourceGrid.Cells.Controllers.CheckBox: the callers create one but attach it to no cell.
namespace SourceGrid.Cells.Controllers
{
    public class CheckBox : ControllerBase
    {
    }
}
