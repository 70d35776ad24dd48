/*
 * Turns on optimized double buffering and all-in-WM_PAINT painting for a DataGridView to reduce
 * redraw flicker.
 */
using System.Windows.Forms;

namespace ServoLib.UI.Grid
{
    public class DataGridViewX : DataGridView
    {
        public DataGridViewX()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
    }
}
