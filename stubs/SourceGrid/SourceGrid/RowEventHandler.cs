// Stand-in for SourceGrid.RowEventHandler.
namespace SourceGrid
{
    public delegate void RowEventHandler(object sender, RowEventArgs e);
}
