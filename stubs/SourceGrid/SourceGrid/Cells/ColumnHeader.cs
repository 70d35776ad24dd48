// Stand-in for SourceGrid.Cells.ColumnHeader: a cell drawn as a column header.
namespace SourceGrid.Cells
{
    public class ColumnHeader : Cell
    {
        public ColumnHeader(object value)
            : base(value)
        {
        }

        internal override Views.Cell DefaultView
        {
            get { return Views.ColumnHeader.Default; }
        }
    }
}
