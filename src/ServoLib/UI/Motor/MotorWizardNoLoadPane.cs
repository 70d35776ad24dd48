/*
 * Provides a WinForms wizard page for a no-load tuning run: it collects motion inputs, validates
 * them, and shows and stores the tuning result. The host first calls Attach with the drive, wizard
 * data and axis objects, then fills the result box with LoadParameters or LoadTuneResultParameter.
 * The Run button validates distance, speed, acceleration and, optionally, the initial inertia
 * ratio. It writes them into the shared MotorWizardData, computes a motion profile with
 * InertiaIdentifyMotionData, and raises RunNoLoadTune only if all of that succeeds. The enable
 * button only raises ToggleSon, and the host reports back through the SON_ and Status_ colour
 * methods, bracketing device traffic with CommStart_Update and CommEnd_Update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using IXRANEX.ProductInfo.Drive;


using ServoLib.Device;
using ServoLib.Data;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI.Motor
{
    /// <summary>
    /// Holds no device logic of its own: user actions leave through two events, and results come
    /// back through public methods that the host calls on the UI thread.
    /// </summary>
    public class MotorWizardNoLoadPane : UserControl
    {
        private Label label_Warning;
        private PictureBox pictureBox_Warning;
        /// <summary>
        /// The three motion boxes start at 10, 500 and 10000 in InitializeComponent, each inside
        /// the range that InertiaIdentifyParameters_CheckAndUpdate accepts, so an untouched page
        /// passes validation.
        /// </summary>
        private TextBox textBox_MoveAcceleration;
        private Button button_Run;
        private Label label8;
        private TextBox textBox_MoveSpeed;
        private Label label7;
        private Label label6;
        private TextBox textBox_MoveDistance;
        private Label label_Message;

        private Label label_SonNote;
        private Button button_SonControl;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Read-only, so its text changes only through LoadParameters or LoadTuneResultParameter,
        /// never by typing.
        /// </summary>
        private TextBox textBox_TuneResult;
        private Label label5;
        /// <summary>
        /// Decides whether the initial inertia ratio can fail validation, and also whether its
        /// three controls are shown.
        /// </summary>
        private CheckBox checkBox_EnableExpertParameters;
        private Label label_InitInertiaRatioNote;
        private Label label_InitInertiaRatioName;
        private TextBox textBox_InitInertiaRatio;
        private Label label9;

        /// <summary>
        /// Supplies PnAddrBase, which offsets the parameter ID used for the tune result.
        /// </summary>
        private AxisInfo theAxisInfo = null;
        /// <summary>
        /// Must be non-null, together with the other two references, before
        /// NoLoadTuneResult_CheckAndUpdate or LoadParameters will do anything.
        /// </summary>
        private DriveInfo theDrvInfo = null;

        /// <summary>
        /// Shared store that the host reads after the events fire: validated inputs, the computed
        /// profile and the tune result are all written here.
        /// </summary>
        private MotorWizardData theWizardData = null;

        // 上位算出数据
        private InertiaIdentifyMotionData theMotionData = new InertiaIdentifyMotionData();

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Must be called before the check and load methods, which do nothing or return false while
        /// any of these is null.
        /// </summary>
        public void Attach(DriveInfo drvInfo, MotorWizardData wizardData, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theWizardData = wizardData;
        }

        /// <summary>
        /// Raised with the pane as sender; the pane changes no label itself, so the host should
        /// report the new state through one of the SON_ methods.
        /// </summary>
        public event EventHandler<EventArgs> ToggleSon;
        /// <summary>
        /// Handlers can rely on the NoLoad_ inputs and profile fields in the wizard data having
        /// just been validated and calculated.
        /// </summary>
        public event EventHandler<EventArgs> RunNoLoadTune;

        /// <summary>
        /// Validates the read-only result box and stores it in the wizard data and the parameter
        /// write buffer. Returns false without touching the UI until Attach has supplied all three
        /// objects.
        /// </summary>
        public bool NoLoadTuneResult_CheckAndUpdate()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return false;
            }

            UInt32 pnBase = theAxisInfo.PnAddrBase;
            bool isInvalid = false;
            Color okColor = Color.White;
            Color errColor = Color.Orange;

            #region 检查整定结果

            string tuneResultText = textBox_TuneResult.Text;
            if (tuneResultText != null)
            {
                // Trimming makes whitespace-only text count as empty.
                tuneResultText = tuneResultText.Trim();
                if (string.IsNullOrEmpty(tuneResultText))
                {
                    isInvalid = true;
                    textBox_TuneResult.BackColor = errColor;
                }
                else
                {
                    float iValue = 0;
                    // Parsed with the current culture, matching how LoadParameters and
                    // LoadTuneResultParameter format the value.
                    if (float.TryParse(tuneResultText, out iValue))
                    {
                        textBox_TuneResult.BackColor = okColor;
                        // The wizard data takes the value even when GetMotorParamByID returns null
                        // and no write buffer is updated.
                        theWizardData.NoLoad_TuneResult = iValue;
                        // Parameter ID formula, which must match LoadParameters; with PnAddrBase 0
                        // it gives (1640 + 0) * 100 = 164000.
                        UInt32 pnIndex = (1640 + pnBase) * 100;
                        MotorParamBuffer mpb = theWizardData.GetMotorParamByID(pnIndex);
                        if (mpb != null)
                        {
                            // 写入缓存。
                            byte[] bytes = BitConverter.GetBytes(iValue);
                            // Copies only ByteSize bytes of the four-byte float, in BitConverter's
                            // machine byte order. A ByteSize above 4 makes Array.Copy throw.
                            Array.Copy(bytes, mpb.WriteBuffer, mpb.ByteSize);
                        }
                    }
                    else
                    {
                        // A failed parse leaves NoLoad_TuneResult and the write buffer at their
                        // previous values.
                        isInvalid = true;
                        textBox_TuneResult.BackColor = errColor;
                    }
                }
            }
            else
            {
                isInvalid = true;
                textBox_TuneResult.BackColor = errColor;
            }

            // Only failure writes to the status label; on success its previous text stays.
            if (isInvalid)
            {
                // Uses a different message key from the Run path, which reports
                // "ParamVerifyError_UnableRun".
                string errorMessage = GetCommonString("ParamVerifyError");
                Status_ShowErrorMessage(errorMessage);
            }

            #endregion

            // True means the parsed value is now in the wizard data; the write buffer is updated
            // only if the parameter was found.
            return !isInvalid;
        }

        /// <summary>
        /// The four SON_ methods share label_SonNote and differ only in colours: grey on black text
        /// for normal, then green, orange and red with white text. Each call replaces both the text
        /// and the colours.
        /// </summary>
        public void SON_ShowNormalMessage(string message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.LightGray;
            label_SonNote.ForeColor = Color.Black;
        }

        public void SON_ShowActiveMessage(string message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Green;
            label_SonNote.ForeColor = Color.White;
        }

        public void SON_ShowWarningMessage(string message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Orange;
            label_SonNote.ForeColor = Color.White;
        }

        public void SON_ShowErrorMessage(string message)
        {
            label_SonNote.Text = message;
            label_SonNote.BackColor = Color.Red;
            label_SonNote.ForeColor = Color.White;
        }

        /// <summary>
        /// The four Status_ methods share label_Message in the same way, using dark green, red,
        /// dark orange and grey backgrounds.
        /// </summary>
        public void Status_ShowOKMessage(string message)
        {
            label_Message.BackColor = Color.DarkGreen;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        public void Status_ShowErrorMessage(string message)
        {
            label_Message.BackColor = Color.Red;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        public void Status_ShowWarningMessage(string message)
        {
            label_Message.BackColor = Color.DarkOrange;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        public void Status_ShowNormalMessage(string message)
        {
            label_Message.BackColor = Color.LightGray;
            label_Message.ForeColor = Color.Black;
            label_Message.Text = message;
        }

        /// <summary>
        /// Leaves the box unchanged when the pane is not attached or the wizard data has no
        /// parameter with this ID.
        /// </summary>
        public void LoadParameters()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            UInt32 pnBase = theAxisInfo.PnAddrBase;
            // Same ID formula as NoLoadTuneResult_CheckAndUpdate, so a value stored there is read
            // back here.
            UInt32 pnIndex = (1640 + pnBase) * 100;
            MotorParamBuffer mpb = theWizardData.GetMotorParamByID(pnIndex);
            if (mpb != null)
            {
                // ReadBuffer must hold at least four bytes from offset 0, in the same byte order
                // used for writing.
                float fValue = BitConverter.ToSingle(mpb.ReadBuffer, 0);
                // Formats with the current culture, the same culture float.TryParse uses, so the
                // text parses back when checked.
                textBox_TuneResult.Text = fValue.ToString();
            }
        }

        /// <summary>
        /// Blocks enable toggling and new runs while communication is in progress. CommEnd_Update
        /// must follow to re-enable both buttons.
        /// </summary>
        public void CommStart_Update()
        {
            button_SonControl.Enabled = false;
            button_Run.Enabled = false;
        }

        /// <summary>
        /// Re-enables both buttons unconditionally, whatever their state was before
        /// CommStart_Update.
        /// </summary>
        public void CommEnd_Update()
        {
            button_SonControl.Enabled = true;
            button_Run.Enabled = true;
        }

        /// <summary>
        /// Shows the value held in the wizard data, whereas LoadParameters shows the value in the
        /// parameter read buffer.
        /// </summary>
        public void LoadTuneResultParameter()
        {
            // Needs only the wizard data, not Attach's other two objects; the default ToString
            // turns a value of 0 into "0".
            if (theWizardData != null)
            {
                textBox_TuneResult.Text = theWizardData.NoLoad_TuneResult.ToString();
            }
        }

        public MotorWizardNoLoadPane()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it sets text and images on the controls
            // created there.
            Initialize();
        }

        /// <summary>
        /// The warning image is assigned here rather than in the designer, so pictureBox_Warning is
        /// empty until this runs.
        /// </summary>
        private void Initialize()
        {
            // Replaces the designer text with localized strings.
            LoadUiText();

            // Double buffering with all painting in WM_PAINT reduces flicker when the page
            // redraws.
            SetStyle(ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.OptimizedDoubleBuffer, true);

            pictureBox_Warning.Image = Resource.Warning_48x48;
        }

        /// <summary>
        /// Every label, button and checkbox caption gets a localized string, so the designer's
        /// captions never reach the screen. The text boxes keep their designer defaults.
        /// </summary>
        private void LoadUiText()
        {
            label_Warning.Text = GetCommonString("MotorWizardNoload_SafeTips");
            label8.Text = GetCommonString("MotorWizardNoload_MoveAcc");
            label7.Text = GetCommonString("MotorWizardNoload_MoveDistance");
            label6.Text = GetCommonString("MotorWizardNoload_MoveSpeed");
            button_Run.Text = GetCommonString("MotorWizardNoload_Run");

            label_Message.Text = GetCommonString("MotorWizardNoload_OperationTips");
            label_SonNote.Text = GetCommonString("MotorWizardNoload_ClickSwitchDrvEnable");
            button_SonControl.Text = GetCommonString("MotorWizardNoload_EnableOnOff");

            label1.Text = GetCommonString("MotorWizardNoload_UnitMoveDistance");
            label2.Text = GetCommonString("MotorWizardNoload_UnitMoveSpeed");
            label3.Text = GetCommonString("MotorWizardNoload_UnitMoveAcc");
            label4.Text = GetCommonString("MotorWizardNoload_TipsNoLoadCurrentResult");
            label5.Text = GetCommonString("MotorWizardNoload_NoLoadCurrenAccRatio");

            checkBox_EnableExpertParameters.Text = GetCommonString("MotorWizardNoload_ShowAdancedParam");
            label_InitInertiaRatioNote.Text = GetCommonString("MotorWizardNoload_UnitInitialInertiaRatio");
            label_InitInertiaRatioName.Text = GetCommonString("MotorWizardNoload_InitialInertiaRatio");
            label9.Text = GetCommonString("MotorWizardNoload_TipsMotorMustNoLoad");
        }

        /// <summary>
        /// Passes the pane, not the button, as sender, so handlers see the same sender as for
        /// RunNoLoadTune.
        /// </summary>
        private void button_SonControl_Click(object sender, EventArgs e)
        {
            // The null check avoids a NullReferenceException when nothing has subscribed.
            if (ToggleSon != null)
            {
                ToggleSon(this, e);
            }
        }

        /// <summary>
        /// Checks every field even after one fails, so all bad boxes turn orange at once. Only
        /// in-range values reach the wizard data; a rejected field keeps its previous stored value.
        /// </summary>
        private bool InertiaIdentifyParameters_CheckAndUpdate()
        {
            // Set by any failing field and never cleared, so a single failure is enough to block
            // the run.
            bool notCheckOk = false;
            Color okColor = Color.Green;
            Color normalColor = Color.White;
            Color errColor = Color.Orange;

            #region 移动距离

            string moveDistanceText = textBox_MoveDistance.Text;
            // An empty string fails here, while whitespace-only text reaches TryParse and fails
            // there; its default integer style allows surrounding spaces, so " 10 " is accepted as
            // 10.
            if (string.IsNullOrEmpty(moveDistanceText))
            {
                notCheckOk = true;
                textBox_MoveDistance.BackColor = errColor;
            }
            else
            {
                UInt16 dataValue = 0;
                // UInt16.TryParse rejects signs, decimals and anything above 65535 before the 1 to
                // 30 range test.
                if (UInt16.TryParse(moveDistanceText, out dataValue))
                {
                    // For example, "35" parses but is out of range: the box turns orange and
                    // NoLoad_MoveDistance keeps its old value.
                    if (dataValue >= 1 &&
                            dataValue <= 30)
                    {
                        textBox_MoveDistance.BackColor = normalColor;
                        // 更新参数。
                        theWizardData.NoLoad_MoveDistance = dataValue;
                    }
                    else
                    {
                        notCheckOk = true;
                        textBox_MoveDistance.BackColor = errColor;
                    }
                }
                else
                {
                    notCheckOk = true;
                    textBox_MoveDistance.BackColor = errColor;
                }
            }

            #endregion

            #region 移动速度

            string moveSpeedText = textBox_MoveSpeed.Text;
            if (string.IsNullOrEmpty(moveSpeedText))
            {
                notCheckOk = true;
                textBox_MoveSpeed.BackColor = errColor;
            }
            else
            {
                UInt16 dataValue = 0;
                if (UInt16.TryParse(moveSpeedText, out dataValue))
                {
                    // "99" is rejected and "1000" is accepted, because both ends of the range are
                    // inclusive.
                    if (dataValue >= 100 &&
                            dataValue <= 1000)
                    {
                        textBox_MoveSpeed.BackColor = normalColor;
                        // 更新参数。
                        theWizardData.NoLoad_MoveSpeed = dataValue;
                    }
                    else
                    {
                        notCheckOk = true;
                        textBox_MoveSpeed.BackColor = errColor;
                    }
                }
                else
                {
                    notCheckOk = true;
                    textBox_MoveSpeed.BackColor = errColor;
                }
            }

            #endregion

            #region 移动指令加速度

            string moveAccText = textBox_MoveAcceleration.Text;
            if (string.IsNullOrEmpty(moveAccText))
            {
                notCheckOk = true;
                textBox_MoveAcceleration.BackColor = errColor;
            }
            else
            {
                UInt16 dataValue = 0;
                // "60000" parses but fails the range check, while "70000" fails the parse itself;
                // both turn the box orange.
                if (UInt16.TryParse(moveAccText, out dataValue))
                {
                    // The upper limit of 50000 still fits in UInt16, whose maximum is 65535.
                    if (dataValue >= 100 &&
                            dataValue <= 50000)
                    {
                        textBox_MoveAcceleration.BackColor = normalColor;
                        // 更新参数。
                        theWizardData.NoLoad_MoveAcceleration = dataValue;
                    }
                    else
                    {
                        notCheckOk = true;
                        textBox_MoveAcceleration.BackColor = errColor;
                    }
                }
                else
                {
                    notCheckOk = true;
                    textBox_MoveAcceleration.BackColor = errColor;
                }
            }

            #endregion

            #region 初始惯量比

            string initInertiaRatioText = textBox_InitInertiaRatio.Text;
            // With the expert box unchecked the hidden field can never block a run. Empty,
            // unparsable or out-of-range text is replaced by the stored ratio.
            if (checkBox_EnableExpertParameters.Checked)
            {
                if (string.IsNullOrEmpty(initInertiaRatioText))
                {
                    notCheckOk = true;
                    textBox_InitInertiaRatio.BackColor = errColor;
                }
                else
                {
                    UInt16 dataValue = 0;
                    if (UInt16.TryParse(initInertiaRatioText, out dataValue))
                    {
                        // The lower bound is always true for an unsigned value, so only TryParse
                        // and the upper limit of 5000 restrict this field.
                        if (dataValue >= 0 && dataValue <= 5000)
                        {
                            textBox_InitInertiaRatio.BackColor = normalColor;
                            // 更新参数。
                            theWizardData.NoLoad_InitInertiaRatio = dataValue;
                        }
                        else
                        {
                            notCheckOk = true;
                            textBox_InitInertiaRatio.BackColor = errColor;
                        }
                    }
                    else
                    {
                        notCheckOk = true;
                        textBox_InitInertiaRatio.BackColor = errColor;
                    }
                }
            }
            else
            {
                // When hidden, bad text is quietly overwritten with the stored ratio. For example,
                // "9000" becomes the stored value, so checking the box later shows a value that
                // passes.
                if (string.IsNullOrEmpty(initInertiaRatioText))
                {
                    textBox_InitInertiaRatio.Text = theWizardData.NoLoad_InitInertiaRatio.ToString();
                }
                else
                {
                    UInt16 dataValue = 0;
                    if (UInt16.TryParse(initInertiaRatioText, out dataValue))
                    {
                        if (dataValue >= 0 && dataValue <= 5000)
                        {
                            textBox_InitInertiaRatio.BackColor = normalColor;
                            // 更新参数。
                            theWizardData.NoLoad_InitInertiaRatio = dataValue;
                        }
                        else
                        {
                            textBox_InitInertiaRatio.Text = theWizardData.NoLoad_InitInertiaRatio.ToString();
                        }
                    }
                    else
                    {
                        textBox_InitInertiaRatio.Text = theWizardData.NoLoad_InitInertiaRatio.ToString();
                    }
                }
            }

            #endregion

            // The status label always changes here, unlike in NoLoadTuneResult_CheckAndUpdate,
            // which writes it only on failure.
            if (notCheckOk)
            {
                string errorMessage = GetCommonString("ParamVerifyError_UnableRun");
                Status_ShowErrorMessage(errorMessage);
            }
            else
            {
                string okMessage = GetCommonString("ParamVerifyOk");
                Status_ShowNormalMessage(okMessage);

                // The three inputs passed to Calculate are the ones just validated; the inertia
                // ratio is not used in the profile calculation.
                if (theWizardData != null)
                {
                    // Runs only when every field passed, so Calculate sees the values just stored
                    // rather than stale ones.
                    bool calcOk = theMotionData.Calculate(theWizardData.NoLoad_MoveDistance,
                                        theWizardData.NoLoad_MoveSpeed, theWizardData.NoLoad_MoveAcceleration);
                    // On success the status line is overwritten a second time, so the user sees
                    // the calculation message rather than "ParamVerifyOk".
                    if (calcOk)
                    {
                        // The profile fields are copied only on success. After a failed
                        // calculation they keep the values from the previous run.
                        theWizardData.NoLoad_AccTime = theMotionData.AccTime;
                        theWizardData.NoLoad_ConstTime = theMotionData.ConstTime;
                        theWizardData.NoLoad_RunSpeed = theMotionData.RunSpeed;

                        okMessage = GetCommonString("Success_MotionParamCalculate");
                        Status_ShowNormalMessage(okMessage);
                    }
                    else
                    {
                        // A failed calculation also returns false, so button_Run_Click does not
                        // raise RunNoLoadTune.
                        notCheckOk = true;
                        okMessage = GetCommonString("Fail_MotionParamCalculate");
                        Status_ShowNormalMessage(okMessage);
                    }
                }
            }

            return !notCheckOk;
        }

        /// <summary>
        /// The check runs on every click, so edits made since the last run are revalidated before
        /// the host is notified.
        /// </summary>
        private void button_Run_Click(object sender, EventArgs e)
        {
            // RunNoLoadTune is raised only after the inputs and the motion profile have been
            // written to the wizard data, which its handler can then read.
            if (!InertiaIdentifyParameters_CheckAndUpdate())
            {
                return;
            }

            if (RunNoLoadTune != null)
            {
                RunNoLoadTune(this, e);
            }
        }

        /// <summary>
        /// Toggling the box does not revalidate anything; the ratio is checked on the next Run
        /// click.
        /// </summary>
        private void checkBox_EnableExpertParameters_CheckedChanged(object sender, EventArgs e)
        {
            // These three controls start hidden in the designer and are shown only while the box
            // is checked.
            bool bVisible = checkBox_EnableExpertParameters.Checked;

            label_InitInertiaRatioName.Visible = bVisible;
            textBox_InitInertiaRatio.Visible = bVisible;
            label_InitInertiaRatioNote.Visible = bVisible;
        }

        /// <summary>
        /// Every piece of text shown by the pane passes through this single lookup, keyed by
        /// strings such as "ParamVerifyOk".
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return Language.LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// Follows the designer pattern; base.Dispose also disposes the child controls added in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and sets the starting values: the SON button comes first in tab order,
        /// followed by distance, speed, acceleration, result and Run. The inertia ratio controls
        /// start hidden and its box starts at "0". Only the Run button, enable button and checkbox
        /// have handlers wired here, and every caption set here is replaced later by LoadUiText.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Warning = new System.Windows.Forms.Label();
            this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
            this.textBox_MoveAcceleration = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_MoveSpeed = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_MoveDistance = new System.Windows.Forms.TextBox();
            this.button_Run = new System.Windows.Forms.Button();
            this.label_Message = new System.Windows.Forms.Label();
            this.label_SonNote = new System.Windows.Forms.Label();
            this.button_SonControl = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_TuneResult = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_EnableExpertParameters = new System.Windows.Forms.CheckBox();
            this.label_InitInertiaRatioNote = new System.Windows.Forms.Label();
            this.label_InitInertiaRatioName = new System.Windows.Forms.Label();
            this.textBox_InitInertiaRatio = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Warning
            // 
            this.label_Warning.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Warning.Location = new System.Drawing.Point(58, 3);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(665, 48);
            this.label_Warning.TabIndex = 78;
            this.label_Warning.Text = "操作提示：如果无需设定此处参数，可直接点击“下一步”按钮跳过此步骤";
            this.label_Warning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Location = new System.Drawing.Point(4, 3);
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_Warning.TabIndex = 77;
            this.pictureBox_Warning.TabStop = false;
            // 
            // textBox_MoveAcceleration
            // 
            this.textBox_MoveAcceleration.Location = new System.Drawing.Point(4, 208);
            this.textBox_MoveAcceleration.Name = "textBox_MoveAcceleration";
            this.textBox_MoveAcceleration.Size = new System.Drawing.Size(123, 23);
            this.textBox_MoveAcceleration.TabIndex = 3;
            this.textBox_MoveAcceleration.Text = "10000";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 186);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(633, 20);
            this.label8.TabIndex = 8;
            this.label8.Text = "移动加速度";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_MoveSpeed
            // 
            this.textBox_MoveSpeed.Location = new System.Drawing.Point(4, 162);
            this.textBox_MoveSpeed.Name = "textBox_MoveSpeed";
            this.textBox_MoveSpeed.Size = new System.Drawing.Size(123, 23);
            this.textBox_MoveSpeed.TabIndex = 2;
            this.textBox_MoveSpeed.Text = "500";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(0, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(633, 20);
            this.label7.TabIndex = 4;
            this.label7.Text = "移动距离";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(633, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "移动速度";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_MoveDistance
            // 
            this.textBox_MoveDistance.Location = new System.Drawing.Point(4, 116);
            this.textBox_MoveDistance.Name = "textBox_MoveDistance";
            this.textBox_MoveDistance.Size = new System.Drawing.Size(123, 23);
            this.textBox_MoveDistance.TabIndex = 1;
            this.textBox_MoveDistance.Text = "10";
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(3, 359);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(124, 27);
            this.button_Run.TabIndex = 5;
            this.button_Run.Text = "运行";
            this.button_Run.UseVisualStyleBackColor = true;
            this.button_Run.Click += new System.EventHandler(this.button_Run_Click);
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.LightGray;
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(4, 394);
            this.label_Message.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(633, 26);
            this.label_Message.TabIndex = 81;
            this.label_Message.Text = " 操作流程：【输入参数】>【接通使能】>【点击“运行”】>【整定完成后显示结果】";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SonNote
            // 
            this.label_SonNote.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SonNote.Location = new System.Drawing.Point(130, 61);
            this.label_SonNote.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.label_SonNote.Name = "label_SonNote";
            this.label_SonNote.Size = new System.Drawing.Size(506, 26);
            this.label_SonNote.TabIndex = 80;
            this.label_SonNote.Text = "点击此按钮切换驱动器使能状态，启动运行前必须接通驱动器使能";
            this.label_SonNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_SonControl
            // 
            this.button_SonControl.Location = new System.Drawing.Point(3, 60);
            this.button_SonControl.Name = "button_SonControl";
            this.button_SonControl.Size = new System.Drawing.Size(122, 27);
            this.button_SonControl.TabIndex = 0;
            this.button_SonControl.Text = "使能ON/OFF";
            this.button_SonControl.UseVisualStyleBackColor = true;
            this.button_SonControl.Click += new System.EventHandler(this.button_SonControl_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(130, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(505, 20);
            this.label1.TabIndex = 82;
            this.label1.Text = "单位：0.1圈，电机圈数，范围：1-30";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(130, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(505, 20);
            this.label2.TabIndex = 83;
            this.label2.Text = "单位：RPM，范围：100-1000";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(130, 209);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(505, 20);
            this.label3.TabIndex = 84;
            this.label3.Text = "单位：RPM/S，100-50000";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(131, 328);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(505, 20);
            this.label4.TabIndex = 87;
            this.label4.Text = "空载电流整定结果";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TuneResult
            // 
            this.textBox_TuneResult.Location = new System.Drawing.Point(4, 327);
            this.textBox_TuneResult.Name = "textBox_TuneResult";
            this.textBox_TuneResult.ReadOnly = true;
            this.textBox_TuneResult.Size = new System.Drawing.Size(123, 23);
            this.textBox_TuneResult.TabIndex = 4;
            this.textBox_TuneResult.Text = "0";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(1, 305);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(634, 20);
            this.label5.TabIndex = 85;
            this.label5.Text = "空载电流加速度比";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_EnableExpertParameters
            // 
            this.checkBox_EnableExpertParameters.Location = new System.Drawing.Point(4, 238);
            this.checkBox_EnableExpertParameters.Name = "checkBox_EnableExpertParameters";
            this.checkBox_EnableExpertParameters.Size = new System.Drawing.Size(634, 20);
            this.checkBox_EnableExpertParameters.TabIndex = 88;
            this.checkBox_EnableExpertParameters.Text = "显示高级参数";
            this.checkBox_EnableExpertParameters.UseVisualStyleBackColor = true;
            this.checkBox_EnableExpertParameters.CheckedChanged += new System.EventHandler(this.checkBox_EnableExpertParameters_CheckedChanged);
            // 
            // label_InitInertiaRatioNote
            // 
            this.label_InitInertiaRatioNote.Location = new System.Drawing.Point(131, 282);
            this.label_InitInertiaRatioNote.Name = "label_InitInertiaRatioNote";
            this.label_InitInertiaRatioNote.Size = new System.Drawing.Size(505, 20);
            this.label_InitInertiaRatioNote.TabIndex = 91;
            this.label_InitInertiaRatioNote.Text = "单位：1%，范围：0-5000";
            this.label_InitInertiaRatioNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_InitInertiaRatioNote.Visible = false;
            // 
            // label_InitInertiaRatioName
            // 
            this.label_InitInertiaRatioName.Location = new System.Drawing.Point(0, 259);
            this.label_InitInertiaRatioName.Name = "label_InitInertiaRatioName";
            this.label_InitInertiaRatioName.Size = new System.Drawing.Size(637, 20);
            this.label_InitInertiaRatioName.TabIndex = 90;
            this.label_InitInertiaRatioName.Text = "初始惯量比";
            this.label_InitInertiaRatioName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_InitInertiaRatioName.Visible = false;
            // 
            // textBox_InitInertiaRatio
            // 
            this.textBox_InitInertiaRatio.Location = new System.Drawing.Point(4, 281);
            this.textBox_InitInertiaRatio.Name = "textBox_InitInertiaRatio";
            this.textBox_InitInertiaRatio.Size = new System.Drawing.Size(123, 23);
            this.textBox_InitInertiaRatio.TabIndex = 89;
            this.textBox_InitInertiaRatio.Text = "0";
            this.textBox_InitInertiaRatio.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(132, 362);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(504, 20);
            this.label9.TabIndex = 92;
            this.label9.Text = "启动运行前请确保电机处于空载状态，建议使用默认参数";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MotorWizardNoLoadPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label_InitInertiaRatioNote);
            this.Controls.Add(this.label_InitInertiaRatioName);
            this.Controls.Add(this.textBox_InitInertiaRatio);
            this.Controls.Add(this.checkBox_EnableExpertParameters);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_TuneResult);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_MoveAcceleration);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button_Run);
            this.Controls.Add(this.textBox_MoveSpeed);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label_SonNote);
            this.Controls.Add(this.textBox_MoveDistance);
            this.Controls.Add(this.button_SonControl);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.pictureBox_Warning);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MotorWizardNoLoadPane";
            this.Size = new System.Drawing.Size(762, 534);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
