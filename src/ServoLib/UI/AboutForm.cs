/*
 * Shows a fixed-size product information dialog. The constructor first builds and places the
 * controls, then `Initialize` replaces their placeholder image and texts with values from
 * `OEMResourceManager` and `LanguageManager`. The one button is both the accept and the cancel
 * button and returns `DialogResult.Cancel`, so Enter, Esc or a click all close the dialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using ServoLib.Language;
using IXRANEX.OEMManager;

namespace ServoLib.UI
{
    public class AboutForm : System.Windows.Forms.Form
    {
        #region Private Members

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public AboutForm()
        {
            InitializeComponent();
            // This must run after `InitializeComponent`, because it writes into controls created
            // there and its values replace the designer texts.
            Initialize();
        }

        #endregion

        #region Private Method

        private void Initialize()
        {
            reflectionImage.Image = OEMResourceManager.GetLorvebexAppImage();
            labelName.Text = OEMResourceManager.GetString("AppName_Lorvebex");
            labelVersion.Text = OEMResourceManager.GetString("ServoVersion");
            labelWebsite.Text = OEMResourceManager.GetString("Website");
            labelCopyright.Text = OEMResourceManager.GetString("Copyright");
            // The `&O` suffix makes O the access key of the button.
            buttonOK.Text = LanguageManager.GetCommonString("Msg_OK")+"(&O)";
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage;
        private DevComponents.DotNetBar.LabelX labelWebsite;
        
        private DevComponents.DotNetBar.LabelX labelVersion;
        private DevComponents.DotNetBar.LabelX labelCopyright;
        private System.Windows.Forms.Label labelName;


        private void InitializeComponent()
        {
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.reflectionImage = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.labelWebsite = new DevComponents.DotNetBar.LabelX();
            this.labelVersion = new DevComponents.DotNetBar.LabelX();
            this.labelCopyright = new DevComponents.DotNetBar.LabelX();
            this.labelName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(369, 19);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.buttonOK.Size = new System.Drawing.Size(101, 30);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "确定";
            // 
            // reflectionImage
            // 
            this.reflectionImage.BackgroundStyle.Class = "";
            this.reflectionImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImage.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionImage.Location = new System.Drawing.Point(19, 19);
            this.reflectionImage.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.reflectionImage.Name = "reflectionImage";
            this.reflectionImage.Size = new System.Drawing.Size(48, 48);
            this.reflectionImage.TabIndex = 1;
            // 
            // labelWebsite
            // 
            this.labelWebsite.AutoSize = true;
            this.labelWebsite.BackgroundStyle.Class = "";
            this.labelWebsite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelWebsite.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWebsite.Location = new System.Drawing.Point(14, 82);
            this.labelWebsite.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Size = new System.Drawing.Size(135, 20);
            this.labelWebsite.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.labelWebsite.TabIndex = 3;
            this.labelWebsite.Text = "www.zentato.com";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackgroundStyle.Class = "";
            this.labelVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelVersion.Location = new System.Drawing.Point(186, 39);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(51, 18);
            this.labelVersion.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.labelVersion.TabIndex = 4;
            this.labelVersion.Text = "<b>V1.0.1</b>";
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.BackgroundStyle.Class = "";
            this.labelCopyright.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCopyright.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyright.Location = new System.Drawing.Point(13, 109);
            this.labelCopyright.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(552, 20);
            this.labelCopyright.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.labelCopyright.TabIndex = 6;
            this.labelCopyright.Text = "Copyright 2011 ZENTATO Control Tech Co., Ltd All Rights Reserved";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelName.Location = new System.Drawing.Point(86, 31);
            this.labelName.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(90, 25);
            this.labelName.TabIndex = 7;
            this.labelName.Text = "Lorvebex";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(497, 148);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelWebsite);
            this.Controls.Add(this.reflectionImage);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Courier New", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
