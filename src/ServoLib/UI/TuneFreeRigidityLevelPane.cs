/*
 * Draws a right-triangle gauge with an inner triangle that grows with a rigidity level, plus tick
 * marks and labels on both sides. ShowRegidityLevel stores the level and range, refreshes the
 * drawing rectangle and invalidates the control; the Paint handler then lays everything out on a
 * 16-by-8 grid of that rectangle. The SizeChanged handler also refreshes the rectangle, so
 * drawRect stays empty until a resize or a ShowRegidityLevel call fills it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace ServoLib.UI
{
	//调谐界面刚度等级指示的仪表类
	public class TuneFreeRigidityLevelPane : System.Windows.Forms.UserControl
	{
		private ushort rigidityLevel = 1;	//当前刚度等级
		/// <summary>
		/// Used as the denominator when sizing the inner triangle; a level equal to this value
		/// fills the outer triangle exactly.
		/// </summary>
		private ushort rigidityMax = 10;	//最大刚度等级
		private ushort rigidityMin = 1;		//最小刚度等级

		private Rectangle backRect = new Rectangle();
		private Rectangle drawRect = new Rectangle();
		private Point orgPt = new Point(); //坐标原点
		/// <summary>
		/// Each polygon array repeats its first point as the last, so DrawLines also draws the
		/// closing edge.
		/// </summary>
		private Point[]	triangleOuter = new Point[4];	//外部三角形区域
		private Point[]	level = new Point[4];	//代表刚度等级的三角形区域
		private Point[]	scaleLine = new Point[2];	//刻度线
		private Rectangle rectText = new Rectangle();	//数字区域

		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 刚度等级条的构造函数
        /// </summary>
		public TuneFreeRigidityLevelPane()
		{
			InitializeComponent();
			Initialize();
		}

        /// <summary>
        /// 初始化表盘
        /// </summary>
		private void Initialize()
		{
			// Painting happens only in the Paint handler and is double-buffered, and ResizeRedraw
			// repaints the whole control when its size changes.
			this.SetStyle( ControlStyles.UserPaint | 
				ControlStyles.ResizeRedraw  | 
				ControlStyles.SupportsTransparentBackColor | 
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.OptimizedDoubleBuffer, true );
		}

        /// <summary>
        /// 随着大小改变及时刷新图表绘制参数
        /// </summary>
        private void TuneFreeRigidityLevelPane_SizeChanged(object sender, System.EventArgs e)
        {
            DrawParameters_Update();
        }

        /// <summary>
        /// 更新绘制条的基本参数
        /// </summary>
        private void DrawParameters_Update()
        {
            backRect = this.ClientRectangle;
            // Shrinking by one pixel keeps lines drawn on the right and bottom edges inside the
            // client area.
            backRect.Width--;
            backRect.Height--;

            drawRect = backRect;
        }

        /// <summary>
        /// 进行刚度等级条的绘制
        /// </summary>
		private void TuneFreeRigidityLevelPane_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;

			int mtmpx = 0;
			int mtmpy = 0;
			int order = 10;
			int relNum = 0;	//相对值，用来调整坐标值

            //将宽度分16份、高度分8份来计算三角形及刻度线的位置。
			mtmpx = (int)(drawRect.Width/16f);	//刻度线X方向的单位长度
			mtmpy = (int)(drawRect.Height/8f);	//刻度线Y方向的单位长度

            //外部三角形初始化
			orgPt.X = drawRect.Left + mtmpx * 6;
			// For the default size the origin is (66, 77), so the outer triangle's corners are
			// (66, 77), (66, 11) and (121, 11).
			orgPt.Y = drawRect.Top + mtmpy * 7;
            triangleOuter[0].X = orgPt.X;
            triangleOuter[0].Y = orgPt.Y;
			triangleOuter[1].X = orgPt.X;
			triangleOuter[1].Y = orgPt.Y-(mtmpy*6);
			triangleOuter[2].X = orgPt.X+(mtmpx*5);
			triangleOuter[2].Y = orgPt.Y-(mtmpy*6);
			triangleOuter[3] = triangleOuter[0];
			g.FillPolygon(Brushes.White,triangleOuter);

            //以原点为顶点，内部三角形显示当前刚度等级
			int relX = (int)((float)(mtmpx*5)*(float)rigidityLevel/(float)rigidityMax);
			int relY = (int)((float)(mtmpy*6)*(float)rigidityLevel/(float)rigidityMax);
			level[0].X = orgPt.X;
			level[0].Y = orgPt.Y;
			level[1].X = orgPt.X;
			level[1].Y = orgPt.Y-relY;
			level[2].X = orgPt.X+relX;
			level[2].Y = orgPt.Y-relY;
			level[3] = level[0];
            // Colour bands use fixed level values, not a fraction of rigidityMax; a level of 0
            // gets no fill, only its outline.
            if ((rigidityLevel >= 1) && (rigidityLevel <= 6))
            {
                g.FillPolygon(Brushes.Green, level);
            }
            else if (rigidityLevel >= 7 && rigidityLevel <= 8)
            {
                g.FillPolygon(Brushes.Orange, level);
            }
            else if(rigidityLevel >= 9)
            {
                g.FillPolygon(Brushes.Red, level);
            }

			g.DrawLines(Pens.RoyalBlue, triangleOuter);
			g.DrawLines(Pens.RoyalBlue, level);

            //添加刻度线
			Font fnt = new Font(this.Font, FontStyle.Italic);	//斜体
			StringFormat stf = new StringFormat();
			stf.LineAlignment = StringAlignment.Center;
			stf.Alignment = StringAlignment.Center;

			//左侧刻度
			scaleLine[0].X = orgPt.X-(mtmpx*3);
			scaleLine[0].Y = orgPt.Y;
			scaleLine[1].X = orgPt.X-mtmpx;
			scaleLine[1].Y = orgPt.Y;
			g.DrawLine(Pens.RoyalBlue,scaleLine[0],scaleLine[1]);
			rectText.X = orgPt.X-(mtmpx*6);
			rectText.Y = orgPt.Y-mtmpy;
			rectText.Width = mtmpx*3;
			rectText.Height = mtmpy*2;
			g.DrawString("0",fnt,Brushes.RoyalBlue,rectText,stf);
			
			// The offset equals five tenths of the full height when rigidityMax is 10 (66*5/10 =
			// 33), placing this tick at level 5; the label text stays "5" whatever the maximum is.
			relNum = (int)(mtmpy*6*(5.5f-0.5f)/(float)rigidityMax);
			scaleLine[0].Offset(0,-relNum);
			scaleLine[1].Offset(0,-relNum);
			g.DrawLine(Pens.RoyalBlue,scaleLine[0],scaleLine[1]);
			rectText.Offset(0,-relNum);
			g.DrawString(((5)).ToString(),fnt,Brushes.RoyalBlue,rectText,stf);

			// The top tick sits at the full outer-triangle height; the 2-unit-high text box starts
			// 7 units up, so its centre lines up with the tick 6 units up.
			scaleLine[0].X = orgPt.X-(mtmpx*3);
			scaleLine[0].Y = orgPt.Y-(mtmpy*6);
			scaleLine[1].X = orgPt.X-mtmpx;
			scaleLine[1].Y = orgPt.Y-(mtmpy*6);
			g.DrawLine(Pens.RoyalBlue,scaleLine[0],scaleLine[1]);
			// rectText keeps the width and height set for the bottom-left label.
			rectText.X = orgPt.X-(mtmpx*6);
			rectText.Y = orgPt.Y-(mtmpy*7);
			g.DrawString(((order)).ToString(),fnt,Brushes.RoyalBlue,rectText,stf);

			//右侧刻度
			scaleLine[0].X = orgPt.X+(mtmpx*6);
			scaleLine[0].Y = orgPt.Y;
			scaleLine[1].X = orgPt.X+(mtmpx*8);
			scaleLine[1].Y = orgPt.Y;
			g.DrawLine(Pens.RoyalBlue,scaleLine[0],scaleLine[1]);
			rectText.X = orgPt.X+(mtmpx*8);
			rectText.Y = orgPt.Y-mtmpy;
			rectText.Width = mtmpx*3;
			rectText.Height = mtmpy*2;
			g.DrawString("0",fnt,Brushes.RoyalBlue,rectText,stf);

		
			relNum = (int)(mtmpy*6*(5.5f-0.5f)/(float)rigidityMax);
			scaleLine[0].Offset(0,-relNum);
			scaleLine[1].Offset(0,-relNum);
			g.DrawLine(Pens.RoyalBlue,scaleLine[0],scaleLine[1]);
			rectText.Offset(0,-relNum);
			g.DrawString(((5)).ToString(),fnt,Brushes.RoyalBlue,rectText,stf);

			scaleLine[0].X = orgPt.X+(mtmpx*6);
			scaleLine[0].Y = orgPt.Y-(mtmpy*6);
			scaleLine[1].X = orgPt.X+(mtmpx*8);
			scaleLine[1].Y = orgPt.Y-(mtmpy*6);
			g.DrawLine(Pens.RoyalBlue,scaleLine[0],scaleLine[1]);
			rectText.X = orgPt.X+(mtmpx*8);
			rectText.Y = orgPt.Y-(mtmpy*7);
			g.DrawString(((order)).ToString(),fnt,Brushes.RoyalBlue,rectText,stf);

			// The font and string format are created on every paint, so they are released here.
			stf.Dispose();
			fnt.Dispose();
        }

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

		#region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // TuneFreeRigidityLevelPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "TuneFreeRigidityLevelPane";
            this.Size = new System.Drawing.Size(180, 90);
            this.SizeChanged += new System.EventHandler(this.TuneFreeRigidityLevelPane_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TuneFreeRigidityLevelPane_Paint);
            this.ResumeLayout(false);

		}
		#endregion
		
        /// <summary>
        /// 通知刷新界面显示
        /// </summary>
        public void ShowRegidityLevel(ushort _rigidityLevel, ushort _min, ushort _max)
        {	
            //将刚度等级最大值和最小值先保存下来，绘制时按最大值计算刻度线位置
            rigidityLevel = _rigidityLevel;
            rigidityMin = _min;
            rigidityMax = _max;

            DrawParameters_Update();
            // Invalidate only queues a repaint; the new level is drawn by the Paint handler.
            this.Invalidate();
        }
	}
}
