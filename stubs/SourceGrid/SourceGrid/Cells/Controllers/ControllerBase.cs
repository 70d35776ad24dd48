// Stand-in for SourceGrid.Cells.Controllers.ControllerBase: the callbacks a grid raises for a cell;
// subclasses override the ones they need.
using System;
using System.ComponentModel;

namespace SourceGrid.Cells.Controllers
{
    /// <summary>
    /// Only seven callbacks; SourceGrid's ControllerBase also has mouse, key and focus ones.
    /// </summary>
    public class ControllerBase
    {
        public virtual void OnClick(CellContext sender, EventArgs e)
        {
        }

        public virtual void OnDoubleClick(CellContext sender, EventArgs e)
        {
        }

        public virtual void OnEditStarting(CellContext sender, CancelEventArgs e)
        {
        }

        public virtual void OnEditStarted(CellContext sender, EventArgs e)
        {
        }

        public virtual void OnEditEnded(CellContext sender, EventArgs e)
        {
        }

        public virtual void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }

        public virtual void OnValueChanged(CellContext sender, EventArgs e)
        {
        }
    }
}
