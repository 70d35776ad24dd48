// Stand-in for SourceGrid.GridSelectionMode: what a focused cell selects (the cell, its row or its column).
namespace SourceGrid
{
    public enum GridSelectionMode
    {
        Cell = 0,
        Row = 1,
        Column = 2
    }
}
