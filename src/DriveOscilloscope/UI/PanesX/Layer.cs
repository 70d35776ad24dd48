/*
 * Base holder for a layer's identity and state: index and ID start at -1, name, text and note
 * start as empty strings, and enabled and visible start as false. Every property passes straight
 * through to its protected field, so subclasses may set the fields directly, and no setter checks
 * its value.
 */
using System;
using System.Drawing.Drawing2D;

namespace DriveOscilloscope.UI.PanesX
{
    public class Layer
    {
        protected int index = -1;
        protected int id = -1;
        protected String name = "";
        protected String text = "";
        protected String note = "";
        protected bool enabled = false;
        protected bool visible = false;

        public Layer()
        { }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        public String Note
        {
            get { return note; }
            set { note = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
    }
}
