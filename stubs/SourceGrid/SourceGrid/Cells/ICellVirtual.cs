// Stand-in for SourceGrid.Cells.ICellVirtual: a cell's view, editor and controllers.
namespace SourceGrid.Cells
{
    public interface ICellVirtual
    {
        Views.Cell View { get; set; }

        Editors.EditorBase Editor { get; set; }

        void AddController(Controllers.ControllerBase controller);
    }
}
