// Stands in for DotNetBar's Slider: a TrackBar (0..100 by default) with tooltips for its two directions.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class Slider : TrackBar
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly ToolTip toolTip = new ToolTip();
        private string decreaseTooltip;
        private string increaseTooltip;

        public Slider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Maximum = 100;
            TickStyle = TickStyle.None;
        }

        public ElementStyle BackgroundStyle
        {
            get { return backgroundStyle; }
        }

        public eDotNetBarStyle Style { get; set; }

        public bool FocusCuesEnabled { get; set; }

        public bool LabelVisible { get; set; }

        public eOrientation SliderOrientation
        {
            get { return Orientation == Orientation.Vertical ? eOrientation.Vertical : eOrientation.Horizontal; }
            set { Orientation = value == eOrientation.Vertical ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public string DecreaseTooltip
        {
            get { return decreaseTooltip; }
            set { decreaseTooltip = value; UpdateTooltip(); }
        }

        public string IncreaseTooltip
        {
            get { return increaseTooltip; }
            set { increaseTooltip = value; UpdateTooltip(); }
        }

        private void UpdateTooltip()
        {
            toolTip.SetToolTip(this, decreaseTooltip + " / " + increaseTooltip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
