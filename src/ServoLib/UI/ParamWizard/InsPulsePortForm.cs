/*
 * Modal dialog that edits the Pn410 setting, a choice between two pulse input ports stored as 0 or
 * 1. The caller assigns InsPulsePort, and the setter ticks the matching radio-style box. OK reads
 * the ticked box back into the same field and closes with DialogResult.OK. Cancel closes through
 * its designer-set DialogResult and leaves the field unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ServoLib.Language;
using ServoLib.UI;

namespace ServoLib.UI.ParamWizard
{
	/// <summary>
	/// Summary description for InsPulsePortForm.
	/// </summary>
	public class InsPulsePortForm : System.Windows.Forms.Form
	{
		private ushort insPulsePort;

		/// <summary>
		/// Stored parameter values, where 0 is the low-speed port and 1 the high-speed port; both
		/// update methods map through these.
		/// </summary>
		private ushort LOWSPEED_PORT = 0;
		private ushort HIGHSPEED_PORT = 1;
		
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbHiPort;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLoPort;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public InsPulsePortForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            //
            //操作语言切换
            this.InitText();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;

		} 

        //操作语言切换
        private void InitText()
        {
            // Runs only after InitializeComponent has created the controls, so these localized
            // strings overwrite the designer's fixed texts.
            this.buttonOK.Text = Language.LanguageManager.GetCommonString("Write");
            this.buttonCancel.Text = Language.LanguageManager.GetCommonString("Msg_Cancel");
            this.Text = "Pn410：" + Language.LanguageManager.GetCommonString("PLoop_InsPulseInputPort") + "(" + Language.LanguageManager.GetCommonString("ValidReboot") + ")";
            this.chkbLoPort.Text = Language.LanguageManager.GetCommonString("LowSpeedPort");
            this.chkbHiPort.Text = Language.LanguageManager.GetCommonString("HighSpeedPort");
        }
       	public ushort InsPulsePort
		{
			set
			{
				// The setter also ticks a box, so it needs the built form; the getter returns the
				// last value set or read back by OK.
				insPulsePort = value;

				View_Update(insPulsePort);
			}
			get
			{
				return insPulsePort;
			}
		}
	


		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Data_Update must run before DialogResult is set, because setting it closes the modal
			// dialog and the caller then reads InsPulsePort.
			Data_Update();
			this.DialogResult = DialogResult.OK ;
		}

		/// <summary>
		/// Low-speed is tested first, so if both boxes are ticked the result is 0; if neither is
		/// ticked the previous value stays.
		/// </summary>
		private void Data_Update()
		{
			if (chkbLoPort.Checked)
			{
				insPulsePort = LOWSPEED_PORT;
			}
			else if (chkbHiPort.Checked)
			{
				insPulsePort = HIGHSPEED_PORT;
			}
		}

		private void View_Update(ushort port)
		{
			// A value other than 0 or 1 ticks no box and leaves the dialog as it was.
			if (port == LOWSPEED_PORT)
			{
				chkbLoPort.Checked = true;
			}
			else if (port == HIGHSPEED_PORT)
			{
				chkbHiPort.Checked = true;
			}
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.chkbHiPort = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbLoPort = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // chkbHiPort
            // 
            this.chkbHiPort.AutoSize = true;
            this.chkbHiPort.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkbHiPort.BackgroundStyle.Class = "";
            this.chkbHiPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbHiPort.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbHiPort.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkbHiPort.FocusCuesEnabled = false;
            this.chkbHiPort.Location = new System.Drawing.Point(12, 42);
            this.chkbHiPort.Name = "chkbHiPort";
            this.chkbHiPort.Size = new System.Drawing.Size(143, 20);
            this.chkbHiPort.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkbHiPort.TabIndex = 23;
            this.chkbHiPort.Text = "高速端口（RS-422）";
            // 
            // chkbLoPort
            // 
            this.chkbLoPort.AutoSize = true;
            this.chkbLoPort.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkbLoPort.BackgroundStyle.Class = "";
            this.chkbLoPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbLoPort.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbLoPort.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkbLoPort.FocusCuesEnabled = false;
            this.chkbLoPort.Location = new System.Drawing.Point(12, 16);
            this.chkbLoPort.Name = "chkbLoPort";
            this.chkbLoPort.Size = new System.Drawing.Size(130, 20);
            this.chkbLoPort.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkbLoPort.TabIndex = 22;
            this.chkbLoPort.Text = "低速端口（光耦）";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(247, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(247, 14);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonOK.TabIndex = 20;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // InsPulsePortForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(354, 79);
            this.Controls.Add(this.chkbHiPort);
            this.Controls.Add(this.chkbLoPort);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsPulsePortForm";
            this.ShowInTaskbar = false;
            this.Text = "Pn410：指令脉冲输入端口（重启生效）";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


	}
}
