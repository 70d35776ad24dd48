/*
 * A user control that shows nine digital-output ports as labelled images with an on/off lamp, and
 * places an ON and an OFF button beside each one. The constructor runs the designer code and then
 * Initialize, which gathers the buttons into arrays and sizes the name, state and rectangle
 * arrays; the layout and paint methods do nothing until it has set the initialized flag. Layout
 * first computes the port rectangles, then positions the buttons from them. All buttons share one
 * command, whose execution is passed on to ForcePort. Callers push names and states in, then call
 * RefreshPorts to repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoLib.UI {
    public partial class DoForcePane620 : UserControl {
        public DoForcePane620() {
            InitializeComponent();
            Initialize();
            // Must run before ForceButtons_Update, which reads the rectangles this fills.
            DrawParams_Update();
            ForceButtons_Update();
        }

        /// <summary>
        /// New states from DO_SetPortsState appear only after this repaint.
        /// </summary>
        public void RefreshPorts() {
            this.Invalidate();
        }

        public void DO_Enable(bool enable) {
            foreach (DevComponents.DotNetBar.ButtonX btn in DOONButtons) {
                btn.Enabled = enable;
            }

            foreach (DevComponents.DotNetBar.ButtonX btn in DOOFFButtons) {
                btn.Enabled = enable;
            }
        }

        public void DO_SetNames(string[] names) {
            // A source longer than the nine slots makes Array.Copy throw; a shorter one leaves the
            // remaining names unchanged.
            Array.Copy(names, DONames, names.Length);
        }

        public void DO_SetPortsState(bool[] portsState) {
            Array.Copy(portsState, DOPortsValue, portsState.Length);
        }

        public event EventHandler ForcePort;
        /// <summary>
        /// Sender and arguments are forwarded unchanged.
        /// </summary>
        private void cmdForce_Executed(object sender, EventArgs e) {
            if (ForcePort != null) {
                ForcePort(sender, e);
            }
        }

        #region Private
        private void Initialize() {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            PortImage = Resource.IoPortA;
            PortOnImage = Resource.BlueLightHi_16x16;
            PortOffImage = Resource.BlueLight_16x16;
            PortNaImage = Resource.BlueLightNa_16x16;

            DOONButtons = new DevComponents.DotNetBar.ButtonX[] { buttonON_DO0, buttonON_DO1, buttonON_DO2, buttonON_DO3, buttonON_DO4, buttonON_DO5, buttonON_DO6, buttonON_DO7, buttonON_DO8 };
            int n = DOONButtons.Length;
            for (int i = 0; i < n; i++) {
                DOONButtons[i].Command = cmdForce;
                // The index follows this array's DO0..DO8 order, not the designer's declaration
                // order.
                DOONButtons[i].Tag = new DoForceParams("DO", i, true);
            }

            DOOFFButtons = new DevComponents.DotNetBar.ButtonX[] { buttonOFF_DO0, buttonOFF_DO1, buttonOFF_DO2, buttonOFF_DO3, buttonOFF_DO4, buttonOFF_DO5, buttonOFF_DO6, buttonOFF_DO7, buttonOFF_DO8 };
            n = DOOFFButtons.Length;
            for (int i = 0; i < n; i++) {
                DOOFFButtons[i].Command = cmdForce;
                DOOFFButtons[i].Tag = new DoForceParams("DO", i, false);
            }

            // All three arrays take the button count, so one index is valid for every array.
            DONames = new string[DOONButtons.Length];
            DOPortsRect = new Rectangle[DONames.Length];
            DOPortsValue = new bool[DONames.Length];

            initialized = true;
        }

        private void DoForcePane_SizeChanged(object sender, EventArgs e) {
            DrawParams_Update();
            ForceButtons_Update();
        }

        private void DrawParams_Update() {
            if (!initialized)
                return;

            Rectangle rect = this.ClientRectangle;
            // Shrinking by one keeps DrawRectangle's right and bottom edges inside the client
            // area.
            rect.Width--;
            rect.Height--;

            DORect = rect;
            // Only the left half of the control is used.
            DORect.Width /= 2;

            int portsWidth = portWidth + portSpace + btnWidth * 2;
            int portsHeight = DOPortsRect.Length * (portHeight + portSpace);
            int step = portHeight + portSpace;

            // At the default 572x232 size: the block is 167 wide and 207 high, so it starts at x
            // 59 and y 14, and the offset below moves the ports to x 126. Port 0 is on top and
            // each later port is 23 pixels lower.
            Rectangle rc = new Rectangle(DORect.Left + (DORect.Width - portsWidth) / 2, DORect.Top + (DORect.Height - portsHeight) / 2 + 2, portWidth, portHeight);
            rc.Offset(btnWidth * 2 + portSpace, 0);
            int n = DOPortsRect.Length;
            for (int i = 0; i < n; i++) {
                DOPortsRect[i] = rc;
                rc.Offset(0, step);
            }
        }

        private void ForceButtons_Update() {
            if (!initialized)
                return;

            Rectangle rc;
            int n = DOONButtons.Length;
            for (int i = n - 1; i >= 0; i--) {
                rc = DOPortsRect[i];
                // For a port at x 126, OFF lands at 91 and ON at 60, so the two buttons overlap by
                // one pixel.
                rc.Offset(-(btnWidth + portSpace), 0);
                DOOFFButtons[i].Location = rc.Location;

                rc.Offset(-(btnWidth - 1), 0);
                DOONButtons[i].Location = rc.Location;
            }
        }

        private void DoForcePane_Paint(object sender, PaintEventArgs e) {
            if (!initialized)
                return;

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(Color.SteelBlue);

            Graphics g = e.Graphics;
            g.DrawRectangle(Pens.LightSteelBlue, DORect);

            Rectangle rc;
            Rectangle rcStat;
            Rectangle rcText;
            int n = DOPortsRect.Length;
            for (int i = n - 1; i >= 0; i--) {
                rc = DOPortsRect[i];

                g.DrawImage(PortImage, rc);
                g.DrawRectangle(Pens.DarkGray, rc);

                rcStat = rc;
                // The lamp is a square of the port's height inset by 4 on each side, e.g. 12x12
                // for a 20-high port.
                rcStat.Width = rcStat.Height;
                rcStat.Inflate(-4, -4);
                g.DrawImage(DOPortsValue[i] ? PortOnImage : PortOffImage, rcStat);

                rcText = rc;
                // The name starts one port-height to the right, past the lamp, and one pixel
                // lower.
                rcText.Offset(rcText.Height, 1);
                g.DrawString(DONames[i], this.Font, brush, rcText, format);
            }

            format.Dispose();
            brush.Dispose();
        }
        #endregion
    }
}
