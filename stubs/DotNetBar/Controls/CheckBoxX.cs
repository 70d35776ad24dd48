// Stands in for DotNetBar's CheckBoxX: a CheckBox; with CheckBoxStyle RadioButton it acts as a radio button,
// a click only checks it and checking it unchecks the other radio-style CheckBoxX of the same parent.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private eCheckBoxStyle checkBoxStyle;
        private eCheckBoxPosition checkBoxPosition;

        public ElementStyle BackgroundStyle
        {
            get { return backgroundStyle; }
        }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set
            {
                checkBoxStyle = value;
                AutoCheck = value != eCheckBoxStyle.RadioButton;
            }
        }

        public eCheckBoxPosition CheckBoxPosition
        {
            get { return checkBoxPosition; }
            set
            {
                checkBoxPosition = value;
                CheckAlign = value == eCheckBoxPosition.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public eDotNetBarStyle Style { get; set; }

        public bool FocusCuesEnabled { get; set; }

        public Size CheckSignSize { get; set; }

        public object CheckValue { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton && !Checked)
            {
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    CheckBoxX other = control as CheckBoxX;
                    if (other != null && other != this && other.checkBoxStyle == eCheckBoxStyle.RadioButton)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }
    }
}
