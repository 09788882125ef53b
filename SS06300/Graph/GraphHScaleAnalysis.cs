/*
 * Draws a horizontal logarithmic axis of decade labels into an off-screen buffer and shows that
 * buffer when the control paints. MinVal, MaxVal and DivWidth must be set before RefleshScale is
 * called, because RefleshScale rebuilds the buffer at the current size and draws the labels from
 * them. OnPaint only re-renders the last buffer, so the control stays empty until RefleshScale has
 * run once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS06300.Graph
{
	public partial class GraphHScaleAnalysis : UserControl
	{
		// 物体
		private BufferedGraphics bg;
		private Graphics gTarget;
		private BufferedGraphicsContext con;

        private double minVal;
        private double maxVal;
		
		/// <summary>
		/// メモリ(mm)
		/// </summary>
		private decimal decDivWidth;


		/// <summary>
		/// 初期化
		/// </summary>
		public GraphHScaleAnalysis()
		{
			InitializeComponent();
            con = BufferedGraphicsManager.Current; 
		}

        public double MinVal
        {
            get { return this.minVal; }
            set { this.minVal = value; }
        }

        public double MaxVal
        {
            get { return this.maxVal; }
            set { this.maxVal = value; }
        }
		/// <summary>
		/// メモリ(mm)
		/// </summary>
		public decimal DivWidth 
		{
			get { return decDivWidth; }
			set { decDivWidth = value; }
		}



        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.bg != null)
            {
                this.bg.Render(e.Graphics);
            }
        }

		/// <summary>
		/// When DivWidth is zero or negative, the buffer is still rebuilt and rendered, but it
		/// holds no labels.
		/// </summary>
		public void RefleshScale()
		{
			//生成前に参照するとエラー
            if ((this.Width < 1) || (this.Height < 1))
            {
                return;
            }
            this.initBuffer();

			if (decDivWidth > 0)
			{
				drawScale();
			}
            this.bg.Render();
		}

        // バッファの初期化
        private void initBuffer(){
            // Each refresh discards the previous buffer and drawing surface, so a resized control
            // gets a buffer that matches its new size.
            if (this.bg != null) this.bg.Dispose();
            if (this.gTarget != null) this.gTarget.Dispose();
            this.gTarget = this.CreateGraphics();
            // The buffer area begins Font.Size pixels left of the control's origin and is widened
            // by the same amount, so its right edge still meets the control's right edge.
            this.bg = this.con.Allocate(this.gTarget,
                    new Rectangle(new Point((int)-this.Font.Size, 0), new Size((int)(this.Width + this.Font.Size), this.Height)));
            this.bg.Graphics.Clear(this.BackColor);
        }

		/// <summary>
		/// スケール表示
		/// </summary>
		private void drawScale()
		{
			string str;
			float flPos;
			Double counter;
            Double val;
			PointF pos;

            // Labels begin at the power of ten at or below MinVal and grow tenfold while still
            // below MaxVal. With MinVal 0.1 and MaxVal 20000, this gives 0.1, 1, 10, 100, 1000 and
            // 10000.
            val = Math.Pow(10, Math.Floor(Math.Log10(this.minVal)));
            for (counter = 0; val < this.maxVal; counter += 1, val *= 10)
			{
                str = val.ToString("0.#");
                // The x position is the number of decades above MinVal times DivWidth, so with
                // MinVal 0.1, the label 10 sits 2×DivWidth from the left. A starting power below
                // MinVal, such as 0.1 when MinVal is 0.15, yields a negative position and is not
                // drawn.
                flPos = (float)((Convert.ToDecimal(Math.Log10(val / this.minVal))) * decDivWidth);
                if (flPos < 0)
                {
                    continue;
                }

				//中心位置を補正
				flPos -= (float)(bg.Graphics.MeasureString(str, this.Font).Width / 2);
				//0より小さい場合、0にする
				if (flPos < 0)
				{
					flPos = 0;
				}
				pos = new PointF(flPos, 0);

                bg.Graphics.DrawString(str, this.Font, new SolidBrush(Color.Black), pos);
			}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
