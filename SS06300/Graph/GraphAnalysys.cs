/*
 * Draws a gain-versus-frequency curve on a log10 frequency axis spanning 1 to 2000 Hz across the
 * width. The vertical axis is a grid of DivOverLine plus DivUnderLine divisions, shifted by Offset
 * divisions, with Range gain units per division. Nearly every setter calls DrawGraphic.
 * DrawGraphic rebuilds an off-screen buffer, draws the grid, the clipped curve, an optional marker
 * and two vertical cursors T1 and T2, renders the buffer and refreshes any linked vertical and
 * horizontal scale controls. Left and right mouse drags turn a pixel x into the nearest data index
 * and raise CursorMoved. Suspend and Resume gate all drawing, and GetFitRangeOffset picks a range
 * and offset that fit the loaded data.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Threading;
using CalvaVik.SetupSystem.SS06000.Graph;

namespace CalvaVik.SetupSystem.SS06300.Graph
{
    [ToolboxItem(false)]
    class GraphAnalysys : System.Windows.Forms.UserControl
    {
        #region 定数定義

        /// <summary>
        /// The right edge of the x-axis is log10(2000) ≈ 3.301 decades, so each decade spans Width
        /// / 3.301 pixels, and vertical grid lines stop at 2000.
        /// </summary>
        const ushort HZ_MAX = 2000;
        public const Int32 CLEAR_COLOR = 60;
        #endregion
        #region 値定義

        #region private

        /// <summary>
        /// Reallocated on every DrawGraphic by InitBuffer at the current control size; OnPaint only
        /// re-renders it.
        /// </summary>
        System.Drawing.BufferedGraphics bg;
        private Graphics gTarget;
        System.Drawing.BufferedGraphicsContext con;

        /// <summary>
        /// Dashed pen for minor grid lines, solid pen for decade lines and the zero-gain line.
        /// </summary>
        Pen penDashBack = new Pen(Color.LightGray);
        Pen penLineBack = new Pen(Color.LightGray);
        /// <summary>
        /// Both start as Color.Empty and are replaced by the LineColor setter; the curve uses
        /// penLine and the marker uses brushLine.
        /// </summary>
        Pen penLine = new Pen(Color.Empty);
        Brush brushLine = new SolidBrush(Color.Empty);

        /// <summary>
        /// Parallel lists: arrHzs[i] is a frequency and arrDatas[i] the gain at the same index,
        /// both read as double.
        /// </summary>
        ArrayList arrDatas = new ArrayList();
        ArrayList arrHzs = new ArrayList();

        double stringOffset = 0;
        Boolean isT1Visible = false;
        Boolean isT2Visible = false;
        /// <summary>
        /// Cursor positions are indices into arrHzs and arrDatas, not pixels.
        /// </summary>
        int iT1Point = 0;
        int iT2Point = 0;
        /// <summary>
        /// Pixel x of each cursor as last drawn, or -1 when hidden or outside the width.
        /// </summary>
        float fT1Location = -1;
        float fT2Location = -1;

        /// <summary>
        /// Backing delegate for the CursorMoved event, invoked directly by CauseCursorsMoved.
        /// </summary>
        CursorMovedEventHandler h;

        #endregion
        #region public

        //プロパティ保持
        Boolean isVisible = true;
        /// <summary>
        /// Vertical shift in whole divisions, kept by the Offset setter within
        /// -bUnderLine..bOverLine.
        /// </summary>
        sbyte sbOffset = 0;
        /// <summary>
        /// Divisions above and below the zero line; their sum is the number of vertical grid
        /// divisions.
        /// </summary>
        byte bOverLine = 0;
        byte bUnderLine = 0;
        /// <summary>
        /// Gain units per division: a gain g sits g * dDivHeight / bRange pixels above the zero
        /// line.
        /// </summary>
        byte bRange = 10;//デフォルト
        Color clrLine = Color.Empty;

        /// <summary>
        /// Index of the data point to mark; -1 or any index outside the lists draws no marker.
        /// </summary>
        int markerPos = -1;
        Boolean markerVisible = false;
        MarkerShapeType markerShape = MarkerShapeType.None;
        int markerSize = 0;

        /// <summary>
        /// Pixels per vertical division and per frequency decade, recomputed on every DrawGraphic.
        /// </summary>
        double dDivHeight = 1;
        double dDivWidth = 1;
        /// <summary>
        /// Pixel y of zero gain, measured from the top edge.
        /// </summary>
        double dZeroPositionY = 0;

        /// <summary>
        /// While true, DrawGraphic returns at once, so setters change fields without redrawing.
        /// </summary>
        Boolean isSuspend = false;

        GraphScale scaleControl = null;
        GraphHScaleAnalysis hScaleControl = null;


        Color clrT1 = Color.LightGreen;
        Color clrT2 = Color.LightYellow;

        #endregion



        #endregion
        #region 列挙定義
        public enum MarkerShapeType
        {
            None = 0,
            Circle = 1,
            Square = 2
        }
        #endregion
        #region 生成
        public GraphAnalysys()
            : base()
        {
            // Together with the empty OnPaintBackground, the control paints everything itself from
            // the buffer.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            con = BufferedGraphicsManager.Current;

            penDashBack.DashStyle = DashStyle.Dash;

            // BufferClear leads to DrawGraphic and InitBuffer, which allocate bg before the next
            // line measures text with bg.Graphics.
            BufferClear();
            stringOffset = Math.Ceiling(bg.Graphics.MeasureString("0", this.Font).Height / 2f);
            this.InitializeComponent();
        }
        #endregion

        #region 外部からの値設定

        /// <summary>
        /// 外部からの値設定
        /// </summary>
        /// <param name="hz">周波数</param>
        /// <param name="data">ゲイン</param>
        public void SetDatas(ArrayList hz, ArrayList data)
        {
            // Keeps the caller's list references, not copies. DrawPoints reads arrDatas at every
            // index of arrHzs, so the data list needs at least as many double entries as the
            // frequency list.
            arrHzs = hz;
            arrDatas = data;
            DrawGraphic();
        }

        #endregion

        #region プロパティ定義

        //可視
        public Boolean IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; DrawGraphic(); }
        }
        //レンジ
        public byte Range
        {
            get { return bRange; }
            set
            {
                bRange = value;
                if (scaleControl != null)
                {
                    scaleControl.Range = bRange;
                    // The scale gets the offset in gain units: 2 divisions at range 10 gives 20.
                    scaleControl.Offset = sbOffset * bRange;
                }

                DrawGraphic();
            }
        }
        //オフセット
        public sbyte Offset
        {
            get { return sbOffset; }
            set
            {
                // Clamp example with 5 divisions above and 5 below: 7 becomes 5, -8 becomes -5, 3
                // stays 3.
                if (value > bOverLine)
                {
                    sbOffset = (sbyte)bOverLine;
                }
                else if (value < bUnderLine * -1)
                {
                    sbOffset = (sbyte)(bUnderLine * -1);
                }
                else
                {
                    sbOffset = value;
                }

                if (scaleControl != null)
                {
                    scaleControl.Offset = sbOffset * bRange;
                }

                DrawGraphic();

            }
        }
        //線色
        public Color LineColor
        {
            get { return clrLine; }
            set
            {
                clrLine = value;
                brushLine = new SolidBrush(clrLine);
                penLine = new Pen(brushLine);
                if (scaleControl != null) scaleControl.ScaleColor = value;
                DrawGraphic();
            }
        }

        //グリッド 上部
        public byte DivOverLine
        {
            get { return bOverLine; }
            set
            {
                bOverLine = value;
                if ((bOverLine + bUnderLine) == 0)
                {
                    dDivHeight = 0;
                }
                else
                {
                    // Pixel height per division, truncated to 4 decimals: height 201 with 5 + 5
                    // divisions gives 200 / 10 = 20. DrawGraphic recomputes it with 8 decimals.
                    dDivHeight = Math.Truncate((this.Height - 1.0) / (bOverLine + bUnderLine) * 10000) / 10000;
                }

                if (scaleControl != null) scaleControl.DivHeight = (decimal)dDivHeight;

                DrawGraphic();
            }
        }
        //グリッド 下部
        public byte DivUnderLine
        {
            get { return bUnderLine; }
            set
            {
                bUnderLine = value;
                if (bOverLine + bUnderLine == 0)
                {
                    dDivHeight = 0;
                }
                else
                {
                    dDivHeight = Math.Truncate((this.Height - 1.0) / (bOverLine + bUnderLine) * 10000) / 10000;
                }

                if (scaleControl != null) scaleControl.DivHeight = (decimal)dDivHeight;


                DrawGraphic();
            }
        }


        //マーキング
        public Boolean MarkerVisible
        {
            get { return markerVisible; }
            set { markerVisible = value; DrawGraphic(); }
        }
        //マーキング形状
        public MarkerShapeType MarkerShape
        {
            get { return markerShape; }
            set { markerShape = value; DrawGraphic(); }
        }
        //マーキングサイズ
        public int MarkerSize
        {
            get { return markerSize; }
            set { markerSize = value; DrawGraphic(); }
        }

        public int MarkerPos
        {
            get { return markerPos; }
            set { markerPos = value; DrawGraphic(); }
        }
        /// <summary>
        /// Returns the live list, so callers see and can change the drawn data.
        /// </summary>
        public ArrayList Hzs
        {
            get { return this.arrHzs; }
        }

        public ArrayList Datas
        {
            get { return this.arrDatas; }
        }


        #endregion

        #region 内部メソッド

        /// <summary>
        /// 数値を適正サイズにする
        /// </summary>
        /// <param name="range"></param>
        /// <param name="offset"></param>
        public void  GetFitRangeOffset(ref GainRange range,ref GainOffset offset)
        {
            // Finds the min and max of the non-null gains; with no such entries Min stays above
            // Max, and the method returns leaving range and offset untouched.
            double Max = Double.MinValue;
            double Min = Double.MaxValue;

            for (int j = 0; j < arrDatas.Count; j++)
            {
                if (arrDatas[j] != null)
                {
                    if ((double)arrDatas[j] < Min)
                    {
                        Min = (double)arrDatas[j];
                    }
                    if ((double)arrDatas[j] > Max)
                    {
                        Max = (double)arrDatas[j];
                    }
                }
            }

            if (Min > Max)
            {
                return;
            }

            // Tries each GainRange value, cast to byte, in enum order, and takes the first whose
            // full span (divisions × value) exceeds the data spread. If the data dips below the
            // visible bottom, offsets are searched upward from the current one. If it rises above
            // the top, they are searched downward. Otherwise the current offset is kept. Example
            // with 5 + 5 divisions, offset 0 and a value of 10: data -60..20 spreads 80 < 100. -60
            // is below -50, so i=0 fails and i=1 fits 20 ≤ 40 and -60 ≥ -60, giving offset 1.
            foreach (byte Byte in Enum.GetValues(typeof(GainRange)))
            {
                //可能な数値
                if (Max - Min < (bOverLine + bUnderLine) * Byte)
                {
                    if (Min < (bUnderLine + sbOffset) * Byte * -1)
                    {
                        for (sbyte i = Offset; i <= bOverLine; i++)
                        {
                            if (Max <= (bOverLine - i) * Byte && Min >= (bUnderLine + i) * Byte * -1)
                            {
                                range = (GainRange)Byte;
                                offset = (GainOffset)i;
                                return;
                            }
                        }
                    }
                    else if (Max > (bOverLine - sbOffset) * Byte)
                    {
                        for (sbyte i = Offset; i >= bUnderLine * -1; i--)
                        {
                            if (Max <= (bOverLine - i) * Byte && Min >= (bUnderLine + i) * Byte * -1)
                            {
                                range = (GainRange)Byte;
                                offset = (GainOffset)i;
                                return;
                            }
                        }
                    }
                    else
                    {
                        range = (GainRange)Byte;
                        offset = (GainOffset)Offset;
                        return;
                    }
                }
            }
            // No range fits: the last GainRange value is chosen and offset is left as it was.
            range = (GainRange)((byte[])Enum.GetValues(typeof(GainRange)))[Enum.GetValues(typeof(GainRange)).Length - 1];
        }
        public double DivWidth
        {
            get { return dDivWidth; }
        }
        public double DivHeight
        {
            get { return dDivHeight; }
        }
        /// <summary>
        /// 外部から描画停止
        /// </summary>
        public void Suspend()
        {
            this.isSuspend = true;
        }
        /// <summary>
        /// 描画停止解除
        /// </summary>
        public void Resume(Boolean isReflesh)
        {

            // Clears the suspend flag and redraws once, picking up every change made while
            // suspended.
            this.isSuspend = false;
            DrawGraphic();

        }


        /// <summary>
        /// 描画クリア
        /// </summary>
        public void BufferClear()
        {
            // Clears the lists in place, so lists handed in through SetDatas are emptied for their
            // owner too.
            arrHzs.Clear();
            arrDatas.Clear();

            DrawGraphic();
        }

        #region 描画
        /// <summary>
        /// 描画と各サイズ調整
        /// </summary>
        public void DrawGraphic()
        {
            // Nothing is drawn while suspended or at zero size, and bg keeps its previous
            // contents.
            if (this.Width < 1 || this.Height < 1 || isSuspend) return;

            // Example: width 660 gives about 199.9 px per decade, so 100 Hz (2 decades) lands near
            // x = 400.
            dDivWidth = this.Width / Math.Log10(HZ_MAX);
            if ((bOverLine + bUnderLine) == 0)
            {
                dDivHeight = 0;
                dZeroPositionY = 0;
            }
            else
            {
                // Example: height 201 with 5 + 5 divisions gives 20 px per division; with offset 1
                // the zero line is (5 - 1) × 20 = 80 px from the top.
                dDivHeight = Math.Truncate((this.Height - 1.0) * 100000000 / (bOverLine + bUnderLine)) / 100000000;
                dZeroPositionY = (bOverLine - sbOffset) * dDivHeight;
            }

            if (scaleControl != null) scaleControl.DivHeight = (decimal)dDivHeight;

            // Order matters: the buffer is cleared, the grid goes under the curve, the cursors are
            // drawn last on top, then Render copies the result to the screen.
            InitBuffer();
            DrawDivLine();
            if (this.isVisible)
            {
                DrawPoints();
                DrawMarker();
            }
            DrawT();
            bg.Render();

            if (scaleControl != null)
            {
                scaleControl.DivHeight = (decimal)dDivHeight;
                scaleControl.RefleshScale(0, this.bOverLine);
            }
            if (this.hScaleControl != null)
            {
                this.hScaleControl.DivWidth = (decimal)dDivWidth;
                this.hScaleControl.RefleshScale();
            }

        }
        /// <summary>
        /// Returns a new bitmap of the marker alone, with the same half-pixel shift as DrawMarker.
        /// It returns null for size 0 or less, and the bitmap is left blank for shape None.
        /// </summary>
        public Bitmap GetMarkerImage()
        {
            if (this.MarkerSize <= 0)
            {
                return null;
            }

            Bitmap img = new Bitmap(this.MarkerSize, this.MarkerSize);
            RectangleF rect = new RectangleF(-0.5F, -0.5F, this.MarkerSize, this.MarkerSize);
            using (Graphics g = Graphics.FromImage(img))
            {
                DrawMarkerImage(g, rect, this.MarkerShape, this.brushLine);
            }

            return img;

        }
        /// <summary>
        /// 描画バッファ確保
        /// </summary>
        private void InitBuffer()
        {
            // The previous buffer and Graphics are disposed before new ones are made at the
            // current size, which is how resizes take effect.
            if (bg != null) bg.Dispose();
            if (gTarget != null) gTarget.Dispose();
            gTarget = this.CreateGraphics();
            bg = con.Allocate(gTarget, new Rectangle(new Point(0, 0), new Size(this.Width, this.Height)));
            bg.Graphics.Clear(this.BackColor);
        }
        /*********************************************************************************/
        virtual protected void DrawDivLine()
        {
            // The step grows with each power of ten, so lines fall at 1..9, 10..90, 100..900, 1000
            // and 2000. Exact powers of ten, detected by Log10(i) % 1 == 0, get the solid pen. The
            // loop ends when i reaches 3000.
            int i = 1;
            ushort iInterval = 1;
            while (i <= HZ_MAX)
            {
                Pen p = null;

                if (Math.Log10(i) % 1 == 0)
                {
                    p = penLineBack;

                    iInterval = (ushort)i;
                }
                else
                {
                    p = penDashBack;
                }
                bg.Graphics.DrawLine(p, new PointF((float)(Math.Log10(i) * dDivWidth), 0), new PointF((float)(Math.Log10(i) * dDivWidth), this.Height - 1));

                i += iInterval;

                // Yields the rest of the time slice between lines.
                Thread.Sleep(0);
            }


            // Draws one more line than there are divisions; the line at index bOverLine - sbOffset
            // lies on dZeroPositionY and is drawn solid.
            for (int GridCount = 0; GridCount <= bOverLine + bUnderLine; GridCount++)
            {

                if (GridCount == bOverLine - sbOffset)
                {
                    bg.Graphics.DrawLine(penLineBack, new PointF(0, (float)(GridCount * dDivHeight)), new PointF(this.Width - 1, (float)(GridCount * dDivHeight)));
                }
                else
                {
                    bg.Graphics.DrawLine(penDashBack, new PointF(0, (float)(GridCount * dDivHeight)), new PointF(this.Width - 1, (float)(GridCount * dDivHeight)));
                }

                Thread.Sleep(0);
            }
        }

        /// <summary>
        /// Maps each point to pixels and clips the polyline to the control height. Segments with
        /// both ends above, or both below, are skipped. Where a segment crosses the top (0) or
        /// bottom (Height - 1), the crossing x is interpolated and added. When the curve leaves,
        /// the current run is drawn and a new one starts. Example: from (100, -20) to (110, 30) the
        /// entry point is x = 100 + 10 × 20 / 50 = 104 at y = 0.
        /// </summary>
        protected void DrawPoints()
        {
            double oldY = 0;
            double oldX = -1;

            ArrayList newArr = new ArrayList();

            for (int i = 0; i < arrHzs.Count; i++)
            {
                double newX = Math.Log10((Double)arrHzs[i]) * dDivWidth;
                double newY = dZeroPositionY - (Double)arrDatas[i] * dDivHeight / bRange;
                if (i == 0)
                {
                    if (newY >= 0 && newY < this.Height)
                    {
                        newArr.Add(new PointF((float)newX, (float)newY));
                    }
                    oldX = newX;
                    oldY = newY;
                    Thread.Sleep(0);

                    continue;
                }
                else if ((oldY < 0 && newY < 0) || ((oldY >= this.Height) && (newY >= this.Height)))
                {
                    oldX = newX;
                    oldY = newY;
                    Thread.Sleep(0);
                    continue;
                }

                int YPosition = 0;


                // Edge for the previous point: top if it was above, otherwise bottom; only used
                // when the previous point lay outside.
                if (oldY < 0)
                {
                    YPosition = 0;
                }
                else
                {
                    YPosition = this.Height - 1;
                }
                if ((oldY < 0) || (oldY >= this.Height))
                {
                    newArr.Add(new PointF((float)GetValueBetweenPoint(false, oldX, oldY, newX, newY, YPosition), YPosition));
                }


                if (newY < 0)
                {
                    YPosition = 0;
                }
                else
                {
                    YPosition = this.Height - 1;
                }
                if (newY < 0 || newY >= this.Height)
                {
                    newArr.Add(new PointF((float)GetValueBetweenPoint(false, oldX, oldY, newX, newY, YPosition), YPosition));

                    // The curve left the band, so the run ending at the edge is drawn and the list
                    // restarts empty.
                    ArrayDraw(newArr, true);
                    newArr.Clear();
                }
                else
                {
                    newArr.Add(new PointF((float)newX, (float)newY));
                }


                oldX = newX;
                oldY = newY;

                Thread.Sleep(0);
            }
            // Draws the run still open after the last point.
            ArrayDraw(newArr, true);
        }
        protected void DrawMarker()
        {
            if (!MarkerVisible) return;
            if (MarkerShape == MarkerShapeType.None) return;
            if (MarkerSize <= 0) return;

            // Marker needs a valid index in both lists; otherwise nothing is drawn.
            if (MarkerPos < 0 || arrHzs.Count <= MarkerPos) return;
            if (MarkerPos < 0 || arrDatas.Count <= MarkerPos) return;

            double posX = Math.Log10((Double)arrHzs[MarkerPos]) * dDivWidth;
            double posY = dZeroPositionY - (Double)arrDatas[MarkerPos] * dDivHeight / bRange;

            // A marker whose point lies above or below the band is not drawn at all.
            if (posY < 0 || this.Height <= posY)
            {
                return;
            }

            //移動
            int offsetX = (int)(Math.Round(posX) + 0.1);
            int offsetY = (int)(Math.Round(posY) + 0.1);

            //範囲作成
            RectangleF rect = new RectangleF();
            // Integer division centres the marker: size 7 at pixel 100 gives X = 97, then the
            // half-pixel shift makes it 96.5.
            rect.X = offsetX - this.MarkerSize / 2;
            rect.Y = offsetY - this.MarkerSize / 2;
            rect.Width = this.MarkerSize;
            rect.Height = this.MarkerSize;
            rect.Offset(-0.5F, -0.5F);

            //マーキング描画
            this.DrawMarkerImage(this.bg.Graphics, rect, this.MarkerShape, this.brushLine);

        }
        /// <summary>
        /// Shape None falls through the switch and draws nothing.
        /// </summary>
        protected void DrawMarkerImage(Graphics grp, RectangleF area, MarkerShapeType type, Brush brush)
        {
            switch (type)
            {
                case MarkerShapeType.Circle:
                    grp.FillEllipse(brush, area);
                    break;
                case MarkerShapeType.Square:
                    grp.FillRectangle(brush, area);
                    break;
            }
        }

        /// <summary>
        /// A single point is drawn as a 2×2 ellipse around it. When isLastPClear is false, the last
        /// point of a drawn run is kept so the next run joins it. Callers here always pass true.
        /// </summary>
        protected void ArrayDraw(ArrayList arr, Boolean isLastPClear)
        {
            if (arr.Count < 1) return;

            PointF[] pList = (PointF[])(arr.ToArray(typeof(PointF)));
            if (pList.Length == 1)
            {
                bg.Graphics.DrawEllipse(penLine, new Rectangle(new Point((int)(pList[0].X - 1), (int)(pList[0].Y - 1)), new Size(2, 2)));
                if (isLastPClear)
                {
                    arr.Clear();
                }
                return;
            }

            bg.Graphics.DrawLines(penLine, pList);
            arr.Clear();
            if (!isLastPClear)
            {
                arr.Add(pList[pList.Length - 1]);
            }
        }
        #endregion
        #region 内部処理

        /// <summary>
        /// P1P2の間の点a(xまたはy)からはかったもう一つの軸からの値(yまたはx)を取得
        /// 例：3,5と7,9で11を渡すと、13が返る
        /// </summary>
        /// <param name="isGetY">取りたいのはy？falseならx</param>
        /// <param name="xFrom"></param>
        /// <param name="yFrom"></param>
        /// <param name="xTo"></param>
        /// <param name="yTo"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        private double GetValueBetweenPoint(Boolean isGetY, double xFrom, double yFrom, double xTo, double yTo, double point)
        {
            if (isGetY)
            {
                // DrawPoints calls this only when one end is outside the band and the other is
                // inside or beyond the opposite edge, so the two y values always differ.
                return yFrom + ((yTo - yFrom) * (point - xFrom) / (xTo - xFrom));
            }
            else
            {
                return xFrom + ((xTo - xFrom) * (point - yFrom) / (yTo - yFrom));
            }
        }

        #endregion

        #endregion
        #region 横パラレルカーソル
        public Boolean T1Visible
        {
            get { return isT1Visible; }
            set { isT1Visible = value; DrawGraphic(); }
        }
        public Boolean T2Visible
        {
            get { return isT2Visible; }
            set { isT2Visible = value; DrawGraphic(); }
        }

        public int T1Point
        {
            get { return iT1Point; }
            // Moving a hidden cursor does not redraw; showing it later draws it at the stored
            // index.
            set { iT1Point = value; if (isT1Visible) { DrawGraphic(); } }
        }
        public int T2Point
        {
            get { return iT2Point; }
            set { iT2Point = value; if (isT2Visible) { DrawGraphic(); } }
        }

        public Color T1Color
        {
            get { return clrT1; }
            set { clrT1 = value; if (isT1Visible) { DrawGraphic(); } }
        }
        public Color T2Color
        {
            get { return clrT2; }
            set { clrT2 = value; if (isT2Visible) { DrawGraphic(); } }
        }

        /// <summary>
        /// Null when the index is past the end or the entry is null.
        /// </summary>
        public object T1Hz
        {
            get
            {
                if (iT1Point > (arrHzs.Count - 1))
                {
                    return null;
                }
                if (arrHzs[iT1Point] == null)
                {
                    return null;
                }

                return arrHzs[iT1Point];
            }
        }
        public object T2Hz
        {
            get
            {
                if (iT2Point > (arrHzs.Count - 1))
                {
                    return null;
                }
                if (arrHzs[iT2Point] == null)
                {
                    return null;
                }

                return arrHzs[iT2Point];
            }
        }

        /// <summary>
        /// Returns the raw entry, which may itself be null; only the upper bound is checked.
        /// </summary>
        public object T1Value
        {
            get
            {
                if (iT1Point > (arrDatas.Count - 1))
                {
                    return null;
                }
                return arrDatas[iT1Point];
            }
        }
        public object T2Value
        {
            get
            {
                if (iT2Point > (arrDatas.Count - 1))
                {
                    return null;
                }
                return arrDatas[iT2Point];
            }
        }

        /// <summary>
        /// T2 is drawn before T1, so T1 ends up on top where both share a pixel. A cursor hidden or
        /// outside the width records -1 as its location.
        /// </summary>
        private void DrawT()
        {
            float T2X = this.GetTX(iT2Point);
            if (isT2Visible == true && T2X >= 0 && T2X < this.Width)
            {
                this.fT2Location = T2X;
                this.bg.Graphics.DrawLine(new Pen(this.clrT2), new PointF(T2X, 0), new PointF(T2X, this.Height - 1));
            }
            else
            {
                this.fT2Location = -1;
            }

            float T1X = this.GetTX(iT1Point);
            if (isT1Visible == true && T1X >= 0 && T1X < this.Width)
            {
                this.fT1Location = T1X;
                this.bg.Graphics.DrawLine(new Pen(this.clrT1), new PointF(T1X, 0), new PointF(T1X, this.Height - 1));
            }
            else
            {
                this.fT1Location = -1;
            }
        }
        /// <summary>
        /// An index past the end maps to x = 0, which DrawT accepts, so such a cursor is drawn at
        /// the left edge. Example: 100 Hz with 199.9 px per decade gives x ≈ 399.8.
        /// </summary>
        float GetTX(int point)
        {
            if (point > (arrHzs.Count - 1))
            {
                return 0;
            }
            return (float)(Math.Log10((Double)arrHzs[point]) * dDivWidth);
        }
        #endregion
        #region マウスイベント
        /// <summary>
        /// カーソル移動通知
        /// </summary>
        public event CursorMovedEventHandler CursorMoved
        {
            add { this.h += value; }
            remove { this.h -= value; }
        }

        /// <summary>
        /// Both a press and a drag with a button held report a new cursor index; moves with no
        /// button stop in CauseCursorsMoved.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CauseCursorsMoved(e.Button, e.X, e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            CauseCursorsMoved(e.Button, e.X, e.Y);
        }

        /// <summary>
        /// Left button moves T1 and right moves T2, each only while that cursor is visible. x is
        /// clamped to 0..Width-1 before being turned into a data index.
        /// </summary>
        private void CauseCursorsMoved(MouseButtons btn, int x, int y)
        {
            CursorMovedEventArgs e = new CursorMovedEventArgs();

            if (btn == MouseButtons.Left)
            {
                if (isT1Visible == false)
                {
                    return;
                }
                e.MoveCursor = TVCusors.T1;
            }
            else if (btn == MouseButtons.Right)
            {
                if (isT2Visible == false)
                {
                    return;
                }
                e.MoveCursor = TVCusors.T2;
            }
            else
            {
                return;
            }

            if (x < 0)
            {
                x = 0;
            }
            else if (x >= this.Width)
            {
                x = this.Width - 1;
            }
            //値で通知を返す
            e.NewValue = GetCursorPoint(x);

            this.h(this, e);
        }
        /// <summary>
        /// Inverts the x mapping with hz = 10^(x / dDivWidth). It then finds the first non-null
        /// entry at or above hz and picks it or the previous entry by their linear midpoint in Hz.
        /// It treats the list as ascending. Example: entries 100 and 200 with hz 160 ≥ 150 pick
        /// 200's index, and hz 140 picks 100's. An empty list gives 0; beyond the last entry gives
        /// the last index.
        /// </summary>
        int GetCursorPoint(int x)
        {
            if (arrHzs.Count < 1)
            {
                return 0;
            }
            double hz = Math.Pow(10, x / dDivWidth);
            //見つかった位置と次の値の中心で決める
            for (int i = 0; i < arrHzs.Count; i++)
            {
                if (arrHzs[i] == null)
                {
                    continue;
                }
                if (hz > (Double)arrHzs[i])
                {
                    continue;
                }

                if (i == 0)
                {
                    return i;
                }

                double centerHz = (((Double)arrHzs[i] - (Double)arrHzs[i - 1]) / 2) + (Double)arrHzs[i - 1];
                if (hz >= centerHz)
                {
                    return i;
                }
                else
                {
                    return i - 1;
                }

            }
            return arrHzs.Count - 1;
        }
        #endregion
        #region 各種、イベントオーバーライドと設定メソッドなど


        /// <summary>
        /// The left scale is given the new height before the redraw recomputes the division sizes.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // グラフ左側のスケール描画サイズを更新
            if (this.scaleControl != null)
            {
                this.scaleControl.SetGraphScaleSize(this.Height);
            }

            DrawGraphic();

        }


        /// <summary>
        /// Only copies the existing buffer to the screen; the content is rebuilt only by
        /// DrawGraphic.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (bg != null)
            {
                bg.Render();
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //背景描画処理は一切なし(ちらつき防止)
        }

        /// <summary>
        /// Pushes the current range, offset in gain units, division height and line colour to a
        /// newly attached scale.
        /// </summary>
        public GraphScale ControlScale
        {
            get { return scaleControl; }
            set
            {
                scaleControl = value;
                if (scaleControl != null)
                {
                    // スケール表示を設定する
                    // 中心線の高さはコントロール設計の中心
                    // 幅はWidth = 2(0からの上下)+2(目盛りが1の場合の左右)
                    scaleControl.SetProperty(
                        this.bRange,
                        this.sbOffset * this.bRange,
                        0,
                        this.Height / 2,
                        (decimal)this.dDivHeight,
                        this.clrLine,
                        (byte)2,
                        true);

                }
            }
        }

        /// <summary>
        /// The horizontal scale gets the current pixels per decade now and on every later
        /// DrawGraphic.
        /// </summary>
        public GraphHScaleAnalysis ControlHScale
        {
            get { return this.hScaleControl; }
            set
            {
                this.hScaleControl = value;
                if (this.hScaleControl != null)
                {
                    this.hScaleControl.DivWidth = (decimal)this.dDivWidth;
                }
            }
        }
        #endregion


        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphAnalysys));
            this.SuspendLayout();
            // 
            // GraphAnalysys
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "GraphAnalysys";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
