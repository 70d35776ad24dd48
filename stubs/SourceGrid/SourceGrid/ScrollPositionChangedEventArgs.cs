// Stand-in for SourceGrid.ScrollPositionChangedEventArgs: raised when a grid scrolls.
using System;

namespace SourceGrid
{
    public class ScrollPositionChangedEventArgs : EventArgs
    {
    }
}
