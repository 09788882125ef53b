/*
 * Draws a horizontal or vertical bar filled with a gradient, and a knob at the current Value that
 * the user can drag with the left mouse button. The Colors setter normalizes the gradient stops,
 * and each paint builds a brush from them inside the client area less Padding. Value is kept as a
 * decimal. getValuePos and getPosValue convert between a value and a pixel coordinate: left to
 * right for a horizontal bar, bottom to top for a vertical one. OnMouseDown, OnMouseMove and
 * OnMouseUp share the knobDragging flag, and they raise BeginDrag, ValueChanged and EndDrag in
 * that order during a drag.
 */
namespace CalvaVik.SetupSystem.SS00020
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00001.Drawing;
    using CalvaVik.SetupSystem.SS00001.Extensions;

    /// <summary>
    /// Designer-visible user control; every property setter calls Invalidate, so any change is
    /// redrawn on the next paint.
    /// </summary>
    [ToolboxItem(true)]
    [Description("グラデーション背景のスライドバーコントロール")]
    [ToolboxBitmap(typeof(UserControl))]
    public class GradientSlideBar
    : UserControl
    {
        #region Members

        /// <summary>
        /// Default values applied by initProperties and compared by the ShouldSerialize methods;
        /// the designer uses these Color and decimal defaults in place of DefaultValue attributes.
        /// </summary>
        private const Direction Default_BarDirection = Direction.Horizontal;
        private const int Default_FrameWidth = 0;
        private const int Default_KnobWidth = 0;
        private const bool Default_KnobFrame = false;
        private const bool Default_KnobGuide = false;
        /// <summary>
        /// Pixels the knob guide triangles extend beyond the knob width; the top or left triangle
        /// also starts this far outside the bar edge.
        /// </summary>
        private const int KnobGuideProtrusion = 2;
        /// <summary>
        /// Extra pixels on each side of the knob's half width that still count as grabbing the knob
        /// in isKnobGripPos.
        /// </summary>
        private const int KnobGripMargin = 2;
        private static readonly Color Default_FrameColor = Color.Empty;
        private static readonly Color Default_KnobColor = Color.Empty;
        private static readonly decimal Default_MaxValue = 100;
        private static readonly decimal Default_MinValue = 0;
        private static readonly decimal Default_Value = 0;

        /// <summary>値変更時イベント</summary>
        public event EventHandler ValueChanged;
        /// <summary>ドラッグ開始時イベント</summary>
        public event EventHandler BeginDrag;

        /// <summary>ドラッグ終了時イベント</summary>
        public event EventHandler EndDrag;

        /// <summary>
        /// Backing fields; none of the setters validate, so MinValue may exceed MaxValue and Value
        /// may lie outside the range, in which case the knob is neither drawn nor grabbable.
        /// </summary>
        private decimal propMaxValue;
        private decimal propMinValue;
        private decimal propValue;
        /// <summary>
        /// Gradient stops, kept null until Colors is set; while null, the bar is filled with
        /// Color.Empty.
        /// </summary>
        private Interpolation[] propGradientColors;
        private Direction propBarDirection;
        private int propFrameWidth;
        private Color propFrameColor;
        private int propKnobWidth;
        private Color propKnobColor;
        private bool propKnobFrame;
        private bool propKnobGuide;
        /// <summary>
        /// True from a left-button press on the knob until the next mouse up; OnMouseMove only
        /// changes Value while this is set.
        /// </summary>
        private bool knobDragging;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        /// <summary>コンストラクタ</summary>
        public GradientSlideBar()
        {
            // Double buffering avoids flicker on the frequent redraws during a drag. ResizeRedraw
            // is needed because the bar and knob geometry depend on the client size.
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            // Runs through the property setters, so each one also invalidates; Value starts equal
            // to its default, so no ValueChanged is raised here.
            this.initProperties();
        }

        #endregion
        #region Public properties

        /// <summary>
        /// グラデーションポイント情報を設定・取得する。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("GradientSlideBar:Display")]
        [Description("グラデーションポイント情報を設定・取得する。")]
        public Interpolation[] Colors
        {
            get { return this.propGradientColors; }
            // The stored array is the sorted, normalized copy. Its elements are the same
            // Interpolation objects that were passed in, so their Position values are changed in
            // place.
            set { this.propGradientColors = correctInterpolationColors(value); this.Invalidate(); }
        }

        /// <summary>
        /// バーの向きを設定・取得する。
        /// </summary>
        [DefaultValue(Default_BarDirection)]
        [Category("GradientSlideBar:Display")]
        [Description("バーの向きを設定・取得する。")]
        public Direction BarDirection
        {
            get { return this.propBarDirection; }
            set { this.propBarDirection = value; this.Invalidate(); }
        }

        /// <summary>
        /// バーのフレーム幅を設定・取得する。
        /// </summary>
        [DefaultValue(Default_FrameWidth)]
        [Category("GradientSlideBar:Display")]
        [Description("バーのフレーム幅を設定・取得する。")]
        public int FrameWidth
        {
            get { return this.propFrameWidth; }
            set { this.propFrameWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// バーのフレーム色を設定・取得する。
        /// </summary>
        [Category("GradientSlideBar:Display")]
        [Description("バーのフレーム色を設定・取得する。")]
        public Color FrameColor
        {
            get { return this.propFrameColor; }
            set { this.propFrameColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 現在設定値ノブの幅を設定・取得する。
        /// </summary>
        [DefaultValue(Default_KnobWidth)]
        [Category("GradientSlideBar:Display")]
        [Description("現在設定値ノブの幅を設定・取得する。")]
        public int KnobWidth
        {
            get { return this.propKnobWidth; }
            set { this.propKnobWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// 現在設定値ノブの色を設定・取得する。
        /// </summary>
        [Category("GradientSlideBar:Display")]
        [Description("現在設定値ノブの色を設定・取得する。")]
        public Color KnobColor
        {
            get { return this.propKnobColor; }
            set { this.propKnobColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 現在設定値ノブに枠を表示するか否かを設定・取得する。
        /// </summary>
        [DefaultValue(Default_KnobFrame)]
        [Category("GradientSlideBar:Display")]
        [Description("現在設定値ノブに枠を表示するか否かを設定・取得する。")]
        public bool KnobFrame
        {
            get { return this.propKnobFrame; }
            set { this.propKnobFrame = value; this.Invalidate(); }
        }

        /// <summary>
        /// 現在設定値ノブの端にガイドを表示するか否かを設定・取得する。
        /// </summary>
        [DefaultValue(Default_KnobGuide)]
        [Category("GradientSlideBar:Display")]
        [Description("現在設定値ノブの端にガイドを表示するか否かを設定・取得する。")]
        public bool KnobGuide
        {
            get { return this.propKnobGuide; }
            set { this.propKnobGuide = value; this.Invalidate(); }
        }

        /// <summary>
        /// バーの最大値を設定・取得する。
        /// </summary>
        [Category("GradientSlideBar:Data")]
        [Description("バーの最大値を設定・取得する。")]
        public decimal MaxValue
        {
            get { return this.propMaxValue; }
            set { this.propMaxValue = value; this.Invalidate(); }
        }

        /// <summary>
        /// バーの最小値を設定・取得する。
        /// </summary>
        [Category("GradientSlideBar:Data")]
        [Description("バーの最小値を設定・取得する。")]
        public decimal MinValue
        {
            get { return this.propMinValue; }
            set { this.propMinValue = value; this.Invalidate(); }
        }

        /// <summary>
        /// 現在値を設定・取得する。
        /// </summary>
        [Category("GradientSlideBar:Data")]
        [Description("現在値を設定・取得する。")]
        public decimal Value
        {
            get { return this.propValue; }
            // ValueChanged fires only on an actual change and after the repaint has been
            // requested; the value is stored without clamping to MinValue and MaxValue.
            set { if (this.propValue != value) { this.propValue = value; this.Invalidate(); this.raiseGeneralEvent(this.ValueChanged); } }
        }

        /// <summary>
        /// ノブのドラッグ中であるか否かを取得する。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("ノブのドラッグ中であるか否かを取得する。")]
        public bool IsDragging { get { return this.knobDragging; } }

        #endregion
        #region Override methods

        /// <summary>
        /// コントロールの余白が変更されたときに発生するイベント。
        /// </summary>
        /// <param name="e">イベントデータを格納している System.EventArgs</param>
        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            // Padding shrinks the bar rectangle in getBarRect, so a padding change must repaint.
            this.Invalidate();
        }

        /// <summary>
        /// コントロールが OnPaint メソッドを継承する場合、このメソッドを呼び出す必要があります。継承する場合にこのメソッドを呼びしてください。
        /// </summary>
        /// <param name="e">描画イベントのデータを格納している、System.Windows.Forms.PaintEventArgs。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The bar is the client area less Padding; if Padding leaves no positive width or
            // height, only the base painting runs.
            Rectangle barRect = this.getBarRect();
            if (0 < barRect.Width && 0 < barRect.Height)
            {
                this.drawGradientBar(e.Graphics, barRect);
                this.drawKnob(e.Graphics, barRect);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 派生クラスでオーバーライドされた場合に MouseMove イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントデータを格納している System.Windows.Forms.MouseEventArgs。</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The grip cursor is shown while dragging even if the pointer has left the knob;
            // otherwise it is shown only when the control is enabled and the pointer is over the
            // knob's grip range.
            bool isKnobCursor = this.knobDragging;
            if (this.knobDragging)
            {   // ドラッグ中
                Rectangle barRect = this.getBarRect();
                // Only the coordinate along the bar matters: X for Horizontal, Y for any other
                // direction.
                int pos = (this.BarDirection == Direction.Horizontal) ? e.X : e.Y;
                // getPosValue does not clamp. With MinValue 0, MaxValue 100 and a bar from X 10
                // with width 200, a pointer at X 0 gives -5, so the next branch sets 0.
                decimal mousePos = this.getPosValue(barRect, pos);
                if (mousePos < this.MinValue)
                {
                    this.Value = this.MinValue;
                }
                else if (this.MaxValue < mousePos)
                {
                    this.Value = this.MaxValue;
                }
                else
                {
                    this.Value = mousePos;
                }
            }
            else if (this.Enabled)
            {   // 通常
                isKnobCursor = this.isKnobGripPos(e.Location);
            }
            // VSplit is used on horizontal bars and HSplit on vertical ones.
            this.Cursor = isKnobCursor
                        ? ((this.BarDirection == Direction.Horizontal) ? Cursors.VSplit : Cursors.HSplit)
                        : Cursors.Default;
            base.OnMouseMove(e);
        }

        /// <summary>
        /// MouseDown イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントデータを格納している MouseEventArgs。</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            bool dragBegan = false;
            // Only an enabled control and a left press can start a drag; other presses leave
            // knobDragging unchanged.
            if (this.Enabled && e.Button == MouseButtons.Left)
            {
                dragBegan = this.isKnobGripPos(e.Location);
                this.knobDragging = dragBegan;
            }
            base.OnMouseDown(e);
            // BeginDrag is raised after base.OnMouseDown, so MouseDown handlers run before it.
            if (this.knobDragging) { this.raiseGeneralEvent(this.BeginDrag); }
        }

        /// <summary>
        /// MouseUp イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントデータを格納している MouseEventArgs。</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any button release ends a drag, and EndDrag is raised before the MouseUp handlers
            // run in base.OnMouseUp.
            if (this.knobDragging)
            {   // ドラッグ終了
                this.knobDragging = false;
                this.raiseGeneralEvent(this.EndDrag);
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when it exists and disposal is explicit, then
            // lets the base class release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Initialize methods

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GradientSlideBar";
            this.Size = new System.Drawing.Size(200, 30);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// プロパティを初期化する。
        /// </summary>
        private void initProperties()
        {
            this.BarDirection = Default_BarDirection;
            this.FrameWidth = Default_FrameWidth;
            this.KnobWidth = Default_KnobWidth;
            this.KnobFrame = Default_KnobFrame;
            this.KnobGuide = Default_KnobGuide;
            this.ResetFrameColor();
            this.ResetKnobColor();
            // Setting MaxValue before MinValue and then Value keeps getValuePos returning a
            // position only once both ends are in place.
            this.ResetMaxValue();
            this.ResetMinValue();
            this.ResetValue();
        }

        /// <summary>
        /// Interpolation 値の補正処理
        /// </summary>
        /// <param name="colors">補正する Interpolation 値</param>
        /// <returns>補正後の Interpolation 値</returns>
        private Interpolation[] correctInterpolationColors(Interpolation[] colors)
        {
            // Null, empty and single-stop arrays are stored as given; makeBarBrush treats them as
            // no fill and a solid fill.
            if (colors == null || colors.Length <= 1) { return colors; }
            // OrderBy is stable, so stops with equal Position keep their relative order.
            var buffer = colors.OrderBy(entry => entry.Position).ToArray();
            var min = buffer[0].Position;
            var max = buffer[buffer.Length - 1].Position;
            // Interior stops are rescaled into 0..1 relative to the outermost stops. For positions
            // 0.2, 0.5 and 0.8, the gap is 0.6 and the middle stop becomes (0.5 - 0.2) / 0.6 =
            // 0.5.
            var gap = max - min;
            for (var i = 1; i < buffer.Length - 1; i++)
            {
                var pos = (buffer[i].Position - min) / gap;
                // When every position is equal the gap is 0 and the float division gives NaN or
                // infinity; such stops are placed at 0.
                if (float.IsInfinity(pos) || float.IsNaN(pos)) { pos = 0; }
                buffer[i].Position = pos;
            }
            // The ends are pinned to exactly 0 and 1, as a multi-color ColorBlend needs its
            // positions to start at 0 and end at 1.
            buffer[0].Position = 0;
            buffer[buffer.Length - 1].Position = 1;
            return buffer;
        }

        #endregion
        #region Private Drawing methods

        /// <summary>
        /// グラデーションブラシを作成する。
        /// </summary>
        /// <param name="areaRect">グラデーションブラシ作成範囲</param>
        /// <returns>作成したグラデーションブラシ</returns>
        private Brush makeBarBrush(Rectangle areaRect)
        {
            // Color.Empty has zero alpha, so with no stops nothing visible is painted; one stop
            // gives a plain solid fill.
            if (this.Colors == null || this.Colors.Length < 1)
            {
                return new SolidBrush(Color.Empty);
            }
            else if (this.Colors.Length == 1)
            {
                return new SolidBrush(this.Colors[0].Color);
            }
            LinearGradientBrush barBrush;
            // Horizontal gradients run left to right, so the stops are used in their stored order.
            if (this.BarDirection == Direction.Horizontal)
            {
                var buffer = new System.Drawing.Drawing2D.ColorBlend();
                buffer.Colors = Colors.Select(entry => entry.Color).ToArray();
                buffer.Positions = Colors.Select(entry => entry.Position).ToArray();
                barBrush = new LinearGradientBrush(areaRect, Color.Empty, Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                barBrush.InterpolationColors = buffer;
            }
            else
            {
                // A vertical gradient runs top to bottom, but values grow upward. Each position p
                // is mapped to 1 - p and the order is reversed so positions stay ascending. Stops
                // A at 0 and B at 1 become B at 0 and A at 1, which puts A at the bottom.
                var mirroredColors = this.Colors.Select(entry => new { Position = 1 - entry.Position, Color = entry.Color }).Reverse().ToArray();
                var buffer = new System.Drawing.Drawing2D.ColorBlend();
                buffer.Colors = mirroredColors.Select(entry => entry.Color).ToArray();
                buffer.Positions = mirroredColors.Select(entry => entry.Position).ToArray();
                barBrush = new LinearGradientBrush(areaRect, Color.Empty, Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                barBrush.InterpolationColors = buffer;
            }
            return barBrush;
        }

        /// <summary>
        /// コントロールの背景・バー・外枠を描画する。
        /// </summary>
        /// <param name="canvas">描画オブジェクト</param>
        /// <param name="barRect">バーの範囲</param>
        private void drawGradientBar(Graphics canvas, Rectangle barRect)
        {
            // グラデーション部分
            using (var barBrush = this.makeBarBrush(barRect))
            {
                // The caller owns the brush returned by makeBarBrush, so it is disposed right
                // after the fill.
                canvas.FillRectangle(barBrush, barRect);
            }
            // フレーム部分
            if (0 < this.FrameWidth)
            {
                // The frame is drawn only for a positive FrameWidth, with a pen of that many
                // pixels.
                using (var framePen = new Pen(this.FrameColor, this.FrameWidth))
                {
                    Rectangle frameRect = barRect;
                    // A 1-pixel rectangle outline covers X through X + Width, one pixel beyond the
                    // filled area, so the rectangle is shrunk by one to keep the right and bottom
                    // edges on the bar.
                    if (this.FrameWidth == 1) { frameRect.Width -= 1; frameRect.Height -= 1; }
                    // Inset alignment keeps wider pens inside the rectangle, so the frame covers
                    // the gradient edge instead of spilling into the padding.
                    framePen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                    canvas.DrawRectangle(framePen, frameRect);
                }
            }
        }

        /// <summary>
        /// 現在設定値ノブを描画する
        /// </summary>
        /// <param name="canvas">描画オブジェクト</param>
        /// <param name="barRect">バーの範囲</param>
        private void drawKnob(Graphics canvas, Rectangle barRect)
        {
            // A zero or negative KnobWidth hides the knob, but isKnobGripPos still allows a grab
            // within KnobGripMargin pixels of the value position.
            if (this.KnobWidth <= 0) { return; }

            int valuePos = this.getValuePos(barRect, this.Value);
            // -1 means Value is outside MinValue..MaxValue or the range is empty, so no knob is
            // drawn.
            if (valuePos < 0) { return; }
            // ノブ外枠
            if (this.KnobFrame)
            {
                // The knob frame is a FrameColor rectangle one pixel wider on each side, painted
                // before the knob body so the body covers its middle.
                using (var barBrush = new SolidBrush(this.FrameColor))
                {
                    var barFrameRect = new Rectangle();
                    if (this.BarDirection == Direction.Horizontal)
                    {
                        // Integer division centers the knob on valuePos. For valuePos 100 and
                        // KnobWidth 5, the body spans X 98 to 102 and the frame spans 97 to 103.
                        barFrameRect.X = valuePos - this.KnobWidth / 2 - 1;
                        barFrameRect.Y = barRect.Top;
                        barFrameRect.Width = this.KnobWidth + 2;
                        barFrameRect.Height = barRect.Height;
                    }
                    else
                    {
                        barFrameRect.X = barRect.Left;
                        barFrameRect.Y = valuePos - this.KnobWidth / 2 - 1;
                        barFrameRect.Width = barRect.Width;
                        barFrameRect.Height = this.KnobWidth + 2;
                    }
                    canvas.FillRectangle(barBrush, barFrameRect);
                }
            }

            // ノブ本体
            using (var barBrush = new SolidBrush(this.KnobColor))
            {
                var barValueRect = new Rectangle();
                if (this.BarDirection == Direction.Horizontal)
                {
                    // Same centering as the frame but without its one-pixel border; the body
                    // always spans the full bar thickness.
                    barValueRect.X = valuePos - this.KnobWidth / 2;
                    barValueRect.Y = barRect.Top;
                    barValueRect.Width = this.KnobWidth;
                    barValueRect.Height = barRect.Height;
                }
                else
                {
                    barValueRect.X = barRect.Left;
                    barValueRect.Y = valuePos - this.KnobWidth / 2;
                    barValueRect.Width = barRect.Width;
                    barValueRect.Height = this.KnobWidth;
                }
                canvas.FillRectangle(barBrush, barValueRect);

                // The guide triangles use the knob brush, and the antialiasing they need is set
                // inside the GraphicsStateSection block.
                if (this.KnobGuide)
                {
                    using (new GraphicsStateSection(canvas))
                    {
                        canvas.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        // halfWidth is both the half base and the height of each triangle. For
                        // KnobWidth 4 it is 6, so each rectangle is 13 by 7 pixels centered on
                        // valuePos.
                        var halfWidth = KnobGuideProtrusion + this.KnobWidth;
                        var rightBottom = new Point(barRect.Right, barRect.Bottom);
                        // Matches the one-pixel frame shrink in drawGradientBar, so the far-edge
                        // triangle lines up with that frame.
                        if (this.FrameWidth == 1) { rightBottom.X -= 1; rightBottom.Y -= 1; }
                        if (this.BarDirection == Direction.Horizontal)
                        {   // ノブのガイドを描画する(横向きバー時)
                            // The top triangle starts KnobGuideProtrusion pixels above the bar and
                            // points down; the bottom one starts KnobWidth pixels above the bottom
                            // edge and points up.
                            var topDownTriangleRect = new Rectangle(valuePos - halfWidth, barRect.Top - KnobGuideProtrusion, halfWidth * 2 + 1, halfWidth + 1);
                            var bottomUpTriangleRect = new Rectangle(valuePos - halfWidth, rightBottom.Y - this.KnobWidth, halfWidth * 2 + 1, halfWidth + 1);
                            canvas.FillTriangle(barBrush, topDownTriangleRect, GraphicsExtension.TipDir.Down);
                            canvas.FillTriangle(barBrush, bottomUpTriangleRect, GraphicsExtension.TipDir.Up);
                        }
                        else
                        {   // ノブのガイドを描画する(縦向きバー時)
                            // Vertical counterpart: the left triangle starts KnobGuideProtrusion
                            // pixels left of the bar and points right, and the right one starts
                            // KnobWidth pixels inside the right edge and points left.
                            var leftRightTriangleRect = new Rectangle(barRect.Left - KnobGuideProtrusion, valuePos - halfWidth, halfWidth + 1, halfWidth * 2 + 1);
                            var rightLeftTriangleRect = new Rectangle(rightBottom.X - this.KnobWidth, valuePos - halfWidth, halfWidth + 1, halfWidth * 2 + 1);
                            canvas.FillTriangle(barBrush, leftRightTriangleRect, GraphicsExtension.TipDir.Right);
                            canvas.FillTriangle(barBrush, rightLeftTriangleRect, GraphicsExtension.TipDir.Left);
                        }
                    }
                }
            }
        }

        #endregion
        #region Private Calcration methods

        /// <summary>
        /// バー要素の矩形を取得する
        /// </summary>
        /// <returns>バー要素の矩形</returns>
        private Rectangle getBarRect()
        {
            // The width and height can become zero or negative when Padding exceeds the client
            // size; callers check for this or rely on Contains failing.
            var barRect = this.ClientRectangle;
            barRect.X += this.Padding.Left;
            barRect.Y += this.Padding.Top;
            barRect.Width -= this.Padding.Horizontal;
            barRect.Height -= this.Padding.Vertical;
            return barRect;
        }

        /// <summary>
        /// バー上の設定値の位置を取得する
        /// </summary>
        /// <param name="barRect">バーの矩形</param>
        /// <param name="value">設定値</param>
        /// <returns>バー上の設定値の位置</returns>
        private int getValuePos(Rectangle barRect, decimal value)
        {
            // Returns -1 as a no-position marker. Real results are never negative because Padding
            // keeps the bar at or after the client origin.
            if (value < this.MinValue || this.MaxValue < value) { return -1; }
            var valueRange = this.MaxValue - this.MinValue;
            // A MaxValue equal to or below MinValue gives no position rather than a division by
            // zero.
            if (valueRange <= 0) { return -1; }
            var valueRate = (value - this.MinValue) / valueRange;
            // Horizontal grows from the left edge and vertical from the bottom edge. With MinValue
            // 0, MaxValue 100 and Value 25, a bar at Left 10 with width 200 gives 60, and a bar
            // with Bottom 100 and height 100 gives 75.
            var posVal = (this.BarDirection == Direction.Horizontal)
                        ? barRect.Left + barRect.Width * valueRate
                        : barRect.Bottom - barRect.Height * valueRate;
            // Math.Round on a decimal rounds midpoints to the even integer by default.
            return (int)Math.Round(posVal);
        }

        /// <summary>
        /// バー上の位置から設定値に変換する
        /// </summary>
        /// <param name="barRect">バーの矩形</param>
        /// <param name="pos">バー上の位置</param>
        /// <returns>設定値</returns>
        private decimal getPosValue(Rectangle barRect, int pos)
        {
            // Inverse of getValuePos without range checks, so results below MinValue or above
            // MaxValue are possible and OnMouseMove clamps them.
            var valueRange = this.MaxValue - this.MinValue;
            var barRange = (this.BarDirection == Direction.Horizontal) ? barRect.Width : barRect.Height;
            var valuePos = (this.BarDirection == Direction.Horizontal) ? pos - barRect.Left : barRect.Bottom - pos;
            // A zero bar length would make this decimal division throw. Dragging only starts after
            // isKnobGripPos finds the point inside a non-empty bar.
            var valueRate = (decimal)valuePos / (decimal)barRange;
            // For a vertical bar with Bottom 100 and Height 100, pointer Y 75 gives valuePos 25,
            // rate 0.25, and with range 0..100 a value of 25.
            return this.MinValue + (valueRange * valueRate);
        }

        /// <summary>
        /// 指定した座標が現在設定値ノブのつかめる範囲にあるか否か
        /// </summary>
        /// <param name="location">指定座標</param>
        /// <returns>ノブのつかめる範囲にある場合、true。</returns>
        private bool isKnobGripPos(Point location)
        {
            bool retVal = false;

            var barRect = this.getBarRect();
            // Points in the padding or outside the bar never grab the knob.
            if (barRect.Contains(location))
            {
                var valuePos = this.getValuePos(barRect, this.Value);
                // There is no grip when getValuePos finds no knob position.
                if (0 <= valuePos)
                {
                    var mousePos = (this.BarDirection == Direction.Horizontal) ? location.X : location.Y;
                    var distance = Math.Abs(mousePos - valuePos);
                    // Accepts half the knob width plus the margin on each side. For KnobWidth 6
                    // this is 3 + 2 = 5, so pointer positions 95 to 105 grab a knob at 100.
                    var gripRange = propKnobWidth / 2 + KnobGripMargin;
                    if (distance <= gripRange)
                    {
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// 共通処理 : イベントハンドラを呼び出す
        /// </summary>
        /// <param name="handler">呼び出すハンドラ</param>
        private void raiseGeneralEvent(EventHandler handler)
        {
            // Every event from this control is sent with this control as sender and a new, empty
            // EventArgs.
            if (handler != null) { handler(this, new EventArgs()); }
        }

        #endregion
        #region Serialize condition methods

        #region FrameColor

        /// <summary>
        /// フレーム色をシリアライズするか否かを判定する
        /// </summary>
        /// <returns>フレーム色をシリアライズする場合 true。</returns>
        private bool ShouldSerializeFrameColor()
        {
            // The designer finds these ShouldSerialize and Reset methods by name; a property is
            // written to designer code only when it differs from its Default_ constant.
            return this.FrameColor != Default_FrameColor;
        }

        /// <summary>
        /// フレーム色を初期化する
        /// </summary>
        private void ResetFrameColor()
        {
            this.FrameColor = Default_FrameColor;
        }

        #endregion
        #region KnobColor

        /// <summary>
        /// ノブ色をシリアライズするか否かを判定する
        /// </summary>
        /// <returns>ノブ色をシリアライズする場合 true。</returns>
        private bool ShouldSerializeKnobColor()
        {
            return this.KnobColor != Default_KnobColor;
        }

        /// <summary>
        /// ノブ色を初期化する
        /// </summary>
        private void ResetKnobColor()
        {
            this.KnobColor = Default_KnobColor;
        }

        #endregion
        #region MaxValue

        /// <summary>
        /// 最大値をシリアライズするか否かを判定する
        /// </summary>
        /// <returns>最大値をシリアライズする場合 true。</returns>
        private bool ShouldSerializeMaxValue()
        {
            // The decimal defaults have no DefaultValue attribute, so these checks decide whether
            // the designer writes the value.
            return this.MaxValue != Default_MaxValue;
        }

        /// <summary>
        /// 最大値を初期化する
        /// </summary>
        private void ResetMaxValue()
        {
            this.MaxValue = Default_MaxValue;
        }

        #endregion
        #region MinValue

        /// <summary>
        /// 最小値をシリアライズするか否かを判定する
        /// </summary>
        /// <returns>最小値をシリアライズする場合 true。</returns>
        private bool ShouldSerializeMinValue()
        {
            return this.MinValue != Default_MinValue;
        }

        /// <summary>
        /// 最小値を初期化する
        /// </summary>
        private void ResetMinValue()
        {
            this.MinValue = Default_MinValue;
        }

        #endregion
        #region Value

        /// <summary>
        /// 設定値をシリアライズするか否かを判定する
        /// </summary>
        /// <returns>設定値をシリアライズする場合 true。</returns>
        private bool ShouldSerializeValue()
        {
            return this.Value != Default_Value;
        }

        /// <summary>
        /// 設定値を初期化する
        /// </summary>
        private void ResetValue()
        {
            // Goes through the Value setter, so ValueChanged fires if the current value was not
            // already the default.
            this.Value = Default_Value;
        }

        #endregion
        #region Interpolation 

        /// <summary>
        /// 補間値情報
        /// </summary>
        public class Interpolation
        {
            /// <summary>
            /// Defaults for one gradient stop. Position relies on DefaultValue, while Color uses
            /// the ShouldSerialize and Reset pair below.
            /// </summary>
            private static readonly Color Default_Color = Color.Empty;
            /// <summary>
            /// Positions may be set to any float; the Colors setter of the owning bar rescales them
            /// into 0..1.
            /// </summary>
            private const float Default_Position = 0f;

            /// <summary>
            /// 色を設定・取得する。
            /// </summary>
            [Category("Data")]
            [Description("グラデーションポイントの色を設定・取得する。")]
            public Color Color
            {
                get;
                set;
            }

            /// <summary>
            /// 位置を設定・取得する。
            /// </summary>
            [DefaultValue(Default_Position)]
            [Category("Data")]
            [Description("グラデーションポイントの位置を設定・取得する。")]
            public float Position
            {
                get;
                set;
            }

            /// <summary>
            /// Colorをシリアライズするか否かを判定する
            /// </summary>
            /// <returns>Colorをシリアライズする場合 true。</returns>
            private bool ShouldSerializeColor()
            {
                // A stop whose Color is Color.Empty is left out of designer serialization.
                return this.Color != Default_Color;
            }

            /// <summary>
            /// Colorを初期化する
            /// </summary>
            private void ResetColor()
            {
                this.Color = Default_Color;
            }
        }

        #endregion
        #endregion
        #region Definition of local enumeration

        /// <summary>
        /// Layout branches compare only against Horizontal, so Vertial and any other value are
        /// treated as a vertical bar.
        /// </summary>
        public enum Direction
        {
            /// <summary>横</summary>
            Horizontal,
            /// <summary>縦</summary>
            Vertial,
        }

        #endregion
    }
}
