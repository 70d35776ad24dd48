// Stands in for DotNetBar's ButtonX: a Button (IButtonControl) that can run a shared Command and show a tooltip;
// its colour and shape settings are kept, the button is drawn as a standard one.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        private ToolTip toolTip;
        private string tooltipText;

        public ButtonX()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public eButtonColor ColorTable { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public bool CallBasePaintBackground { get; set; }

        public RoundRectangleShapeDescriptor Shape { get; set; }

        public bool FocusCuesEnabled { get; set; }

        /// <summary>Executed with this button as sender after each click.</summary>
        public Command Command { get; set; }

        public string Tooltip
        {
            get { return tooltipText; }
            set
            {
                tooltipText = value;
                if (toolTip == null)
                {
                    toolTip = new ToolTip();
                }
                toolTip.SetToolTip(this, value);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Command != null)
            {
                Command.Execute(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
