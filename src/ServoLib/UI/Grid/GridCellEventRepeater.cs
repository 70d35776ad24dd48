/*
 * Relays SourceGrid cell controller callbacks to three .NET events. A click raises CellMouseClick,
 * a finished edit raises CellEditEnded and a value change raises CellValueChanged, each after the
 * base controller has handled the callback. The other overrides only defer to the base class. Each
 * event passes the cell context as sender and a new GridCellEventArgs whose DataObj stays null, so
 * handlers must read the cell from the sender.
 */
using System;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;

namespace ServoLib.UI.Grid
{
    /// <summary>
    /// Event payload that carries one untyped object in DataObj, which is null unless the code
    /// raising the event sets it.
    /// </summary>
    public class GridCellEventArgs : EventArgs
    {
        object dataObj = null;
        public object DataObj
        {
            get { return this.dataObj; }
            set { this.dataObj = value; }
        }

        public GridCellEventArgs()
        {
        }
    }

    public class GridCellEventRepeater : ControllerBase
    {
        #region 自定义事件

        public event EventHandler<GridCellEventArgs> CellMouseClick;
        public event EventHandler<GridCellEventArgs> CellValueChanged;
        public event EventHandler<GridCellEventArgs> CellEditEnded;


        #endregion

        public override void OnClick(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnClick(sender, e);

            // An event with no subscribers is skipped; the null check avoids invoking an empty
            // delegate.
            if (this.CellMouseClick != null)
            {
                this.CellMouseClick(sender, new GridCellEventArgs());
            }
        }

        public override void OnDoubleClick(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnDoubleClick(sender, e);
        }

        public override void OnEditStarting(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
            base.OnEditStarting(sender, e);
        }

        public override void OnEditStarted(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnEditStarted(sender, e);
        }

        public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnEditEnded(sender, e);

            if (this.CellEditEnded != null)
            {
                this.CellEditEnded(sender, new GridCellEventArgs());
            }
        }

        public override void OnValueChanging(SourceGrid.CellContext sender, SourceGrid.ValueChangeEventArgs e)
        {
            base.OnValueChanging(sender, e);
        }

        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);

            if (this.CellValueChanged != null)
            {
                this.CellValueChanged(sender, new GridCellEventArgs());
            }
        }
    }
}
