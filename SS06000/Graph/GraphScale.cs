/*
 * Draws a vertical ruler into an off-screen buffer, with a tick and a value label at each
 * division, and copies the buffer to the screen. Callers set the scale through the properties or
 * SetProperty and then call RefleshScale. The parameterless RefleshScale turns decTopLocation into
 * a pixel start and a line count. RefleshScale(start, count) reallocates the buffer, DrawScale
 * walks down the control calling DrawScaleValue for each label, and OnPaint re-renders the last
 * buffer. Property setters only store values, so nothing changes on screen until RefleshScale
 * runs. A context menu switches the labels between decimal and hex.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
    public partial class GraphScale : UserControl
    {
        private const int StringHeight = 10;

        private Pen penMainLine = new Pen(Color.Black);
        private Pen penSubLine = new Pen(Color.Gray);

        /// <summary>
        /// DIV_MAINWIDTH is the length in pixels of a main tick and also the strip kept free for
        /// ticks to the left of the right edge; DIV_SUBWIDTH is the length of a sub tick inside
        /// that strip.
        /// </summary>
        private int DIV_MAINWIDTH = 10;
        private int DIV_SUBWIDTH = 6;

        /// <summary>
        /// bg holds the image from the last refresh, and OnPaint copies it again; it is replaced on
        /// every refresh.
        /// </summary>
        BufferedGraphics bg = null;
        BufferedGraphicsContext con = null;
        private Graphics gTarget = null;

        //フォントの文字高さの半分
        private decimal stringOffset = 0;

        /// <summary>
        /// decRange is the value step between neighbouring divisions, and decOffset is subtracted
        /// from every label.
        /// </summary>
        private decimal decRange = 1;
        private decimal decOffset = 0;
        private int iTopMergin = 0;

        private decimal decTopLocation = 0;
        private decimal decDivHeight = 0;

        /// <summary>
        /// bLen is compared with EditValue.DataLength values to pick the integer width used for hex
        /// labels.
        /// </summary>
        private byte bDecimalPlace = 0;
        private bool isLineDraw = true;
        private byte bLen = 0;
        private bool isSign = false;

        private Color clrScale = Color.Empty;

        /// <summary>
        /// isHex is the current label mode and is flipped by the menu; isHexFormat only decides
        /// whether the menu is attached, so turning it off leaves isHex as it was.
        /// </summary>
        private bool isHex = false;
        private bool isHexFormat = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GraphScale()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            //Bufferedのコンテキストを取得
            con = BufferedGraphicsManager.Current;

            // This call makes InitBuffer create bg, which the next line needs in order to measure
            // the font. With decDivHeight still 0, only the background is cleared. It relies on
            // the control already having a non-zero size.
            RefleshScale(0, 0);
            // Half the height of "0", rounded up, is used to lift each label so it is centred on
            // its tick and to keep room below the last tick; a height of 12.5 gives 6.25, which
            // becomes 7.
            stringOffset = Math.Ceiling((decimal)((float)bg.Graphics.MeasureString("0", Font).Height) / 2);

            InitializeComponent();

            // cMenuDecimalHex exists only after InitializeComponent, so the menu is attached here
            // rather than earlier.
            if (isHexFormat)
            {
                ContextMenuStrip = cMenuDecimalHex;
            }
            else
            {
                ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Resets the value settings and centres the top location in the drawable height, truncated
        /// to a whole pixel; Height 201, no margin and stringOffset 7 give (200 - 7) / 2 = 96.5,
        /// which becomes 96. DivHeight, DecimalPlace and the colour are kept, and nothing is
        /// redrawn.
        /// </summary>
        public void BufferClear()
        {
            decRange = 1;
            decOffset = 0;
            bLen = 0;
            isSign = false;
            decTopLocation = (int)(((decimal)(Height - 1 - iTopMergin) - stringOffset) / 2);
        }

        /// <summary>
        /// 上余白値
        /// </summary>
        public int TopMergin
        {
            get
            {
                return iTopMergin;
            }
            set
            {
                iTopMergin = value;
            }
        }

        /// <summary>
        /// 目盛間の値
        /// </summary>
        public decimal Range
        {
            get
            {
                return decRange;
            }
            // As with the other setters here, this only stores the value; call RefleshScale to see
            // it.
            set
            {
                if (decRange == value) return;
                decRange = value;
            }
        }

        /// <summary>
        /// オフセット値
        /// </summary>
        public decimal Offset
        {
            get
            {
                return decOffset;
            }
            set
            {
                if (decOffset == value) return;
                decOffset = value;
            }
        }

        /// <summary>
        /// 目盛表示上端位置
        /// </summary>
        public decimal TopLocation
        {
            // TopLocation is the pixel position, below the top margin, of line count 0, where the
            // label reads -Offset; lines above it count up and lines below it count down.
            get
            {
                return decTopLocation;
            }
            set
            {
                if (decTopLocation == value) return;
                decTopLocation = value;
            }
        }

        public bool IsLineDraw
        {
            get
            {
                return isLineDraw;
            }
            set
            {
                isLineDraw = value;
            }
        }

        /// <summary>
        /// 目盛表示間隔
        /// </summary>
        public decimal DivHeight
        {
            get
            {
                return decDivHeight;
            }
            set
            {
                if (decDivHeight == value) return;
                decDivHeight = value;
            }
        }

        /// <summary>
        /// 小数点位置
        /// </summary>
        public Byte DecimalPlace
        {
            get
            {
                return bDecimalPlace;
            }
            set
            {
                if (bDecimalPlace == value) return;
                bDecimalPlace = value;
            }
        }

        /// <summary>
        /// スケール描画色
        /// </summary>
        public Color ScaleColor
        {
            get
            {
                return clrScale;
            }
            set
            {
                if (clrScale == value) return;
                clrScale = value;
            }
        }

        /// <summary>
        /// データ長
        /// </summary>
        public Byte DataLen
        {
            get
            {
                return bLen;
            }
            set
            {
                bLen = value;
            }
        }

        public Boolean Sign
        {
            get
            {
                return isSign;
            }
            set
            {
                isSign = value;
            }
        }

        /// <summary>
        /// 16進数表示か
        /// </summary>
        public bool IsHexFormat
        {
            get
            {
                return isHexFormat;
            }
            set
            {
                isHexFormat = value;

                if (isHexFormat)
                {
                    ContextMenuStrip = cMenuDecimalHex;
                }
                else
                {
                    ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// The fractional part of decPlace is dropped by the byte cast. This is the one setter that
        /// redraws straight away.
        /// </summary>
        public void SetProperty(Decimal range, Decimal offset, Decimal decPlace, Decimal top, Decimal div, System.Drawing.Color clr, byte len, bool sign)
        {
            decRange = range;
            decOffset = offset;
            bDecimalPlace = (byte)decPlace;
            decTopLocation = top;
            decDivHeight = div;
            clrScale = clr;
            bLen = len;
            isSign = sign;

            //再描画
            RefleshScale();
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void RefleshScale()
        {
            // Without this guard a zero division height would divide by zero on the next line, and
            // a negative one would never end the drawing loop.
            if (decDivHeight <= 0) return;

            // Splits the top location into the offset within the first division and the number of
            // whole divisions above it. With top 95 and div 20, the start is 95 - 4 * 20 = 15 and
            // the count is 4, so lines fall at 15, 35, 55, 75 and 95, the last with count 0.
            RefleshScale(decTopLocation - Math.Truncate(decTopLocation / decDivHeight) * decDivHeight, Math.Truncate(decTopLocation / decDivHeight));
        }

        public void RefleshScale(decimal startpoint, decimal lineCount)
        {
            if (this.Width < 1 || this.Height < 1)
            {
                return;
            }

            //Bufferの初期化
            InitBuffer();

            // The buffer is still rendered, cleared, when there is no division height or no room
            // below the margin for half a label.
            if (decDivHeight > 0 && (decimal)(this.Height - iTopMergin) > stringOffset)
            {
                //目盛りの描画
                DrawScale(startpoint, lineCount);
            }

            //Bufferを描画面へ反映
            bg.Render();
        }

        /// <summary>
        /// 描画Bufferを初期化
        /// </summary>
        private void InitBuffer()
        {
            // The previous buffer and its target Graphics are released on every refresh, and the
            // new buffer matches the current size.
            if (bg != null) bg.Dispose();
            if (gTarget != null) gTarget.Dispose();
            gTarget = CreateGraphics();
            bg = con.Allocate(gTarget, new Rectangle(new Point(0, 0), new Size(Width, Height)));

            //背景色でCLEAR(黒点滅対策)
            bg.Graphics.Clear(this.BackColor);
        }

        /// <summary>
        /// メジャー描画
        /// </summary>
        private void DrawScale(decimal startpoint, decimal lineCount)
        {
            if (isLineDraw)
                bg.Graphics.DrawLine(penMainLine, new Point(Width - 1 - DIV_MAINWIDTH, iTopMergin), new Point(Width - 1 - DIV_MAINWIDTH, (int)((decimal)(Height - 1) - stringOffset)));

            // Drawing stops before the start point reaches the reserved half-label space at the
            // bottom; the positive DivHeight checked by the caller makes each pass move downward.
            while (startpoint < (decimal)(Height - iTopMergin) - stringOffset)
            {
                System.Threading.Thread.Sleep(0);

                //目盛線
                if (isLineDraw)
                {
                    // A tick is a long black main tick when its pixel distance from decTopLocation
                    // is a multiple of 5. Otherwise a short gray sub tick is drawn; with div 2.5
                    // the distances 0, 2.5 and 5 give main, sub and main.
                    if ((decTopLocation - startpoint) % 5 == 0)
                    {
                        //メイン
                        bg.Graphics.DrawLine(penMainLine, new PointF((float)(Width - 1 - DIV_MAINWIDTH), (float)(startpoint + iTopMergin)), new PointF((float)(Width - 1), (float)(startpoint + iTopMergin)));
                    }
                    else
                    {
                        //サブ
                        bg.Graphics.DrawLine(penSubLine, new PointF((float)(Width - 1 - DIV_MAINWIDTH), (float)(startpoint + iTopMergin)), new PointF((float)(Width - 1 - DIV_MAINWIDTH + DIV_SUBWIDTH), (float)(startpoint + iTopMergin)));
                    }
                }

                //目盛値
                Decimal decvalue = lineCount * decRange - decOffset;

                // Rounds to DecimalPlace digits with halves going away from zero, so with 2 places
                // 1.005 becomes 1.01.
                decvalue = Math.Round(decvalue, bDecimalPlace, MidpointRounding.AwayFromZero);

                DrawScaleValue(startpoint, decvalue);

                lineCount--;
                startpoint += decDivHeight;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void DrawScaleValue(decimal startpoint, decimal decvalue)
        {
            String strValue = string.Empty;

            try
            {
                // In hex mode the value is rounded to an integer and cast to the width and
                // signedness set by DataLen and Sign, so a signed byte of -1 prints as FF. The Bit
                // length leaves the label empty.
                if (isHex)
                {
                    decvalue = ExtraRound(decvalue);

                    switch (bLen)
                    {
                        case (byte)EditValue.DataLength.Bit:
                            break;
                        case (byte)EditValue.DataLength.Byte:
                            if (isSign)
                            {
                                strValue = ((sbyte)decvalue).ToString("X");
                            }
                            else
                            {
                                strValue = ((byte)decvalue).ToString("X");
                            }
                            break;
                        case (byte)EditValue.DataLength.Word:
                            if (isSign)
                            {
                                strValue = ((short)decvalue).ToString("X");
                            }
                            else
                            {
                                strValue = ((ushort)decvalue).ToString("X");
                            }
                            break;
                        case (byte)EditValue.DataLength.DWord:
                            if (isSign)
                            {
                                strValue = ((int)decvalue).ToString("X");
                            }
                            else
                            {
                                strValue = ((uint)decvalue).ToString("X");
                            }
                            break;
                        case (byte)EditValue.DataLength.QWord:
                            if (isSign)
                            {
                                strValue = ((Int64)decvalue).ToString("X");
                            }
                            else
                            {
                                strValue = ((UInt64)decvalue).ToString("X");
                            }
                            break;
                    }
                }
                else
                {
                    // Decimal mode prints the rounded value with the current culture, keeping the
                    // digits the rounding left.
                    strValue = decvalue.ToString();
                }
            }
            catch { }

            // If a cast overflows, for example a negative value in an unsigned width, the
            // exception is swallowed and an empty label is measured and drawn.
            SizeF sz = bg.Graphics.MeasureString(strValue, Font);
            // Labels are right-aligned against the tick strip, or against the edge when no lines
            // are drawn, and clamped to x = 0 when too wide.
            float x = Width - 1 - sz.Width;

            if (isLineDraw) x -= DIV_MAINWIDTH;
            if (x < 0) x = 0;

            // The label is raised by half its height so its middle lines up with the tick at
            // startpoint plus the top margin.
            PointF pt = new PointF(x, (float)((decimal)iTopMergin - stringOffset + startpoint));
            bg.Graphics.DrawString(strValue, Font, new SolidBrush(clrScale), pt);
        }

        /// <summary>
        /// Positive values round half away from zero, so 2.5 becomes 3. Negative values have 0.1
        /// added first: -2.5 becomes -2.4 and then -2, while -2.6 becomes -2.5 and then -3.
        /// </summary>
        private decimal ExtraRound(decimal dec)
        {
            if (dec >= 0)
            {
                return Math.Round(dec, MidpointRounding.AwayFromZero);
            }
            else
            {
                return Math.Round(dec + new decimal(1, 0, 0, false, 1), MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Only the item that switches to the other mode is shown.
        /// </summary>
        private void cMnu_Opening(object sender, CancelEventArgs e)
        {
            if (isHex)
            {
                cmnuItemDecimal.Visible = true;
                cmnuItemHex.Visible = false;
            }
            else
            {
                cmnuItemDecimal.Visible = false;
                cmnuItemHex.Visible = true;
            }
        }

        /// <summary>
        /// Both menu items share this handler, which flips the mode and redraws with the stored
        /// settings.
        /// </summary>
        private void cmnuDecimalHex(object sender, EventArgs e)
        {
            isHex = !isHex;

            RefleshScale();
        }

        /// <summary>
        /// 配列から線を描画
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="pen"></param>
        private void ArrayDraw(ArrayList arr, Pen pen)
        {
            //配列が有効か
            if (arr.Count < 1 || ((PointF)arr[0]).X < 0) return;

            //配列を変換して線を描画
            PointF[] pt = (PointF[])arr.ToArray(typeof(PointF));
            if (pt.Length == 1)
                bg.Graphics.DrawEllipse(pen, new Rectangle(new Point((int)(pt[0].X - 1), (int)(pt[0].Y - 1)), new Size(2, 2)));
            else
                bg.Graphics.DrawLines(pen, pt);
        }

        /// <summary>
        /// 高さを指定
        /// </summary>
        /// <param name="h"></param>
        public void SetGraphScaleSize(Int32 h)
        {
            // The height is the requested drawing height plus the top margin plus half a label,
            // truncated; h 200, margin 10 and stringOffset 7 give 217.
            this.Height = (int)((decimal)(h + iTopMergin) + stringOffset);
        }

        #region override

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Only the buffer from the last RefleshScale is copied, at the size it had then; a
            // resize shows nothing new until RefleshScale runs again.
            if (bg != null)
                bg.Render(e.Graphics);
        }

        #endregion
    }
}
