using System.Drawing;
using System.Windows.Forms;
using ServoLib.UI.Advance;

namespace ServoLib.UI.Advance
{
    partial class InertiaIdentifyRunPane
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            label_Info = new Label();
            label_SonNote = new Label();
            button_ToggleSon = new Button();
            label_Message = new Label();
            label3 = new Label();
            label2 = new Label();
            label4 = new Label();
            textBox_MoveAcceleration = new TextBox();
            label8 = new Label();
            textBox_MoveSpeed = new TextBox();
            label7 = new Label();
            label6 = new Label();
            textBox_MoveDistance = new TextBox();
            textBox_NewInertiaRatio = new TextBox();
            label5 = new Label();
            textBox_OldInertiaRatio = new TextBox();
            label9 = new Label();
            label10 = new Label();
            pictureBox_Warning = new PictureBox();
            comboBox_ParamGroup = new ComboBox();
            label12 = new Label();
            label11 = new Label();
            textBox_InitInertiaRatio = new TextBox();
            label1 = new Label();
            button_Run = new Button();
            theGraphPane = new InertiaIdentifyGraphPane();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Warning).BeginInit();
            SuspendLayout();
            // 
            // label_Info
            // 
            label_Info.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label_Info.Location = new Point(57, 3);
            label_Info.Name = "label_Info";
            label_Info.Size = new Size(714, 48);
            label_Info.TabIndex = 15;
            label_Info.Text = "安全提示：为保证操作过程安全，请准备好急停按钮等保护措施！";
            label_Info.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_SonNote
            // 
            label_SonNote.BackColor = Color.LightGray;
            label_SonNote.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label_SonNote.Location = new Point(130, 60);
            label_SonNote.Margin = new Padding(2, 3, 2, 3);
            label_SonNote.Name = "label_SonNote";
            label_SonNote.Size = new Size(640, 26);
            label_SonNote.TabIndex = 54;
            label_SonNote.Text = "运行惯量辨识前，需接通驱动器使能，点击按钮切换驱动器使能状态。";
            label_SonNote.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // button_ToggleSon
            // 
            button_ToggleSon.Location = new Point(3, 60);
            button_ToggleSon.Name = "button_ToggleSon";
            button_ToggleSon.Size = new Size(122, 27);
            button_ToggleSon.TabIndex = 0;
            button_ToggleSon.Text = "使能ON/OFF";
            button_ToggleSon.UseVisualStyleBackColor = true;
            button_ToggleSon.Click += button_ToggleSon_Click;
            // 
            // label_Message
            // 
            label_Message.BackColor = Color.LightGray;
            label_Message.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label_Message.Location = new Point(4, 398);
            label_Message.Margin = new Padding(2, 3, 2, 3);
            label_Message.Name = "label_Message";
            label_Message.Padding = new Padding(5, 0, 0, 0);
            label_Message.Size = new Size(767, 28);
            label_Message.TabIndex = 56;
            label_Message.Text = "操作提示：【输入参数】>【控制电机旋转】>【观察辨识结果】";
            label_Message.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Location = new Point(131, 243);
            label3.Name = "label3";
            label3.Size = new Size(246, 20);
            label3.TabIndex = 93;
            label3.Text = "单位：RPM/S，100-50000";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Location = new Point(131, 196);
            label2.Name = "label2";
            label2.Size = new Size(246, 20);
            label2.TabIndex = 92;
            label2.Text = "单位：RPM，范围：100-1000";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Location = new Point(131, 149);
            label4.Name = "label4";
            label4.Size = new Size(246, 20);
            label4.TabIndex = 91;
            label4.Text = "单位：0.1圈，范围：1-30";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox_MoveAcceleration
            // 
            textBox_MoveAcceleration.Location = new Point(4, 241);
            textBox_MoveAcceleration.Name = "textBox_MoveAcceleration";
            textBox_MoveAcceleration.Size = new Size(123, 23);
            textBox_MoveAcceleration.TabIndex = 3;
            textBox_MoveAcceleration.Text = "10000";
            textBox_MoveAcceleration.TextChanged += textBox_MoveAcceleration_TextChanged;
            // 
            // label8
            // 
            label8.Location = new Point(1, 219);
            label8.Name = "label8";
            label8.Size = new Size(326, 20);
            label8.TabIndex = 90;
            label8.Text = "移动加速度";
            label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox_MoveSpeed
            // 
            textBox_MoveSpeed.Location = new Point(4, 195);
            textBox_MoveSpeed.Name = "textBox_MoveSpeed";
            textBox_MoveSpeed.Size = new Size(123, 23);
            textBox_MoveSpeed.TabIndex = 2;
            textBox_MoveSpeed.Text = "500";
            textBox_MoveSpeed.TextChanged += textBox_MoveSpeed_TextChanged;
            // 
            // label7
            // 
            label7.Location = new Point(1, 126);
            label7.Name = "label7";
            label7.Size = new Size(326, 20);
            label7.TabIndex = 88;
            label7.Text = "移动距离";
            label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.Location = new Point(1, 173);
            label6.Name = "label6";
            label6.Size = new Size(326, 20);
            label6.TabIndex = 89;
            label6.Text = "移动速度";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox_MoveDistance
            // 
            textBox_MoveDistance.Location = new Point(4, 148);
            textBox_MoveDistance.Name = "textBox_MoveDistance";
            textBox_MoveDistance.Size = new Size(123, 23);
            textBox_MoveDistance.TabIndex = 1;
            textBox_MoveDistance.Text = "10";
            textBox_MoveDistance.TextChanged += textBox_MoveDistance_TextChanged;
            // 
            // textBox_NewInertiaRatio
            // 
            textBox_NewInertiaRatio.Location = new Point(631, 362);
            textBox_NewInertiaRatio.Name = "textBox_NewInertiaRatio";
            textBox_NewInertiaRatio.ReadOnly = true;
            textBox_NewInertiaRatio.Size = new Size(140, 23);
            textBox_NewInertiaRatio.TabIndex = 6;
            // 
            // label5
            // 
            label5.Location = new Point(626, 340);
            label5.Name = "label5";
            label5.Size = new Size(140, 20);
            label5.TabIndex = 97;
            label5.Text = "辨识后转动惯量比";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox_OldInertiaRatio
            // 
            textBox_OldInertiaRatio.Location = new Point(384, 362);
            textBox_OldInertiaRatio.Name = "textBox_OldInertiaRatio";
            textBox_OldInertiaRatio.ReadOnly = true;
            textBox_OldInertiaRatio.Size = new Size(140, 23);
            textBox_OldInertiaRatio.TabIndex = 5;
            // 
            // label9
            // 
            label9.Location = new Point(381, 340);
            label9.Name = "label9";
            label9.Size = new Size(160, 20);
            label9.TabIndex = 95;
            label9.Text = "辨识前转动惯量比";
            label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            label10.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label10.Location = new Point(530, 362);
            label10.Name = "label10";
            label10.Size = new Size(94, 20);
            label10.TabIndex = 99;
            label10.Text = ">>>";
            label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox_Warning
            // 
            pictureBox_Warning.Location = new Point(3, 3);
            pictureBox_Warning.Name = "pictureBox_Warning";
            pictureBox_Warning.Size = new Size(48, 48);
            pictureBox_Warning.TabIndex = 14;
            pictureBox_Warning.TabStop = false;
            // 
            // comboBox_ParamGroup
            // 
            comboBox_ParamGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_ParamGroup.FormattingEnabled = true;
            comboBox_ParamGroup.Location = new Point(4, 98);
            comboBox_ParamGroup.Name = "comboBox_ParamGroup";
            comboBox_ParamGroup.Size = new Size(123, 25);
            comboBox_ParamGroup.TabIndex = 104;
            comboBox_ParamGroup.SelectionChangeCommitted += comboBox_ParamGroup_SelectionChangeCommitted;
            // 
            // label12
            // 
            label12.Location = new Point(130, 100);
            label12.Name = "label12";
            label12.Size = new Size(247, 20);
            label12.TabIndex = 105;
            label12.Text = "请选择预设参数方案";
            label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            label11.Location = new Point(3, 275);
            label11.Name = "label11";
            label11.Size = new Size(305, 20);
            label11.TabIndex = 101;
            label11.Text = "初始惯量比";
            label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox_InitInertiaRatio
            // 
            textBox_InitInertiaRatio.Location = new Point(4, 297);
            textBox_InitInertiaRatio.Name = "textBox_InitInertiaRatio";
            textBox_InitInertiaRatio.Size = new Size(123, 23);
            textBox_InitInertiaRatio.TabIndex = 100;
            textBox_InitInertiaRatio.Text = "0";
            textBox_InitInertiaRatio.TextChanged += textBox_RunCycleCount_TextChanged;
            // 
            // label1
            // 
            label1.Location = new Point(131, 298);
            label1.Name = "label1";
            label1.Size = new Size(246, 20);
            label1.TabIndex = 102;
            label1.Text = "单位1%，范围：0-5000";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // button_Run
            // 
            button_Run.Location = new Point(3, 358);
            button_Run.Name = "button_Run";
            button_Run.Size = new Size(260, 27);
            button_Run.TabIndex = 109;
            button_Run.Text = "运行";
            button_Run.UseVisualStyleBackColor = true;
            button_Run.Click += button_Run_Click;
            // 
            // theGraphPane
            // 
            theGraphPane.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            theGraphPane.Location = new Point(384, 98);
            theGraphPane.Margin = new Padding(4, 4, 4, 4);
            theGraphPane.Name = "theGraphPane";
            theGraphPane.Size = new Size(386, 238);
            theGraphPane.TabIndex = 103;
            // 
            // InertiaIdentifyRunPane
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(button_Run);
            Controls.Add(label12);
            Controls.Add(comboBox_ParamGroup);
            Controls.Add(theGraphPane);
            Controls.Add(label1);
            Controls.Add(textBox_InitInertiaRatio);
            Controls.Add(label11);
            Controls.Add(label10);
            Controls.Add(textBox_NewInertiaRatio);
            Controls.Add(label5);
            Controls.Add(textBox_OldInertiaRatio);
            Controls.Add(label9);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label4);
            Controls.Add(textBox_MoveAcceleration);
            Controls.Add(label8);
            Controls.Add(textBox_MoveSpeed);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(textBox_MoveDistance);
            Controls.Add(label_Message);
            Controls.Add(label_SonNote);
            Controls.Add(button_ToggleSon);
            Controls.Add(label_Info);
            Controls.Add(pictureBox_Warning);
            Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Margin = new Padding(4, 4, 4, 4);
            Name = "InertiaIdentifyRunPane";
            Size = new Size(804, 510);
            ((System.ComponentModel.ISupportInitialize)pictureBox_Warning).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label label_Info;
        private PictureBox pictureBox_Warning;
        private Label label_SonNote;
        private System.Windows.Forms.Button button_ToggleSon;
        private Label label_Message;
        private Label label3;
        private Label label2;
        private Label label4;
        private TextBox textBox_MoveAcceleration;
        private Label label8;
        private TextBox textBox_MoveSpeed;
        private Label label7;
        private Label label6;
        private TextBox textBox_MoveDistance;
        private TextBox textBox_NewInertiaRatio;
        private Label label5;
        private TextBox textBox_OldInertiaRatio;
        private Label label9;
        private Label label10;
        private InertiaIdentifyGraphPane theGraphPane;
        private ComboBox comboBox_ParamGroup;
        private Label label12;
        private Label label11;
        private TextBox textBox_InitInertiaRatio;
        private Label label1;
        private Button button_Run;
    }
}
