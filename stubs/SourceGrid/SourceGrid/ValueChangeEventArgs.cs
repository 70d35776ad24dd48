// Stand-in for SourceGrid.ValueChangeEventArgs: passed to OnValueChanging before an edited value is stored.
using System;

namespace SourceGrid
{
    public class ValueChangeEventArgs : EventArgs
    {
    }
}
