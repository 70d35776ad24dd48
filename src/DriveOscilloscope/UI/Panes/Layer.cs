/*
 * Plain base class of settable properties describing a layer: position index, id, name, display
 * text, note, and enabled and visible flags. It has no behaviour of its own. Index and id default
 * to -1, the strings to empty and both flags to false, so a new layer starts disabled and hidden
 * until a caller sets them.
 */
using System;
using System.Drawing.Drawing2D;

namespace DriveOscilloscope.UI.Panes
{
    public class Layer
    {
        protected int index = -1;
        public int Index
        {
            set { index = value; }
            get { return index; }
        }

        protected int id = -1;
        public int ID
        {
            set { id = value; }
            get { return id; }
        }

        protected string name = "";
        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        protected string text = "";
        public string Text
        {
            set { text = value; }
            get { return text; }
        }

        protected string note = "";
        public string Note
        {
            set { note = value; }
            get { return note; }
        }

        protected bool enabled = false;
        public bool Enabled
        {
            set { enabled = value; }
            get { return enabled; }
        }

        protected bool visible = false;
        public bool Visible
        {
            set { visible = value; }
            get { return visible; }
        }

        public Layer()
        {

        }
    }
}
