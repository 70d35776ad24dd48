/*
 * Draws the ECam parameter relation chart as a custom-painted control and turns mouse hover and
 * clicks on its blocks into focus, selection and a setting request. ECamParamController owns the
 * blocks: it is given the drawing area on every resize, paints them, and finds the block under the
 * mouse. The pane keeps one focused (hovered) and one selected block, sets the matching Focused or
 * Selected flag on that block, and repaints only when either changes. A left click raises
 * ActiveParamSetting with the selected block as sender. SelectParamBlock lets a caller drive the
 * same focus-then-select path by block index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServoLib.UI.ECam
{
    public class ECamParamPane : UserControl
    {
        /// <summary>
        /// Created in InitializeData before the constructor's first layout call; every draw, hit
        /// test and text setting goes through it.
        /// </summary>
        private ECamParamController plotController;    

        private Color backColor = Color.WhiteSmoke;
        private Image backImage = Resource.CustomPaneBackA;
        /// <summary>
        /// Client rectangle shrunk by one pixel in each dimension and recomputed on every resize;
        /// DrawBackground uses it for both the image and the gray border.
        /// </summary>
        private Rectangle backRect = new Rectangle();
        /// <summary>
        /// Left 10, top 20, right 15, bottom 20 pixels kept between the border and the area handed
        /// to the controller.
        /// </summary>
        private Padding margin = new Padding(10, 20, 15, 20);

        /// <summary>
        /// Block under the mouse; its Focused flag is set and cleared together with this field by
        /// UpdateFocusedParamBlock and ClearFocusedParamBlock.
        /// </summary>
        private ECamParamBlock FocusedBlock = null;
        /// <summary>
        /// Block last chosen by a click or by SelectParamBlock; its Selected flag is kept in step
        /// with this field in the same way as the focused block.
        /// </summary>
        private ECamParamBlock SelectedBlock = null;

        private IContainer components = null;

        public ECamParamPane()
        {
            InitializeComponent();
            InitializeData();
            InitializeStyle();
            InitializeEventHandlers();
            // Runs the layout once by hand because SizeChanged only fires on later resizes; it
            // must follow InitializeData, which creates the controller that the handler calls.
            ECamParamPane_SizeChanged(this, EventArgs.Empty);
        }

        public event EventHandler ActiveParamSetting;

        /// <summary>
        /// Selects a block by index as if it had been hovered and clicked, but without raising
        /// ActiveParamSetting; an index the controller resolves to null leaves focus and selection
        /// unchanged.
        /// </summary>
        public void SelectParamBlock(int index)
        {
            ECamParamBlock block = plotController.GetParamBlock(index);
            if (block == null)
            {
                return;
            }

            // The block's own top-left corner stands in for the mouse point; if the currently
            // focused block's border contains that point, focus stays where it is.
            FocusParamBlock(block, block.BorderRect.Location);
            SelectFocusedParamBlock();
        }

        public void MonitorState_Update(bool enable)
        {
            plotController.MonitorState_Update(enable);
            // Lays the chart out again after the controller's monitor state changes; the handler
            // does not read the null EventArgs.
            ECamParamPane_SizeChanged(this, null);
        }

        public void MonitorParamsText_Set(string[] names, string[] units)
        {
            // Each array needs at least three entries: index 0 labels the master position, 1 the
            // cam phase and 2 the valid cam index, the same slots MonitorParams_Update uses for
            // values.
            plotController.MasterPosition_SetName(names[0], units[0]);
            plotController.ECamPhase_SetName(names[1], units[1]);
            plotController.ValidECamIndex_SetName(names[2], units[2]);
        }

        public void MonitorParams_Update(string[] paramsValue)
        {
            // Values arrive as ready-made strings; nothing is repainted here, so the caller uses
            // RefreshView to show them.
            plotController.MasterPosition_SetValue(paramsValue[0]);
            plotController.ECamPhase_SetValue(paramsValue[1]);
            plotController.ValidECamIndex_SetValue(paramsValue[2]);
        }

        public void RefreshView()
        {
            Invalidate();
        }

        #region Initialize
        private void InitializeData()
        {
            plotController = new ECamParamController();
            InitializeText();
        }

        private void InitializeText()
        {
            // Group names 0 to 8 go, in order, to the nine chart groups, from the ECam switch
            // through to the phase compensation output. The remaining three captions come from
            // their own text lookups.
            string groupName = ECamText.ParamGroupName(0);
            plotController.ECamSwitch_SetName(groupName);

            groupName = ECamText.ParamGroupName(1);
            plotController.MasterParam_SetName(groupName);

            groupName = ECamText.ParamGroupName(2);
            plotController.MasterPhaseCompensation_SetName(groupName);

            groupName = ECamText.ParamGroupName(3);
            plotController.OptionalGear_SetName(groupName);

            string title = ECamText.EntirelyClosedLoopPort();
            plotController.EntirelyLoopPort_SetName(title);

            groupName = ECamText.ParamGroupName(4);
            plotController.DifferentialGearSwitch_SetName(groupName);

            groupName = ECamText.ParamGroupName(5);
            plotController.Clutch_SetName(groupName);

            groupName = ECamText.ParamGroupName(6);
            plotController.StepAngleCompensation_SetName(groupName);

            groupName = ECamText.ParamGroupName(7);
            plotController.ECamTable_SetName(groupName);

            groupName = ECamText.ParamGroupName(8);
            plotController.PhaseCmpOut_SetName(groupName);

            title = ECamText.OutPosAdjust();
            plotController.OutPosAdjust_SetName(title);

            title = ECamText.Output();
            plotController.Output_SetName(title);
        }

        private void InitializeStyle()
        {
            // Owner drawing with double buffering keeps the frequent hover repaints from
            // flickering, and ResizeRedraw repaints the whole control on every resize.
            SetStyle( ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);        
        }

        private void InitializeEventHandlers()
        {
            this.SizeChanged += ECamParamPane_SizeChanged;
            this.Paint += ECamParamPane_Paint;
            this.MouseMove += ECamParamPane_MouseMove;
            this.MouseDown += ECamParamPane_MouseDown;
        }

        private void ECamParamPane_SizeChanged(object sender, EventArgs e)
        {
            backRect = this.ClientRectangle;
            // Pulled in by one pixel because DrawRectangle covers Width+1 by Height+1 pixels.
            // Example: a 200×200 client gives a 199×199 backRect and, after the margins, a 174×159
            // drawing area at (10, 20).
            backRect.Width --;
            backRect.Height --;

            Rectangle drawRect = backRect;
            drawRect.Width -= margin.Left + margin.Right;
            drawRect.Height -= margin.Top + margin.Bottom;
            drawRect.Offset(margin.Left, margin.Top);

            plotController.DrawParams_Update( drawRect.Left, drawRect.Top, 
                                             drawRect.Width, drawRect.Height );
        }
        #endregion

        #region Paint 
        private void ECamParamPane_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Background first, so the blocks paint over it.
            DrawBackground(g);
            DrawParamsBlock(g);
        }

        private void DrawBackground(Graphics g)
        {
            g.DrawImage( backImage, backRect );  
            g.DrawRectangle(Pens.Gray, backRect);      
        }

        private void DrawParamsBlock(Graphics g)
        {
            plotController.DrawParameters(g);
        }    
    
        private void ECamParamPane_MouseMove(object sender, MouseEventArgs e)
        {
            ECamParamBlock block = plotController.SearchFocusedParamBlock(e.Location);
            FocusParamBlock(block, e.Location);
        }

        private void FocusParamBlock(ECamParamBlock focusedBlock, Point mouseLocation)
        {
            // A null block clears any existing focus. A different block takes focus unless the
            // mouse is still inside the focused block's border, which avoids a repaint on every
            // move within one block. Each change invalidates the control.
            if (focusedBlock == null)
            {
                if (FocusedBlock != null)
                {
                    ClearFocusedParamBlock(); Invalidate();
                }
            }
            else 
            {
                if (FocusedBlock != null)
                {
                    if (FocusedBlock.BorderRect.Contains(mouseLocation))
                    {
                        return;
                    }
                }
                UpdateFocusedParamBlock(focusedBlock); Invalidate();
            }
        }

        private void ClearFocusedParamBlock()
        {
            if (FocusedBlock != null)
            {
                FocusedBlock.Focused = false;
                FocusedBlock = null;
            }
        }

        private void UpdateFocusedParamBlock(ECamParamBlock focusedBlock)
        {
            // Resetting the old block's Focused flag first leaves only one block drawn as hovered.
            ClearFocusedParamBlock();
            focusedBlock.Focused = true;
            FocusedBlock = focusedBlock;
        }

        private void ECamParamPane_MouseDown(object sender, MouseEventArgs e)
        {
            // Selection follows the hovered block for every mouse button, so a click on empty
            // space, where no block is focused, clears the selection.
            SelectFocusedParamBlock();

            if (SelectedBlock != null && ActiveParamSetting != null)
            {
                // Only left clicks raise the event, with the block as sender and the mouse
                // arguments passed through unchanged.
                if (e.Button == MouseButtons.Left)
                {
                    ActiveParamSetting(SelectedBlock, e);        
                }
            }
        }

        /// <summary>
        /// A focused block counts as already selected when its BorderRect equals the selected
        /// block's, so clicking the same block again neither reselects nor repaints.
        /// </summary>
        private void SelectFocusedParamBlock()
        {
            if (FocusedBlock == null)
            {
                if (SelectedBlock != null)
                {
                    ClearSelectedParamBlock(); Invalidate();
                }
            }
            else if (SelectedBlock == null || SelectedBlock != null && SelectedBlock.BorderRect != FocusedBlock.BorderRect)
            {
                UpdateSelectedParamBlock(FocusedBlock); Invalidate();
            }
        }

        private void ClearSelectedParamBlock()
        {
            if (SelectedBlock != null)
            {
                SelectedBlock.Selected = false;
                SelectedBlock = null;
            }
        }

        private void UpdateSelectedParamBlock(ECamParamBlock selectedBlock)
        {
            ClearSelectedParamBlock();
            selectedBlock.Selected = true;
            SelectedBlock = selectedBlock;
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ECamParamPane";
            this.Size = new Size(200, 200);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
