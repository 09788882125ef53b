/*
 * Draws a panel whose visible area is a rounded rectangle set in by FramePadding, with an optional
 * dashed or solid outline and a title string laid over the top edge. Every designer-visible
 * setting lives in one PropertySettings instance. Each setter stores a changed value and
 * invalidates, and FrameStyle, FramePadding and RoundSize also rebuild the shape. resetFormRegion
 * turns ClientRectangle, FramePadding and RoundSize into framePath and sets Region from it, so
 * anything outside the shape is clipped. It runs from the constructor and on every resize. OnPaint
 * calls drawFrame, which draws the title, cuts it out of the clip and then strokes the path,
 * before base painting runs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 枠付きパネルクラスを提供します。
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    [ToolboxItem(true)]
    [Description("枠付きパネルクラス")]
    public partial class FrameRegionPanel : Panel
    {
        /// <summary>
        /// 枠のスタイルを表す列挙型です。
        /// </summary>
        public enum FrameStyleType : int
        {
            /// <summary>
            /// Every member except None maps one to one onto a DashStyle in convertFrameStyle. None
            /// suppresses the outline in drawFrame, but the rounded Region is still applied.
            /// </summary>
            None = 0,
            Solid = 1,
            Dot = 2,
            Dash = 3,
            DashDot = 4,
            DashDotDot = 5,
        }

        /// <summary>
        /// タイトルインナーマージンの固定値を表す定数。
        /// </summary>
        private const int Fixed_TitleInnerMargin = 2;

        /// <summary>
        /// タイトルインナーパディングの固定値を表す定数。
        /// </summary>
        private const int Fixed_TitleInnerPadding = 1;

        /// <summary>
        /// タイトル文字列プロパティの既定値を表す定数。
        /// </summary>
        private const string Default_TitleText = null;

        /// <summary>
        /// タイトルフォントプロパティの既定値を保持する readonly フィールド。
        /// コンストラクタで初期化前にデフォルト値を参照できないため（ReSharper Warning）。
        /// </summary>
        private readonly Font Default_TitleFont;

        /// <summary>
        /// タイトルテキスト色プロパティの既定値を表す定数。
        /// </summary>
        private readonly Color Default_TitleColor = Color.Empty;

        /// <summary>
        /// タイトルパディングプロパティの既定値を表す定数。
        /// </summary>
        private const int Default_TitlePadding = 5;

        /// <summary>
        /// タイトルテキスト配置プロパティの既定値を表す定数。
        /// </summary>
        private const ContentAlignment Default_TitleAlign = ContentAlignment.MiddleLeft;

        /// <summary>
        /// 枠スタイルプロパティの既定値を表す定数。
        /// </summary>
        private const FrameStyleType Default_FrameStyle = FrameStyleType.None;

        /// <summary>
        /// 枠幅プロパティの既定値を表す定数。
        /// </summary>
        private const int Default_FrameWidth = 1;

        /// <summary>
        /// 枠直線結合方法プロパティの既定値を表す定数。
        /// </summary>
        private const LineJoin Default_FrameLineJoin = LineJoin.Miter;

        /// <summary>
        /// 枠マイター限度プロパティの既定値を表す定数。
        /// </summary>
        private const float Default_FrameMiterLimit = 10.0f;

        /// <summary>
        /// 枠色プロパティの既定値を保持する readonly フィールド。
        /// コンストラクタで初期化前にデフォルト値を参照できないため（ReSharper Warning）。
        /// </summary>
        private readonly Color Default_FrameColor = Color.Black;

        /// <summary>
        /// 枠パディングプロパティの既定値を保持する readonly フィールド。
        /// コンストラクタで初期化前にデフォルト値を参照できないため（ReSharper Warning）。
        /// </summary>
        private readonly Padding Default_FramePadding = new Padding(0);

        /// <summary>
        /// 角丸サイズプロパティの既定値を保持する readonly フィールド。
        /// コンストラクタで初期化前にデフォルト値を参照できないため（ReSharper Warning）。
        /// </summary>
        private readonly Size Default_RoundSize = Size.Empty;

        /// <summary>
        /// プロパティを保持するオブジェクトを取得・設定します。
        /// </summary>
        private PropertySettings propSettings = new PropertySettings();

        /// <summary>
        /// 枠領域を保持するGraphicsPathオブジェクトを取得・設定します。
        /// </summary>
        private GraphicsPath framePath;

        /// <summary>
        /// FrameRegionPanel クラスの新しいインスタンスを初期化します。
        /// </summary>
        public FrameRegionPanel()
        {
            // Order matters: initializeControls calls resetFormRegion, which reads FramePadding
            // and RoundSize, so the defaults have to be loaded into propSettings first.
            initializeProperties();

            initializeControls();
        }
        #region PublicMethod

        /// <summary>
        /// タイトル文字列を設定・取得します。
        /// </summary>
        [DefaultValue(Default_TitleText)]
        [Category("FrameRegionPanel:Title")]
        [Description("タイトル文字列を設定・取得する。")]
        [Localizable(true)]
        public string TitleText
        {
            // A null string and an empty string both mean no title, because drawTitle returns
            // early for either.
            get { return propSettings.TitleText; }
            set
            {
                //値の変更チェック
                if (propSettings.TitleText != value)
                {
                    //値の保持
                    propSettings.TitleText = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// タイトルフォントを設定・取得します。
        /// </summary>
        [Category("FrameRegionPanel:Title")]
        [Description("タイトルフォントを設定・取得する。")]
        [Localizable(true)]
        public Font TitleFont
        {
            // Default_TitleFont is a readonly field with no initializer, so it holds null. Until a
            // font is set explicitly, the getter returns the control's Font and the title follows
            // Font changes.
            get { return propSettings.TitleFont ?? this.Font; }
            set
            {
                //値の変更チェック
                if (propSettings.TitleFont != value)
                {
                    //値の保持
                    propSettings.TitleFont = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// タイトルテキスト色を設定・取得します。
        /// </summary>
        [Category("FrameRegionPanel:Title")]
        [Description("タイトルテキスト色を設定・取得する。")]
        public Color TitleColor
        {
            get
            {
                // Color.Empty in the store means follow ForeColor. The getter substitutes
                // ForeColor so drawTitle gets a usable colour, while ShouldSerializeTitleColor
                // looks at the raw stored value.
                return propSettings.TitleColor.IsEmpty ? this.ForeColor : propSettings.TitleColor;
            }
            set
            {
                //値の変更チェック
                if (propSettings.TitleColor != value)
                {
                    //値の保持
                    propSettings.TitleColor = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// タイトルテキストの水平方向パディングを設定・取得します。
        /// </summary>
        [DefaultValue(Default_TitlePadding)]
        [Category("FrameRegionPanel:Title")]
        [Description("タイトルテキストの水平方向パディングを設定・取得する。")]
        public int TitlePadding
        {
            // drawTitle adds this to the title inset on both the left and the right. There is no
            // range check, so a negative value widens the title area.
            get { return propSettings.TitlePadding; }
            set
            {
                //値の変更チェック
                if (propSettings.TitlePadding != value)
                {
                    //値の保持
                    propSettings.TitlePadding = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// タイトルテキストの配置方法を設定・取得します。
        /// </summary>
        [DefaultValue(Default_TitleAlign)]
        [Category("FrameRegionPanel:Title")]
        [Description("タイトルテキストの配置方法を設定・取得する。")]
        public ContentAlignment TitleAlign
        {
            // drawTitle uses the horizontal part to place titleRect inside the title area. The
            // vertical part becomes the StringFormat line alignment.
            get { return propSettings.TitleAlign; }
            set
            {
                //値の変更チェック
                if (propSettings.TitleAlign != value)
                {
                    //値の保持
                    propSettings.TitleAlign = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 枠のスタイルを設定・取得します。
        /// </summary>
        [DefaultValue(Default_FrameStyle)]
        [Category("FrameRegionPanel:Frame")]
        [Description("枠のスタイルを設定・取得する。")]
        public FrameStyleType FrameStyle
        {
            get { return propSettings.FrameStyle; }
            // Besides invalidating, a style change rebuilds framePath and Region through
            // resetFormRegion, as FramePadding and RoundSize do.
            set
            {
                //値の変更チェック
                if (propSettings.FrameStyle != value)
                {
                    //値の保持
                    propSettings.FrameStyle = value;

                    //表示可能領域のリセット
                    this.resetFormRegion();

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 枠の太さを設定・取得します。
        /// </summary>
        [DefaultValue(Default_FrameWidth)]
        [Category("FrameRegionPanel:Frame")]
        [Description("枠の太さを設定・取得する。")]
        public int FrameWidth
        {
            // Only invalidates. The width feeds the pen (doubled in drawFrame), the title inset
            // and the minimum title height, but not framePath, so the Region is not rebuilt.
            get { return propSettings.FrameWidth; }
            set
            {
                //値の変更チェック
                if (propSettings.FrameWidth != value)
                {
                    //値の保持
                    propSettings.FrameWidth = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 枠の直線結合方法を設定・取得します。
        /// </summary>
        [DefaultValue(Default_FrameLineJoin)]
        [Category("FrameRegionPanel:Frame")]
        [Description("枠の直線結合方法を設定・取得する。")]
        public LineJoin FrameLineJoin
        {
            // Copied onto the pen in drawFrame. The miter limit below only takes effect on miter
            // joins.
            get { return propSettings.FrameLineJoin; }
            set
            {
                //値の変更チェック
                if (propSettings.FrameLineJoin != value)
                {
                    //値の保持
                    propSettings.FrameLineJoin = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 枠のマイター隅の接合部の太さの限度を設定・取得します。
        /// </summary>
        [DefaultValue(Default_FrameMiterLimit)]
        [Category("FrameRegionPanel:Frame")]
        [Description("枠のマイター隅の接合部の太さの限度を設定・取得する。")]
        public float FrameMiterLimit
        {
            get { return propSettings.FrameMiterLimit; }
            set
            {
                //値の変更チェック
                if (propSettings.FrameMiterLimit != value)
                {
                    //値の保持
                    propSettings.FrameMiterLimit = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 枠の色を設定・取得します。
        /// </summary>
        [Category("FrameRegionPanel:Frame")]
        [Description("枠の色を設定・取得する。")]
        public Color FrameColor
        {
            // Unlike TitleColor there is no fallback, and the stored colour, Black at first, is
            // used as it is.
            get { return propSettings.FrameColor; }
            set
            {
                //値の変更チェック
                if (propSettings.FrameColor != value)
                {
                    //値の保持
                    propSettings.FrameColor = value;

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 枠のパディングを設定・取得します。
        /// </summary>
        [Category("FrameRegionPanel:Frame")]
        [Description("枠のパディングを設定・取得する。")]
        public Padding FramePadding
        {
            // Shrinks the rectangle used for both framePath and the title area, so the setter
            // rebuilds the Region.
            get { return propSettings.FramePadding; }
            set
            {
                //値の変更チェック
                if (propSettings.FramePadding != value)
                {
                    //値の保持
                    propSettings.FramePadding = value;

                    //表示可能領域のリセット
                    this.resetFormRegion();

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 角の丸みサイズを設定・取得します。
        /// </summary>
        [Category("FrameRegionPanel:Frame")]
        [Description("角の丸みサイズを設定・取得する。")]
        public Size RoundSize
        {
            // Passed to GetRoundRectPath for the corners. Its Width also becomes the title inset
            // in drawTitle when it exceeds FrameWidth.
            get { return propSettings.RoundSize; }
            set
            {
                //値の変更チェック
                if (propSettings.RoundSize != value)
                {
                    //値の保持
                    propSettings.RoundSize = value;

                    //表示可能領域のリセット
                    this.resetFormRegion();

                    //再描画を実行
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// コントロールの周りのボーダーの種類を前景色で設定・取得します。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            // The setter discards values, so through this type base.BorderStyle stays at the None
            // set in initializeControls. The outline comes only from drawFrame.
            set { }
        }

        #endregion

        #region ProtectedMethod

        /// <summary>
        /// Resize イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        protected override void OnResize(EventArgs e)
        {
            //表示可能領域のリセット
            this.resetFormRegion();

            // The shape is rebuilt before base.OnResize raises Resize, so handlers already see the
            // new Region.
            base.OnResize(e);
        }

        /// <summary>
        /// Paint イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントデータを格納している PaintEventArgs。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //枠線の描画
            this.drawFrame(e.Graphics);

            // drawFrame restores the Graphics state it saved, including the clip that drawTitle
            // set, so base painting and Paint handlers are not clipped by the title gap.
            base.OnPaint(e);
        }

        /// <summary>
        /// 使用されているリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージドリソースとアンマネージド リソースの両方を破棄する場合は true。アンマネージド リソースだけを破棄する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // resetFormRegion replaces framePath on every rebuild, so only the current path is
                // left to dispose here.
                if (this.framePath != null)
                {
                    this.framePath.Dispose();
                    this.framePath = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// TitleFont プロパティを永続化する必要があるかどうかを示します。
        /// </summary>
        /// <returns>TitleFont プロパティを永続化する必要がある場合は true。それ以外の場合は false。</returns>
        protected virtual bool ShouldSerializeTitleFont()
        {
            // タイトルフォントプロパティの既定値を取得
            var defaultValue = this.Default_TitleFont;

            // The component model finds ShouldSerializeTitleFont and ResetTitleFont by name. The
            // check uses the stored font, not the getter, so a null store (following Font) is not
            // persisted and only an explicitly set font is.
            return (this.propSettings.TitleFont != defaultValue);
        }

        /// <summary>
        /// TitleFont プロパティをリセットします。
        /// </summary>
        protected virtual void ResetTitleFont()
        {
            // Assigning the null default goes through the setter, so the title follows Font again
            // and the control repaints.
            this.TitleFont = this.Default_TitleFont;
        }

        /// <summary>
        /// TitleColor プロパティを永続化する必要があるかどうかを示します。
        /// </summary>
        /// <returns>TitleColor プロパティを永続化する必要がある場合は true。それ以外の場合は false。</returns>
        protected virtual bool ShouldSerializeTitleColor()
        {
            // Compares the stored value. Empty (following ForeColor) is not persisted, but an
            // explicit colour that happens to equal ForeColor still is.
            return (this.propSettings.TitleColor != this.Default_TitleColor);
        }

        /// <summary>
        /// TitleColor プロパティをリセットします。
        /// </summary>
        protected virtual void ResetTitleColor()
        {
            // Setting Empty through the setter brings back the ForeColor fallback and triggers a
            // repaint.
            this.TitleColor = Default_TitleColor;
        }

        /// <summary>
        /// FrameColor プロパティを永続化する必要があるかどうかを示します。
        /// </summary>
        /// <returns>FrameColor プロパティを永続化する必要がある場合は true。それ以外の場合は false。</returns>
        protected virtual bool ShouldSerializeFrameColor()
        {
            // フレームカラープロパティの既定値を取得
            var defaultValue = this.Default_FrameColor;

            // Persisted whenever the colour differs from Black.
            return (this.FrameColor != defaultValue);
        }

        /// <summary>
        /// FrameColor プロパティをリセットします。
        /// </summary>
        protected virtual void ResetFrameColor()
        {
            this.FrameColor = this.Default_FrameColor;
        }

        /// <summary>
        /// FramePadding プロパティを永続化する必要があるかどうかを示します。
        /// </summary>
        /// <returns>FramePadding プロパティを永続化する必要がある場合は true。それ以外の場合は false。</returns>
        protected virtual bool ShouldSerializeFramePadding()
        {
            // フレームパディングプロパティの既定値を取得
            var defaultValue = this.Default_FramePadding;

            // Padding equality compares all four sides, so any nonzero side makes the value
            // persist.
            return (this.FramePadding != defaultValue);
        }

        /// <summary>
        /// FramePadding プロパティをリセットします。
        /// </summary>
        protected virtual void ResetFramePadding()
        {
            this.FramePadding = this.Default_FramePadding;
        }

        /// <summary>
        /// RoundSize プロパティを永続化する必要があるかどうかを示します。
        /// </summary>
        /// <returns>RoundSize プロパティを永続化する必要がある場合は true。それ以外の場合は false。</returns>
        protected virtual bool ShouldSerializeRoundSize()
        {
            // 丸みサイズプロパティの既定値を取得
            var defaultValue = this.Default_RoundSize;

            // Persisted when either dimension differs from Size.Empty, which is 0 by 0.
            return (this.RoundSize != defaultValue);
        }

        /// <summary>
        /// RoundSize プロパティをリセットします。
        /// </summary>
        protected virtual void ResetRoundSize()
        {
            // Going through the setter also rebuilds framePath and the Region.
            this.RoundSize = this.Default_RoundSize;
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// プロパティを初期化します。
        /// </summary>
        private void initializeProperties()
        {
            // The store is written directly, bypassing the setters, so no Invalidate or
            // resetFormRegion runs before the control is set up.
            this.propSettings.TitleText = Default_TitleText;
            this.propSettings.TitleFont = this.Default_TitleFont;
            this.propSettings.TitleColor = this.Default_TitleColor;
            this.propSettings.TitlePadding = Default_TitlePadding;
            this.propSettings.TitleAlign = Default_TitleAlign;

            this.propSettings.FrameStyle = Default_FrameStyle;
            this.propSettings.FrameWidth = Default_FrameWidth;
            this.propSettings.FrameLineJoin = Default_FrameLineJoin;
            this.propSettings.FrameMiterLimit = Default_FrameMiterLimit;
            this.propSettings.FrameColor = this.Default_FrameColor;
            this.propSettings.FramePadding = this.Default_FramePadding;
            this.propSettings.RoundSize = this.Default_RoundSize;
        }

        /// <summary>
        /// コントロール群を初期化します。
        /// </summary>
        private void initializeControls()
        {
            // ResizeRedraw invalidates the whole client area on resize, so the title and outline,
            // whose positions depend on the size, repaint completely. Double buffering avoids
            // flicker from those full repaints.
            this.DoubleBuffered = true;     //ダブルバッファを有効にする
            this.ResizeRedraw = true;       //リサイズに連動して再描画を有効にする

            // Written through base because the redeclared BorderStyle setter discards values.
            base.BorderStyle = BorderStyle.None;

            // Builds the first shape. Later rebuilds come from OnResize and from the FrameStyle,
            // FramePadding and RoundSize setters.
            this.resetFormRegion();
        }

        /// <summary>
        /// コントロールが表示する領域を再設定します。
        /// </summary>
        private void resetFormRegion()
        {
            // 枠とパディング以内の領域
            Rectangle r = this.ClientRectangle;
            // Example: ClientRectangle 0,0,200,100 with FramePadding Left 5, Top 3, Right 7,
            // Bottom 9 gives X 5, Y 3, Width 200 - 12 = 188 and Height 100 - 12 = 88.
            r.X = r.X + this.FramePadding.Left;
            r.Y = r.Y + this.FramePadding.Top;
            r.Width = r.Width - this.FramePadding.Horizontal;
            r.Height = r.Height - this.FramePadding.Vertical;

            // 既存の枠形状を破棄する
            if (this.framePath != null)
            {
                // The previous path holds GDI+ resources, so it is disposed before being replaced.
                // The Region built next from the new path clips everything the control shows
                // outside the rounded shape.
                this.framePath.Dispose();
                this.framePath = null;
            }

            // 次の枠形状
            this.framePath = GraphicsExtension.GetRoundRectPath((RectangleF)r, this.RoundSize);

            // 次のRegion形状
            this.Region = new Region(this.framePath);

            // 再描画を実行
            this.Invalidate();
        }

        /// <summary>
        /// 枠線を描画します。
        /// </summary>
        /// <param name="graphics">描画対象のGraphicを表すGraphicsオブジェクト。</param>
        private void drawFrame(Graphics graphics)
        {
            //描画する座標系を保存しておく
            GraphicsState gs = null;

            // Save and Restore bracket the method because drawTitle replaces graphics.Clip. The
            // finally block puts the caller's clip back even if drawing throws.
            try
            {
                //座標系を保存
                gs = graphics.Save();

                //タイトルを描画する
                drawTitle(graphics);

                // With style None only the title is drawn. The Region still gives the panel its
                // rounded shape.
                if (this.FrameStyle != FrameStyleType.None)
                {
                    // The pen is twice FrameWidth and centred on the path, which is also the
                    // Region edge. The outer half falls outside the Region and is clipped, so a
                    // line FrameWidth wide shows inside the shape. Example: FrameWidth 3 gives a
                    // 6-pixel pen, of which 3 pixels show.
                    using (var pen = new Pen(this.FrameColor, this.FrameWidth * 2))            //枠色と太さ
                    {
                        //ペン描画設定
                        pen.DashStyle = this.convertFrameStyle(this.FrameStyle);        //枠スタイル
                        pen.Alignment = PenAlignment.Center;
                        pen.LineJoin = this.FrameLineJoin;                              //直線結合方法
                        pen.MiterLimit = this.FrameMiterLimit;                          //マイター隅の接合部の太さの限度

                        //枠線を描画
                        graphics.DrawPath(pen, this.framePath);
                    }
                }
            }
            finally
            {
                //座標系を元の状態に戻す
                if (gs != null)
                {
                    // This also removes the title-gap clip that drawTitle left on graphics.
                    graphics.Restore(gs);
                }
            }
        }

        /// <summary>
        /// タイトルを描画します。
        /// </summary>
        /// <param name="graphics">描画対象のGraphicを表すGraphicsオブジェクト。</param>
        private void drawTitle(Graphics graphics)
        {
            // タイトルが未入力の場合は終了
            if (string.IsNullOrEmpty(this.TitleText)) return;

            // タイトルの横方向余白サイズ（枠線の太さ＋角丸サイズ＋タイトルパディングと文字列の間隔サイズ＋左右１ｐｘのパディングサイズ）
            var roundSize = this.FrameWidth >= this.RoundSize.Width ? this.FrameWidth : this.RoundSize.Width;
            // The inset from each side is the larger of FrameWidth and RoundSize.Width, plus
            // TitlePadding, plus 1. Example: FrameWidth 1, RoundSize.Width 8 and TitlePadding 5
            // give 8 + 5 + 1 = 14.
            var titleWidgh = roundSize + this.TitlePadding + Fixed_TitleInnerPadding;

            // 枠線とパディング以内の領域
            Rectangle r = this.ClientRectangle;
            var frameRect = new RectangleF(r.Location, this.ClientRectangle.Size);
            // Continuing the example: a 200 by 100 client with zero FramePadding gives frameRect X
            // 14, Y 0, Width 200 - 28 = 172 and Height 100. The area starts at the padded top
            // edge, so the text sits over the top border line.
            frameRect.X = frameRect.X + (this.FramePadding.Left + titleWidgh);
            frameRect.Y = frameRect.Y + this.FramePadding.Top;
            frameRect.Width = frameRect.Width - (this.FramePadding.Horizontal + titleWidgh * 2);
            frameRect.Height = frameRect.Height - this.FramePadding.Vertical;


            // タイトル描画領域がなければ終了
            if (frameRect.Width <= 0 || frameRect.Height <= 0) return;

            //タイトルの描画設定
            var titleFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap);
            // The brush and format are created only after both early returns, and the finally
            // block disposes them.
            var titleBrush = new SolidBrush(this.TitleColor);
            try
            {
                //文字列配置（水平方向）
                titleFormat.Alignment = StringAlignment.Near;
                // Near is used only while measuring. The vertical part of TitleAlign is applied
                // once titleRect is fixed.
                titleFormat.LineAlignment = StringAlignment.Near;
                // Because NoWrap is set, text wider than the area is cut to a single line ending
                // in an ellipsis instead of wrapping.
                titleFormat.Trimming = StringTrimming.EllipsisCharacter;

                // タイトル文字列のサイズを計算する
                var titleSize = graphics.MeasureString(this.TitleText, this.TitleFont, frameRect.Size, titleFormat);
                // The +2 adds one pixel on each side. Width is then capped at the area width, and
                // height is raised to at least FrameWidth so the cut-out gap is at least as tall
                // as the visible border. Example: a measured 58 by 15 becomes 60 by 15 in a
                // 172-wide area.
                titleSize.Width += 2;                                       //左右１ｐｘのパディング
                if (frameRect.Width < titleSize.Width)
                    titleSize.Width = frameRect.Width;                      //最大長に制限
                if (titleSize.Height < this.FrameWidth)
                    titleSize.Height = this.FrameWidth;                     //最小長に制限

                // タイトル文字列の表示領域
                var titleRect = new RectangleF(frameRect.Location, titleSize);

                // 文字列配置（水平方向）
                var tsa = this.TitleAlign.ToStringAlign();
                // Near leaves titleRect at the left edge of the area, Center adds half the spare
                // width and Far adds all of it. Example: area X 14, width 172, title width 60:
                // Center gives 14 + 56 = 70 and Far gives 14 + 112 = 126.
                switch (tsa)
                {
                    case StringAlignment.Center:
                        titleRect.X += (frameRect.Width - titleRect.Width) / 2;
                        break;
                    case StringAlignment.Far:
                        titleRect.X += (frameRect.Width - titleRect.Width);
                        break;
                }

                //文字列配置（垂直方向）
                titleFormat.LineAlignment = this.TitleAlign.ToStringLineAlign();

                //タイトル文字列を描画する
                graphics.DrawString(this.TitleText, this.TitleFont, titleBrush, titleRect, titleFormat);

                //クリッピング領域を作成（表示可能なタイトル文字列の領域を枠線の表示領域から除外）
                var clipRect = titleRect;
                // The excluded rectangle moves left by 1 and narrows by 2. With titleRect X 70 and
                // width 60, the gap runs from 69 to 127 instead of 70 to 130.
                clipRect.X -= Fixed_TitleInnerPadding;
                clipRect.Width -= (Fixed_TitleInnerPadding * 2);     //左右１ｐｘのパディング（クリッピングの計算誤差分が右側に残る問題の取り消し）
                // The clip is the frame path minus the title gap. It stays on graphics after this
                // method returns, so the DrawPath in drawFrame skips the title, and drawFrame's
                // Restore removes it.
                var clip = new Region(this.framePath);
                clip.Exclude(clipRect);
                graphics.Clip = clip;
            }
            finally
            {
                if (titleBrush != null) titleBrush.Dispose();
                if (titleFormat != null) titleFormat.Dispose();
            }
        }

        /// <summary>
        /// 枠線のスタイルをDashStyle に変換します。
        /// </summary>
        /// <param name="frameStyleType">枠線のスタイル。</param>
        /// <returns>変換後の破線スタイルを表すDashStyle。</returns>
        private DashStyle convertFrameStyle(FrameStyleType frameStyleType)
        {
            //スタイル変換パターンのため常にデフォルト値はありえない
            DashStyle dashStyle = DashStyle.Solid;

            // None and any undefined value keep Solid. drawFrame calls this only when the style is
            // not None.
            switch (frameStyleType)
            {
                case FrameStyleType.Solid:
                    dashStyle = DashStyle.Solid;
                    break;
                case FrameStyleType.Dot:
                    dashStyle = DashStyle.Dot;
                    break;
                case FrameStyleType.Dash:
                    dashStyle = DashStyle.Dash;
                    break;
                case FrameStyleType.DashDot:
                    dashStyle = DashStyle.DashDot;
                    break;
                case FrameStyleType.DashDotDot:
                    dashStyle = DashStyle.DashDotDot;
                    break;
                case FrameStyleType.None:
                default:
                    break;
            }

            return dashStyle;
        }

        #endregion
    }
}
