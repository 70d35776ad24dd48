// Stand-in for SourceGrid.ScrollPositionChangedEventHandler.
namespace SourceGrid
{
    public delegate void ScrollPositionChangedEventHandler(object sender, ScrollPositionChangedEventArgs e);
}
