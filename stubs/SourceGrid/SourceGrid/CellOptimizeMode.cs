// Stand-in for SourceGrid.CellOptimizeMode: a storage hint of SourceGrid, kept as a setting only.
namespace SourceGrid
{
    public enum CellOptimizeMode
    {
        ForRows = 1
    }
}
