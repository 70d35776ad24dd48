// Stand-in for SourceGrid.EditableMode: the user actions that open a cell's editor.
using System;

namespace SourceGrid
{
    [Flags]
    public enum EditableMode
    {
        DoubleClick = 1,
        F2Key = 2,
        SingleClick = 4,
        AnyKey = 8,
        Focus = 16
    }
}
