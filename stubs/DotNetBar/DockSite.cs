// Stands in for DotNetBar's DockSite: the form edge (or fill area) that holds Bars. Bars without Dock are
// stacked in rows by DockLine on a top or bottom site, which then takes the height of its rows; on a side
// or fill site they share the site's area.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DockSite : Control
    {
        public DockSite()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public DocumentDockContainer DocumentDockContainer { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<Bar> bars = new List<Bar>();
            bool hasBars = false;
            foreach (Control control in Controls)
            {
                Bar bar = control as Bar;
                if (bar != null && bar.Dock == DockStyle.None)
                {
                    hasBars = true;
                    if (bar.Shown)
                    {
                        bars.Add(bar);
                    }
                }
            }
            if (!hasBars)
            {
                return;
            }
            Size client = ClientSize;
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                bars.Sort((a, b) => a.DockLine != b.DockLine ? a.DockLine.CompareTo(b.DockLine) : a.Left.CompareTo(b.Left));
                int y = 0;
                int i = 0;
                while (i < bars.Count)
                {
                    int line = bars[i].DockLine;
                    int end = i;
                    int rowHeight = 0;
                    while (end < bars.Count && bars[end].DockLine == line)
                    {
                        rowHeight = System.Math.Max(rowHeight, bars[end].Height);
                        end++;
                    }
                    int x = 0;
                    for (int k = i; k < end; k++)
                    {
                        int width = end - i == 1 ? client.Width : bars[k].Width;
                        bars[k].SetBounds(x, y, width, rowHeight);
                        x += width;
                    }
                    y += rowHeight;
                    i = end;
                }
                if (Height != y)
                {
                    Height = y;
                }
            }
            else if (bars.Count > 0)
            {
                int height = client.Height / bars.Count;
                for (int k = 0; k < bars.Count; k++)
                {
                    int top = k * height;
                    bars[k].SetBounds(0, top, client.Width, k == bars.Count - 1 ? client.Height - top : height);
                }
            }
        }
    }
}
