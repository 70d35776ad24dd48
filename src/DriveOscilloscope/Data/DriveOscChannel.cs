/*
 * Identity and display settings for one oscilloscope channel: its IDs and texts, the enabled,
 * selected and focused flags, the data source it plots, the vertical offset and scale, visibility
 * and color. Copy transfers only the identity part from another channel.
 */
using System.Drawing;
using DriveOscilloscope.Language;

namespace DriveOscilloscope.Data
{
    public class DriveOscChannel
    {
        private ushort id;
        public ushort ID 
        {
            get { return id; }
            set { id = value; }
        }

        private ushort index;
        public ushort Index
        {
            get { return index; }
            set { index = value; }
        }

        private string name = "";
        public string Name 
        {
            get { return name; }
            set { name = value; }
        }

        private string text = "";
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private string note = "";
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        private bool enabled;
        public bool Enabled 
        {
            get { return enabled; }
            set { enabled = value; }
        }

        private bool selected;
        public bool Selected 
        {
            get { return selected; }
            set { selected = value; }
        }

        private bool focused;
        public bool Focused 
        {
            get { return focused; }
            set { focused = value; }
        }

        private uint dataSourceId;
        public uint DataSourceId 
        {
            get { return dataSourceId; }
            set { dataSourceId = value; }
        }

        //vertical offset
        private int vOffset;
        public int YOffset
        {
            get { return vOffset; }
            set { vOffset = value; }
        }

        //vertical scale
        private float vScale = 1.0F;
        public float YScale 
        {
            get { return vScale; }
            set { vScale = value; }
        }

        private bool curveIsVisible = true;
        public bool CurveIsVisible
        {
            get { return curveIsVisible; }
            set { curveIsVisible = value; }
        }

        private Color chColor = Color.White;
        public Color ChColor 
        {
            get { return chColor; }
            set { chColor = value; }
        }

        /// <summary>
        /// Copies only the index, ID, name, text, note, enabled flag and data source. Selected,
        /// Focused, YOffset, YScale, CurveIsVisible and ChColor keep this channel's own values, so
        /// copying leaves the local view state in place. A null src throws NullReferenceException.
        /// </summary>
        public void Copy(DriveOscChannel src)
        {
            index = src.index;
            id = src.id;
            name = src.name;
            text = src.text;
            note = src.note;
            enabled = src.enabled;
            dataSourceId = src.dataSourceId;
        }
    }
}
