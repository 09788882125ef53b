/*
 * Draws a torque-limit scale beside a parent graph: a title drawn bottom-to-top in the left
 * picture box and a bracket of three lines whose length follows the parent graph's height and
 * gain-line count. Drawing goes into an off-screen buffer that only RefleshScale builds and fills,
 * while OnPaint merely copies that buffer to the screen. ParentGraph and ScaleDivCount feed
 * calcDivHeight, which sets divHeight, scaleHeight and topMargin for drawScale to read.
 * RefleshScale must run after the parent is set and after any size change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.Graph
{
    /// <summary>
    /// トルク制限におけるスケール表示クラスを表します。
    /// </summary>
    public partial class GraphScaleTorqueLimit : UserControl
    {
        /// <summary>
        /// Share of the divided span that the bracket covers vertically.
        /// </summary>
        private const double RATIOSCALE = 0.7;
        private Pen penLine = new Pen(Color.Black);
        private BufferedGraphics bg = null;
        private Graphics gTarget;
        private BufferedGraphicsContext con = null;
        private GraphAnalysis ownerCtrl = null;
        private int scaleDivCount = 1;
        private string textTitle = string.Empty;
        private SizeF sizeTitle = new SizeF(0, 0);
        /// <summary>
        /// Stays 10 until a parent graph with gain lines is known, then becomes the parent's top
        /// margin plus 8.
        /// </summary>
        private int topMargin = 10;
        /// <summary>
        /// Zero until calcDivHeight succeeds, and zero keeps RefleshScale from drawing the scale.
        /// </summary>
        private double divHeight = 0;
        private double scaleHeight = 0;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public GraphScaleTorqueLimit()
        {
            //ダブルバッファを有効にし、コントロールの描画をアプリケーションに任せる
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            //BufferedGraphicsのあるアプリケーションドメインでの既定の
            //BufferedGraphicsContextを取得
            this.con = BufferedGraphicsManager.Current;
            // Creates picTitle, whose size drawScale uses both for the title bitmap and for the
            // bracket's x position.
            InitializeComponent();
        }

        /// <summary>
        /// スケールの分割数を取得および設定します。
        /// </summary>
        public int ScaleDivCount
        {
            set
            {
                if (scaleDivCount != value)
                {
                    scaleDivCount = value;
                    // calcDivHeight reads the parent graph; without one, the scale height stays
                    // until ParentGraph is set.
                    calcDivHeight();
                }
            }
            get { return scaleDivCount; }
        }

        /// <summary>
        /// 親グラフコントロールをに対する参照を取得および設定します。
        /// </summary>
        public GraphAnalysis ParentGraph
        {
            set
            {
                if (ownerCtrl != value)
                {
                    ownerCtrl = value;
                    calcDivHeight();
                }
            }
            get { return ownerCtrl; }
        }

        /// <summary>
        /// スケール値を取得します。
        /// </summary>
        public double ScaleHeight
        {
            get { return this.scaleHeight; }
        }

        /// <summary>
        /// 分割値を取得します。
        /// </summary>
        public double DivHeight
        {
            get { return this.divHeight; }
        }

        #region override

        /// <summary>
        /// OnPaintイベント付加処理です。
        /// </summary>
        /// <param name="e">参照するイベント定義引数です。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The buffer exists only after the first RefleshScale, so earlier paints render
            // nothing from it.
            if (this.bg != null)
            {
                this.bg.Render(e.Graphics);
            }
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// 表示をリフレッシュします。
        /// </summary>
        public void RefleshScale()
        {
            // A buffer cannot be allocated for a zero-sized area, so a collapsed control keeps its
            // previous buffer.
            if (this.Width < 1 || this.Height < 1)
                return;

            //バッファ設定
            this.initBuffer();

            // With no parent or no gain lines, only the cleared background is rendered.
            if (this.divHeight > 0)
                //グラフ更新
                this.drawScale();

            //バッファ描画
            this.bg.Render();

        }

        #endregion

        #region privateメソッド

        //分割サイズ算出
        private void calcDivHeight()
        {
            //全体割数取得
            int count = ownerCtrl == null ? 0 : ownerCtrl.OverLineGain + ownerCtrl.UnderLineGain;
            // With no parent graph or no gain lines there is nothing to divide by, so the previous
            // division, scale height and top margin stay as they were.
            if (count <= 0)
                return;
            // Truncates the per-division height to 8 decimals, e.g. parent height 101 and 3 lines
            // give 100/3 = 33.33333333; height 221 with 4 lines gives 55, and scaleHeight = 55 × 1
            // × 0.7 = 38.5.
            this.divHeight = Math.Truncate((((double)ownerCtrl.Height - 1) * 100000000 / count)) / 100000000;
            this.scaleHeight = this.divHeight * this.scaleDivCount * RATIOSCALE;

            //マージン設定
            this.topMargin = ownerCtrl.Margin.Top + 8;
        }

        //バッファ初期化
        private void initBuffer()
        {
            //ウィンドウのお絵描き領域の作成
            if (this.bg != null) this.bg.Dispose();
            // Each refresh drops the old buffer and target and allocates new ones at the current
            // size, so resizes are picked up.
            if (this.gTarget != null) this.gTarget.Dispose();
            this.gTarget = this.CreateGraphics();
            this.bg = this.con.Allocate(this.gTarget, new Rectangle(new Point(0, 0),
                                                  new Size(this.Width, this.Height)));
            //バッファ初期化
            this.bg.Graphics.Clear(this.BackColor);

            // Recalculated on every refresh so that a change in the parent graph's height is
            // reflected.
            this.calcDivHeight();
            //タイトル保持
            this.textTitle = Properties.Resources.TitleScaleTorqueLimit;
            // drawScale needs this measured width to place the rotated title, so it relies on
            // initBuffer having run first.
            this.sizeTitle = this.bg.Graphics.MeasureString(this.textTitle, this.Font);
        }

        //スケール描画
        private void drawScale()
        {
            //縦書き文字列を描画
            Bitmap bmp = new Bitmap(picTitle.Width, picTitle.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Shifting down by the text width before turning −90° makes the string run
                // bottom-to-top and end at the bitmap's top edge.
                g.TranslateTransform(0, this.sizeTitle.Width);
                g.RotateTransform(-90);
                g.DrawString(this.textTitle, this.Font, Brushes.Black, 0, 0);
            }
            //画像を設定する
            this.picTitle.Image = bmp;

            //スケール描画
            int b = (int)(divHeight * scaleDivCount) + topMargin;
            // With divHeight 55, one division and topMargin 8: b = 63 and tString = (int)(63 −
            // 38.5) = 24, so the bracket spans y 24 to 63.
            int tString = (int)(b - this.scaleHeight);
            // With the 22-pixel picture box the spine sits at x 23 and the ticks reach x 28.
            int tBase = this.picTitle.Width + 1;
            int tLine = tBase + 5;

            this.bg.Graphics.DrawLine(this.penLine, new Point(tBase, tString), new Point(tBase, b));
            this.bg.Graphics.DrawLine(this.penLine, new Point(tBase, tString), new Point(tLine, tString));
            this.bg.Graphics.DrawLine(this.penLine, new Point(tBase, b), new Point(tLine, b));
        }

        #endregion

    }
}
