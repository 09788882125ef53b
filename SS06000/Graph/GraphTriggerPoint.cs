/*
 * Draws a small downward triangle marking a trigger position along the bottom edge of a waveform
 * graph. Callers pass the sampling period, time range, color, buffer index and scroll offset
 * either through SetProperty, which redraws at once, or through the properties, which do not
 * redraw. RefleshTriggerPoint frees and reallocates a BufferedGraphics strip over the bottom rows,
 * clears it, draws the triangle only when sampling and time range are both positive, and renders
 * it. OnPaint re-renders that same buffer without redrawing it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
    /// <summary>
    /// Trigger Point 表示用 コントローラ
    /// </summary>
    public partial class GraphTriggerPoint : UserControl
    {
        #region 定義
        /// <summary>
        /// 選択用ポリゴンの幅高
        /// </summary>
        private const int LABEL_HEIGHT = 10;
        /// <summary>
        /// The buffer strip is widened by this amount on each side, so a triangle whose 5-pixel
        /// half-width crosses an edge can still be drawn.
        /// </summary>
        private const int LABEL_WIDTH = 10;

        #endregion

        #region 変数
        /// <summary>
        /// バッファリンググラフィック
        /// バッファリンググラフィックとはアンチフリッカー等に使われるデバイスで、さしずめバッファリングにおけるスプールみたいなもん
        /// 参考：http://www.atmarkit.co.jp/fdotnet/csharptips/gdiplus01/bg.html
        /// </summary>
        private BufferedGraphics bg = null;
        /// <summary>
        /// バッファリンググラフィックのコンテキスト
        /// </summary>
        private BufferedGraphicsContext con;
        /// <summary>
        /// バッファリンググラフィックの描画先
        /// </summary>
        private Graphics gTarget = null;

        /// <summary>
        /// サンプリング周期[ms]
        /// </summary>
        private double dSampling = 0;
        /// <summary>
        /// 時間軸の表示期間[ms]
        /// </summary>
        private double dTimeRage = 0;
        /// <summary>
        /// トリガポイントの波形上のバッファ上での点
        /// </summary>
        private ushort usTriggerBufferPoint = 0;
        /// <summary>
        /// 表示起点の計算結果
        /// </summary>
        private decimal decLocation = 0;
        /// <summary>
        /// カーソル色
        /// </summary>
        private Color crCH = System.Drawing.Color.Empty;

        #endregion

        #region プロパティ
        /// <summary>
        /// サンプリング周期
        /// </summary>
        public double SamplingSycle
        {
            // These setters only store values and never trigger a redraw, so a caller must call
            // RefleshTriggerPoint afterwards.
            get { return dSampling; }
            set { dSampling = value; }
        }
        /// <summary>
        /// 時間軸の横幅
        /// </summary>
        public double TimeRange
        {
            get { return dTimeRage; }
            set { dTimeRage = value; }
        }
        /// <summary>
        /// トリガ色
        /// </summary>
        public Color TriggerColor
        {
            get { return crCH; }
            set { crCH = value; }
        }
        /// <summary>
        /// トリガ点のバッファ位置
        /// </summary>
        public ushort TriggerBufferPoint
        {
            get { return usTriggerBufferPoint; }
            set { usTriggerBufferPoint = value; }
        }
        /// <summary>
        /// 波形画面表示用の座標
        /// </summary>
        public decimal LocationX
        {
            // DrawTriggerPoint subtracts this scroll offset from the trigger's computed pixel
            // position.
            get { return decLocation; }
            set
            {
                //値に変化がなければ、何もしない
                if (decLocation == value) { return; }
                decLocation = value;
                //明示的に再描画する必要はない、コントローラの位置が変更されると再描画がかかるから

            }
        }
        #endregion

        #region 外部メソッド

        /// <summary>
        /// 外部から各設定を行う
        /// </summary>
        /// <param name="sampling">サンプリング周期</param>
        /// <param name="timerange">時間軸の横幅</param>
        /// <param name="c">トリガ色</param>
        /// <param name="tpoint">トリガ点のバッファ位置</param>
        /// <param name="location">波形画面表示用の座標</param>
        public void SetProperty(double sampling,double timerange,Color c, ushort tpoint,decimal location)
        {
            dSampling = sampling;
            dTimeRage = timerange;
            crCH = c;
            usTriggerBufferPoint = tpoint;
            decLocation = location;
            //再描画
            RefleshTriggerPoint();
        }

        /// <summary>
        /// 変数初期化と再描画のみ行う
        /// </summary>
        public void BufferClear()
        {
            // Zero sampling and time range make RefleshTriggerPoint skip DrawTriggerPoint, so only
            // a cleared strip is rendered.
            SetProperty(0, 0, Color.Empty, 0, 0);
        }

        /// <summary>
        /// グラフの再描画
        /// </summary>
        public void RefleshTriggerPoint()
        {
            // 正常な描画サイズの時のみ
            // コントローラが表示されていないときは、ここでKickされるので、
            // 描画処理は行われないが実害はない
            if (this.Width < 1 || this.Height < 1) { return; }
            //バッファ初期化
            InitBuffer();
            //正規化設定が無い場合は描画しない
            if (dSampling > 0 && dTimeRage > 0)
            {
                //矩形再描画処理
                DrawTriggerPoint();
            }
            //実際に描画されている場所へ反映します
            bg.Render();
        }

        #endregion

        #region 内部メソッド
        /// <summary>
        /// バッファの初期化
        /// </summary>
        private void InitBuffer()
        {
            //このコントローラのバッファを取得して、コントローラの背景色で描画初期化する
            if (bg != null) { bg.Dispose(); }
            // The screen Graphics is disposed and recreated on every refresh, along with the
            // buffer built on it.
            if (gTarget != null) { gTarget.Dispose(); }
            gTarget = this.CreateGraphics();
            // Only the bottom strip is buffered. For example, with Width 200 and Height 30 the
            // rectangle is x -10, y 19, width 220, height 10.
            bg = con.Allocate(
                gTarget,
                new Rectangle(
                    new Point(0-LABEL_WIDTH, (this.Height - 1) - LABEL_HEIGHT),
                    new Size(this.Width + LABEL_WIDTH * 2, LABEL_HEIGHT)));
            // Clearing to the background color erases the previous triangle, even when nothing new
            // is drawn afterwards.
            bg.Graphics.Clear(this.BackColor);
        }

        /// <summary>
        /// 三角形でTriggerPoint表示
        /// </summary>
        public void DrawTriggerPoint()
        {

            //表示位置の算定
            decimal center= (decimal)((double)usTriggerBufferPoint * dSampling * 36.0 / dTimeRage ) - decLocation;
            // The position is the buffer index times the sampling period times 36, divided by the
            // time range, minus LocationX. For example, index 100, sampling 1 and range 360 give
            // 10, and with LocationX 4 the center is 6.
            Color c = crCH;
            // An off-screen trigger is pinned to the nearest edge and drawn at alpha 60. For
            // example, a computed center of -15 is drawn faintly at x 0.
            if (center < 0)
            {
                center = 0;
                c = Color.FromArgb(60, c);
            }
            else if (center > this.Width-1)
            {
                center = this.Width-1;
                c = Color.FromArgb(60, c);
            }
            //三角形で
            PointF[] points=new PointF[3];
            // The base sits on the top row of the strip and is 10 pixels wide, centered on the
            // trigger position.
            points[0] = new PointF((float)(center - 5), this.Height - 1 - LABEL_HEIGHT);
            points[1] = new PointF((float)(center + 5), this.Height - 1 - LABEL_HEIGHT);
            // The apex touches the bottom row, so the triangle points downward at the time axis.
            points[2] = new PointF((float)(center),     this.Height-1);
            bg.Graphics.FillPolygon(new SolidBrush(c), points);

            return;
        }

        /// <summary>
        /// 指定されたトリガポイントバッファの描画開始X座標を計算
        /// </summary>
        /// <returns>描画開始位置（pixel）</returns>
        public decimal GetTriggerPointCenterPoint()
        {
            //表示位置の算定
            return (decimal)((double)usTriggerBufferPoint * dSampling * 36.0 / dTimeRage - (this.Width - 1) / 2);
        }



        /// <summary>
        /// 描画イベント
        /// </summary>
        /// <param name="e">PaintEventArgs引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // This copies the last buffered strip back to the screen and does not recompute the
            // position, so it relies on an earlier RefleshTriggerPoint having allocated bg.
            bg.Render();
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GraphTriggerPoint()
        {
            //オーナー描画、WmPaintイベントによる描画を行う
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            //このコントローラのグラフィックコンテキストを取得し作業用グラフィックスの初期化処理をする
            con = BufferedGraphicsManager.Current;
            // This must run after con is assigned, because InitBuffer allocates from it. It also
            // leaves bg allocated before the first paint whenever the control has a nonzero size.
            BufferClear();
            // Designer resources are applied after the zeroed initial state, and may change the
            // control's size before the next refresh.
            InitializeComponent();
        }
        #endregion
    }
}
