/*
 * Implements a collapsible WinForms container made of a header panel docked to one edge and an
 * inner panel that holds child controls; clicking the header can hide the inner panel and shrink
 * the control to the header's thickness. The header settings and the container visibility live in
 * one PropertiesSettings instance; most setters store the new value, call refreshDisplay with
 * flags for the parts it affects, then raise their change event. refreshDisplay copies the
 * settings onto the two panels, resizes the whole control and invalidates what must repaint.
 * SetBoundsCore and OnResize keep the collapsed dimension fixed and remember the expanded size in
 * fullSize. The header is owner-drawn in its Paint handler and rotated for left and right docking.
 * The constructor wraps setup in BeginInit/EndInit; while IsInitializing is true, refreshes, size
 * clamping and header painting are deferred until EndInit applies everything at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00020.CompactableContainerSupporter;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 折り畳み可能なコンテナコントロールクラス。本体領域はSS00020.CompactableContainerInnerPanel
    /// </summary>
    [ToolboxBitmap(typeof(UserControl))]
    [Designer(typeof(CompactableContainerDesigner), typeof(IDesigner))]
    [Description("折り畳み表示可能コンテナクラス")]
    [ToolboxItem(true)]
    public partial class CompactableContainer : UserControl, ISupportInitialize
    {
        /// <summary>
        /// ヘッダの配置オプション。
        /// </summary>
        public enum HeaderAlignment { Top, Bottom, Left, Right, };

        #region Sub Class
        /// <summary>
        /// ヘッダパネルクラス
        /// </summary>
        private class HeaderPanel : Panel
        {
            public HeaderPanel()
            {
                // Header drawing depends on the panel's whole client area (the gradient span and
                // the rotated layout), so double buffering keeps the paint handler's output from
                // flickering.
                this.DoubleBuffered = true;
                // Repaints the whole panel on every size change, not only the newly exposed
                // strips, because the background path and content positions are computed from the
                // full size.
                this.ResizeRedraw = true;
            }
        }
        /// <summary>
        /// 各種プロパティ変更対応再描画対応フラグ
        /// </summary>
        [FlagsAttribute]
        private enum RefreshParts : uint
        {
            /// <summary>
            /// Bit flags passed to refreshDisplay. HeaderLayout and ContainerLayout both fall
            /// inside Layout, so either one sends refreshDisplay down its visibility-and-resize
            /// branch. The other three header bits only copy panel properties and invalidate the
            /// header.
            /// </summary>
            HeaderLayout = 0x01,
            HeaderContent = 0x02,
            HeaderBackground = 0x04,
            HeaderBehavior = 0x08,
            ContainerLayout = 0x400,
            /// <summary>
            /// Layout is 0x401, the union of HeaderLayout (0x01) and ContainerLayout (0x400).
            /// refreshDisplay tests it with a nonzero AND, so a value that carries only one of the
            /// two still matches.
            /// </summary>
            Layout = 0x401,
            /// <summary>
            /// All is 0x40F, which covers every bit above; EndInit passes it to apply the whole
            /// settings object after construction.
            /// </summary>
            All = 0x40F
        };
        /// <summary>
        /// プロパティ設定クラス。<br></br>
        /// 現在のプロパティ設定値を一まとめにしておくのに使用する。
        /// </summary>
        private class PropertiesSettings
        {
            /// <summary>
            /// Single holder of the header and container settings. The panels reflect these values
            /// only after refreshDisplay copies them over, so every getter reads from here and
            /// never from the panels.
            /// </summary>
            public bool HeaderVisible;
            public int HeaderThickness;
            public HeaderAlignment HeaderAlign;

            public string HeaderText;
            public Color HeaderForeColor;
            public Font HeaderFont;
            public ContentAlignment HeaderTextAlign;
            public Padding HeaderTextPadding;
            public Image HeaderImage;
            public ContentAlignment HeaderImageAlign;
            public Padding HeaderImagePadding;

            public Color HeaderBackColor;
            public Color HeaderBackBorderColor;
            public Size HeaderBackRoundSize;
            public bool HeaderBackGradient;
            /// <summary>
            /// The HeaderBackGradientCoeff setter keeps this between 0.0 and 1.0.
            /// </summary>
            public double HeaderBackGradientCoeff;
            public Image HeaderBackImage;
            public ImageLayout HeaderBackImageLayout;

            public bool HeaderHoverEnabled;
            public Color HeaderHoverColor;
            public bool HeaderClickElasticity;

            /// <summary>
            /// When false the control is collapsed: refreshDisplay hides the inner panel, and
            /// SetBoundsCore clamps the control to the header's thickness.
            /// </summary>
            public bool ContainerVisible;
        };
        #endregion

        #region Default Value
        /// <summary>
        /// Fixed defaults for settings that initializeProperties does not read from the
        /// designer-built panels. The ShouldSerialize and Reset methods compare padding, border,
        /// round size and hover color against these.
        /// </summary>
        private const string Default_HeaderText = null;
        private const ContentAlignment Default_HeaderTextAlign = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Padding, Color and Size are structs and cannot be const, so these are static readonly;
        /// new Padding(1) means one pixel on all four sides.
        /// </summary>
        private readonly static Padding Default_HeaderTextPadding = new Padding(1);
        private const Image Default_HeaderImage = null;
        private const ContentAlignment Default_HeaderImageAlign = ContentAlignment.MiddleLeft;
        private readonly static Padding Default_HeaderImagePadding = new Padding(1);
        private readonly static Color Default_HeaderBackBorderColor = Color.Empty;
        private readonly static Size Default_HeaderBackRoundSize = Size.Empty;
        private const bool Default_HeaderBackGradient = false;
        /// <summary>
        /// With a coefficient of 0.5, the gradient's end color has half the saturation and value of
        /// HeaderBackColor.
        /// </summary>
        private const double Default_HeaderBackGradientCoeff = 0.5;
        private readonly static Color Default_HeaderHoverColor = Color.Empty;
        private const bool Default_HeaderHoverEnabled = true;
        private const bool Default_HeaderClickElasticity = true;
        private const HeaderAlignment Default_HeaderControlAlign = HeaderAlignment.Top;
        /// <summary>
        /// HeaderControlThickness returns this when the header panel's Dock is None or Fill.
        /// </summary>
        private const int Default_HeaderControlThickness = 32;
        #endregion

        #region Properties and Fields
        private PropertiesSettings propSettings = new PropertiesSettings();
        /// <summary>
        /// Snapshots of the values initializeProperties read from the designer-built panels. The
        /// ShouldSerialize/Reset pairs compare against and restore these, so a property that still
        /// equals its snapshot is not written to designer code.
        /// </summary>
        private Size defaultFullSize;
        private bool defaultHeaderVisible;
        private int defaultHeaderThickness;
        private HeaderAlignment defaultHeaderAlign;
        private Color defaultHeaderForeColor;
        private Font defaultHeaderFont;
        private Color defaultHeaderBackColor;
        private Image defaultHeaderBackImage;
        private ImageLayout defaultHeaderBackImageLayout;
        private bool defaultContainerVisible;
        /// <summary>
        /// Size the control should have when expanded. While collapsed, the real Size is clamped in
        /// one dimension, and this field keeps the other dimension's expanded value so that
        /// expanding again can restore it.
        /// </summary>
        private Size fullSize;
        #endregion

        #region Event
        /// <summary>
        /// Each change event is raised only when a setter stores a value that differs from the
        /// current one, and only after refreshDisplay has updated the panels.
        /// </summary>
        public event EventHandler HeaderVisibleChanged;
        public event EventHandler HeaderThicknessChanged;
        public event EventHandler HeaderAlignChanged;

        public event EventHandler HeaderTextChanged;
        public event EventHandler HeaderForeColorChanged;
        public event EventHandler HeaderFontChanged;
        public event EventHandler HeaderTextAlignChanged;
        public event EventHandler HeaderTextPaddingChanged;
        public event EventHandler HeaderImageChanged;
        public event EventHandler HeaderImageAlignChanged;
        public event EventHandler HeaderImagePaddingChanged;

        public event EventHandler HeaderBackColorChanged;
        public event EventHandler HeaderBackBorderColorChanged;
        public event EventHandler HeaderBackRoundSizeChanged;
        public event EventHandler HeaderBackGradientChanged;
        public event EventHandler HeaderBackGradientCoeffChanged;
        public event EventHandler HeaderBackImageChanged;
        public event EventHandler HeaderBackImageLayoutChanged;

        public event EventHandler HeaderHoverEnabledChanged;
        public event EventHandler HeaderHoverColorChanged;
        public event EventHandler HeaderClickElasticityChanged;

        public event EventHandler ContainerVisibleChanged;

        /// <summary>
        /// Raised on every header click, after any toggle of ContainerVisible that
        /// HeaderClickElasticity triggers.
        /// </summary>
        public event EventHandler HeaderClick;
        #endregion

        #region Public Property
        /// <summary>
        /// 初期化中か否か
        /// </summary>
        public bool IsInitializing { get; private set; }


        /// <summary>
        /// 全体のサイズを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Whole")]
        [Description("全体のサイズを設定・取得する。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Size FullSize
        {
            // Returns the remembered expanded size, not the current Size; while collapsed under a
            // Top header it still returns, for example, 250x200 although the control is 250x32.
            get { return this.fullSize; }
            set
            {
                // fullSize is stored before Size is assigned so that the expanded size survives
                // SetBoundsCore clamping. Collapsed under a Top header of thickness 32, FullSize =
                // 400x300 leaves Size at 400x32 and fullSize at 400x300, because OnResize copies
                // back only the width.
                this.fullSize = value;
                this.Size = value;
            }
        }
        /// <summary>
        /// 全体の幅を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Whole")]
        [Description("全体の幅を設定・取得する。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(false)]
        public int FullWidth
        {
            get { return this.fullSize.Width; }
            set
            {
                // Same order as FullSize: the field is updated first, so when the control is
                // collapsed under a Left or Right header and its width is clamped, the requested
                // width still stays in fullSize.
                this.fullSize.Width = value;
                this.Width = value;
            }
        }
        /// <summary>
        /// 全体の高さを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Whole")]
        [Description("全体の高さを設定・取得する。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(false)]
        public int FullHeight
        {
            get { return this.fullSize.Height; }
            set
            {
                // For a Top or Bottom header while collapsed, Height is clamped to the header
                // thickness, so only fullSize keeps the new height until the container is shown
                // again.
                this.fullSize.Height = value;
                this.Height = value;
            }
        }


        /// <summary>
        /// ヘッダの表示状態を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Layout)")]
        [Description("ヘッダの表示状態を設定・取得する。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool HeaderVisible
        {
            get { return propSettings.HeaderVisible; }
            set
            {
                // An unchanged value skips both the refresh and the event. HeaderLayout sends
                // refreshDisplay into its layout branch, which shows or hides the header panel
                // and, when collapsed, resizes the control to the thickness or to zero.
                if (this.propSettings.HeaderVisible != value)
                {
                    this.propSettings.HeaderVisible = value;
                    this.refreshDisplay(RefreshParts.HeaderLayout);
                    this.raiseNotifyEvent(HeaderVisibleChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダの厚さを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Layout)")]
        [Description("ヘッダの厚さを設定・取得する。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int HeaderThickness
        {
            get { return this.propSettings.HeaderThickness; }
            set
            {
                // There is no range check here. refreshDisplay applies the thickness to the header
                // panel's Height or Width depending on HeaderAlign, and when collapsed it also
                // becomes the control's collapsed height or width.
                if (this.propSettings.HeaderThickness != value)
                {
                    this.propSettings.HeaderThickness = value;
                    this.refreshDisplay(RefreshParts.HeaderLayout);
                    this.raiseNotifyEvent(HeaderThicknessChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダの配置を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Layout)")]
        [Description("ヘッダの配置を設定・取得する。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public HeaderAlignment HeaderAlign
        {
            get { return this.propSettings.HeaderAlign; }
            set
            {
                // Changing the alignment re-docks the header panel in refreshDisplay. When
                // collapsed, the collapsed dimension switches between height and width: going from
                // Top to Left with a 250x200 full size gives 32x200 instead of 250x32.
                if (this.propSettings.HeaderAlign != value)
                {
                    this.propSettings.HeaderAlign = value;
                    this.refreshDisplay(RefreshParts.HeaderLayout);
                    this.raiseNotifyEvent(HeaderAlignChanged);
                }
            }
        }


        /// <summary>
        /// ヘッダテキストを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Content)")]
        [Description("ヘッダテキストを設定・取得する。")]
        [Localizable(true)]
        [DefaultValue(Default_HeaderText)]
        public string HeaderText
        {
            get { return this.propSettings.HeaderText; }
            set
            {
                // A HeaderContent refresh copies the fore color and font onto the header panel and
                // invalidates it. The text is read at paint time, where null or empty text hides
                // the text slot.
                if (this.propSettings.HeaderText != value)
                {
                    this.propSettings.HeaderText = value;
                    this.refreshDisplay(RefreshParts.HeaderContent);
                    this.raiseNotifyEvent(HeaderTextChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダテキスト色を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Content)")]
        [Description("ヘッダテキスト色を設定・取得する。")]
        public Color HeaderForeColor
        {
            get { return this.propSettings.HeaderForeColor; }
            set
            {
                if (this.propSettings.HeaderForeColor != value)
                {
                    this.propSettings.HeaderForeColor = value;
                    this.refreshDisplay(RefreshParts.HeaderContent);
                    this.raiseNotifyEvent(HeaderForeColorChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダテキストフォントを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Content)")]
        [Description("ヘッダテキストフォントを設定・取得する。")]
        [Localizable(true)]
        public Font HeaderFont
        {
            get { return this.propSettings.HeaderFont; }
            set
            {
                if (this.propSettings.HeaderFont != value)
                {
                    // refreshDisplay also pushes the font onto the header panel's Font, and
                    // drawHeaderContent uses it both to measure and to draw the text.
                    this.propSettings.HeaderFont = value;
                    this.refreshDisplay(RefreshParts.HeaderContent);
                    this.raiseNotifyEvent(HeaderFontChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダテキストの配置方法を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Content)")]
        [Description("ヘッダテキストの配置方法を設定・取得する。")]
        [DefaultValue(Default_HeaderTextAlign)]
        public ContentAlignment HeaderTextAlign
        {
            get { return this.propSettings.HeaderTextAlign; }
            set
            {
                if (this.propSettings.HeaderTextAlign != value)
                {
                    this.propSettings.HeaderTextAlign = value;
                    this.refreshDisplay(RefreshParts.HeaderContent);
                    this.raiseNotifyEvent(HeaderTextAlignChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダテキストのパディングを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Content)")]
        [Description("ヘッダテキストのパディングを設定・取得する。")]
        public Padding HeaderTextPadding
        {
            get { return this.propSettings.HeaderTextPadding; }
            set
            {
                // Padding is compared with Equals, so assigning an equal padding such as new
                // Padding(1) again does nothing.
                if (!this.propSettings.HeaderTextPadding.Equals(value))
                {
                    this.propSettings.HeaderTextPadding = value;
                    this.refreshDisplay(RefreshParts.HeaderContent);
                    this.raiseNotifyEvent(HeaderTextPaddingChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダイメージを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Content)")]
        [Description("ヘッダイメージを設定・取得する。")]
        [Localizable(true)]
        [DefaultValue(Default_HeaderImage)]
        public Image HeaderImage
        {
            get { return this.propSettings.HeaderImage; }
            set
            {
                // A null image hides the image slot in drawHeaderContent. A non-null image is
                // drawn into the area that ContentLocator computes from its size, alignment and
                // padding.
                if (this.propSettings.HeaderImage != value)
                {
                    this.propSettings.HeaderImage = value;
                    this.refreshDisplay(RefreshParts.HeaderContent);
                    this.raiseNotifyEvent(HeaderImageChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダイメージの配置方法を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Content)")]
        [Description("ヘッダイメージの配置方法を設定・取得する。")]
        [DefaultValue(Default_HeaderImageAlign)]
        public ContentAlignment HeaderImageAlign
        {
            get { return this.propSettings.HeaderImageAlign; }
            set
            {
                if (this.propSettings.HeaderImageAlign != value)
                {
                    this.propSettings.HeaderImageAlign = value;
                    this.refreshDisplay(RefreshParts.HeaderContent);
                    this.raiseNotifyEvent(HeaderImageAlignChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダイメージのパディングを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Content)")]
        [Description("ヘッダイメージのパディングを設定・取得する。")]
        public Padding HeaderImagePadding
        {
            get { return this.propSettings.HeaderImagePadding; }
            set
            {
                if (!this.propSettings.HeaderImagePadding.Equals(value))
                {
                    this.propSettings.HeaderImagePadding = value;
                    this.refreshDisplay(RefreshParts.HeaderContent);
                    this.raiseNotifyEvent(HeaderImagePaddingChanged);
                }
            }
        }


        /// <summary>
        /// ヘッダの背景色を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Background)")]
        [Description("ヘッダの背景色を設定・取得する。")]
        public Color HeaderBackColor
        {
            get { return this.propSettings.HeaderBackColor; }
            set
            {
                // This color is never assigned to the header panel. drawHeaderBackground fills the
                // rounded path with it, or with a gradient that starts from it, only when there is
                // no background image and no opaque hover color.
                if (this.propSettings.HeaderBackColor != value)
                {
                    this.propSettings.HeaderBackColor = value;
                    this.refreshDisplay(RefreshParts.HeaderBackground);
                    this.raiseNotifyEvent(HeaderBackColorChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダの境界線色を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Background)")]
        [Description("ヘッダの境界線色を設定・取得する。")]
        public Color HeaderBackBorderColor
        {
            get { return this.propSettings.HeaderBackBorderColor; }
            set
            {
                // An empty color means no border. Any other color makes drawHeaderBackground
                // shrink its rectangle by one pixel and draw an inset outline along the same path
                // as the fill.
                if (this.propSettings.HeaderBackBorderColor != value)
                {
                    this.propSettings.HeaderBackBorderColor = value;
                    this.refreshDisplay(RefreshParts.HeaderBackground);
                    this.raiseNotifyEvent(HeaderBackBorderColorChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダ背景の角を丸くする度合いを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Background)")]
        [Description("ヘッダ背景の角を丸くする度合いを設定・取得する。")]
        public Size HeaderBackRoundSize
        {
            get { return this.propSettings.HeaderBackRoundSize; }
            set
            {
                // Passed unchanged, with the work rectangle, to
                // GraphicsExtension.GetRoundRectPath; the resulting path is used for the fill, the
                // border and the hover highlight alike.
                if (this.propSettings.HeaderBackRoundSize != value)
                {
                    this.propSettings.HeaderBackRoundSize = value;
                    this.refreshDisplay(RefreshParts.HeaderBackground);
                    this.raiseNotifyEvent(HeaderBackRoundSizeChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダの背景色グラデーション表示するか否かを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Background)")]
        [Description("ヘッダの背景色グラデーション表示するか否かを設定・取得する。")]
        [DefaultValue(Default_HeaderBackGradient)]
        public bool HeaderBackGradient
        {
            get { return this.propSettings.HeaderBackGradient; }
            set
            {
                // When true, drawHeaderBackground uses a vertical LinearGradientBrush from
                // HeaderBackColor to a color whose saturation and value are scaled by
                // HeaderBackGradientCoeff. Vertical refers to the rotated drawing space, so for
                // Left and Right headers the gradient runs across the header's thickness.
                if (this.propSettings.HeaderBackGradient != value)
                {
                    this.propSettings.HeaderBackGradient = value;
                    this.refreshDisplay(RefreshParts.HeaderBackground);
                    this.raiseNotifyEvent(HeaderBackGradientChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダの背景色グラデーションの対色作成係数を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Background)")]
        [Description("ヘッダの背景色グラデーションの対色作成係数を設定・取得する。")]
        [DefaultValue(Default_HeaderBackGradientCoeff)]
        public double HeaderBackGradientCoeff
        {
            get { return this.propSettings.HeaderBackGradientCoeff; }
            set
            {
                if (this.propSettings.HeaderBackGradientCoeff != value)
                {
                    // The range check runs only after the inequality test, so assigning the
                    // current value again never throws. A value of 1.0 makes the end color equal
                    // to the start color, and 0.0 gives it zero saturation and value.
                    if (value < 0.0 || 1.0 < value)
                    {
                        throw new System.ArgumentOutOfRangeException("HeaderBackGradientCoeff");
                    }
                    else
                    {
                        this.propSettings.HeaderBackGradientCoeff = value;
                        refreshDisplay(RefreshParts.HeaderBackground);
                        raiseNotifyEvent(HeaderBackGradientCoeffChanged);
                    }
                }
            }
        }
        /// <summary>
        /// ヘッダの背景イメージを取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Background)")]
        [Description("ヘッダの背景イメージを設定・取得する。")]
        public Image HeaderBackImage
        {
            get { return this.propSettings.HeaderBackImage; }
            set
            {
                if (this.propSettings.HeaderBackImage != value)
                {
                    // refreshDisplay copies this image onto the header panel's BackgroundImage, so
                    // the panel paints it itself. While an image is set, drawHeaderBackground
                    // skips the color fill and the border and only overlays the hover color.
                    this.propSettings.HeaderBackImage = value;
                    this.refreshDisplay(RefreshParts.HeaderBackground);
                    this.raiseNotifyEvent(HeaderBackImageChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダ背景イメージの配置方法を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Header(Background)")]
        [Description("ヘッダ背景イメージの配置方法を設定・取得する。")]
        public ImageLayout HeaderBackImageLayout
        {
            get { return this.propSettings.HeaderBackImageLayout; }
            set
            {
                if (this.propSettings.HeaderBackImageLayout != value)
                {
                    // Applied to the header panel's BackgroundImageLayout together with the image,
                    // in the same HeaderBackground refresh.
                    this.propSettings.HeaderBackImageLayout = value;
                    this.refreshDisplay(RefreshParts.HeaderBackground);
                    this.raiseNotifyEvent(HeaderBackImageLayoutChanged);
                }
            }
        }


        /// <summary>
        /// ヘッダの挙動にかかわるカーソル重ね時の色にかかわるパラメータの設定・取得を行う。
        /// </summary>
        [Category("CompactableContainer:Header(Behavior)")]
        [Description("ヘッダ上にカーソルを合わせた際に色を変えるかどうかを設定・取得する。")]
        [DefaultValue(Default_HeaderHoverEnabled)]
        public bool HeaderHoverEnabled
        {
            get { return this.propSettings.HeaderHoverEnabled; }
            set
            {
                if (this.propSettings.HeaderHoverEnabled != value)
                {
                    // HeaderBehavior only invalidates the header, because the hover state and
                    // hover color are read at paint time.
                    this.propSettings.HeaderHoverEnabled = value;
                    this.refreshDisplay(RefreshParts.HeaderBehavior);
                    this.raiseNotifyEvent(HeaderHoverEnabledChanged);
                }
            }
        }
        /// <summary>
        /// ヘッダ上にカーソルを合わせた際の色の設定・取得を行う。
        /// </summary>
        [Category("CompactableContainer:Header(Behavior)")]
        [Description("ヘッダ上にカーソルを合わせた際の色を設定・取得する。")]
        public Color HeaderHoverColor
        {
            get { return this.propSettings.HeaderHoverColor; }
            set
            {
                if (this.propSettings.HeaderHoverColor != value)
                {
                    // An empty hover color disables the highlight even when HeaderHoverEnabled is
                    // true. A fully opaque color replaces the background fill while hovering
                    // instead of being drawn over it.
                    this.propSettings.HeaderHoverColor = value;
                    this.refreshDisplay(RefreshParts.HeaderBehavior);
                    this.raiseNotifyEvent(HeaderHoverColorChanged);
                }
            }
        }
        /// <summary>
        /// The flag only affects dHeaderPanel_Click, which reads it at click time, so this setter
        /// raises its event without calling refreshDisplay.
        /// </summary>
        [Category("CompactableContainer:Header(Behavior)")]
        [Description("ヘッダをクリックした際にコンテナコントロール部の表示をトグルするかを設定・取得する。")]
        [DefaultValue(Default_HeaderClickElasticity)]
        public bool HeaderClickElasticity
        {
            get { return this.propSettings.HeaderClickElasticity; }
            set
            {
                if (this.propSettings.HeaderClickElasticity != value)
                {
                    this.propSettings.HeaderClickElasticity = value;
                    this.raiseNotifyEvent(HeaderClickElasticityChanged);
                }
            }
        }


        /// <summary>
        /// コンテナの表示状態を取得・設定する。プロパティの変更は再描画される。
        /// </summary>
        [Category("CompactableContainer:Container")]
        [Description("コンテナの表示状態を設定・取得する。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool ContainerVisible
        {
            get { return this.propSettings.ContainerVisible; }
            set
            {
                if (this.propSettings.ContainerVisible != value)
                {
                    // ContainerLayout sends refreshDisplay through its layout branch. False hides
                    // the inner panel and shrinks the control to the header thickness along the
                    // header's axis; true restores Size from fullSize.
                    this.propSettings.ContainerVisible = value;
                    this.refreshDisplay(RefreshParts.ContainerLayout);
                    this.raiseNotifyEvent(ContainerVisibleChanged);
                }
            }
        }
        /// <summary>
        /// コントロール配置用のコンテナコントロールを取得する。
        /// </summary>
        [Category("CompactableContainer:Container")]
        [Description("コントロール配置用コンテナコントロール。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CompactableContainerInnerPanel ContainerPanel { get { return this.dContainerPanel; } }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompactableContainer()
        {
            ((ISupportInitialize)this).BeginInit();
            // InitializeComponent must run first to create both panels. initializeProperties then
            // reads their designer state, and initializeControls attaches the header's event
            // handlers.
            InitializeComponent();
            initializeProperties();
            initializeControls();
            // Layout is forced while IsInitializing is still true, so refreshDisplay,
            // SetBoundsCore clamping and header painting remain deferred. EndInit then applies
            // every setting through refreshDisplay(All).
            PerformLayout();
            ContainerPanel.PerformLayout();
            ((ISupportInitialize)this).EndInit();
        }

        #region ISupportInitialize Members
        /// <summary>
        /// Designer-generated code for components that implement ISupportInitialize wraps their
        /// property assignments in BeginInit/EndInit, so settings applied there are also batched
        /// into the single refresh that EndInit performs.
        /// </summary>
        void ISupportInitialize.BeginInit() { this.IsInitializing = true; }

        void ISupportInitialize.EndInit()
        {
            // The flag is cleared before refreshing; otherwise refreshDisplay would return
            // immediately.
            this.IsInitializing = false;
            this.refreshDisplay(RefreshParts.All);
        }
        #endregion

        #region Protected Property
        /// <summary>
        /// ヘッダ、コンテナ両パネルの相対関係を変更する。<br></br>
        /// 変更後の表示を反映するには親コンテナ・親フォームのPerformLayoutを実施すること。
        /// </summary>
        protected HeaderAlignment HeaderControlAlign
        {
            get
            {
                // Dock values other than the four edges (None, Fill) fall through and report Top.
                HeaderAlignment result = HeaderAlignment.Top;
                switch (this.dHeaderPanel.Dock)
                {
                    case DockStyle.Top: result = HeaderAlignment.Top; break;
                    case DockStyle.Bottom: result = HeaderAlignment.Bottom; break;
                    case DockStyle.Left: result = HeaderAlignment.Left; break;
                    case DockStyle.Right: result = HeaderAlignment.Right; break;
                }
                return result;
            }
            set
            {
                switch (value)
                {
                    case HeaderAlignment.Top: this.dHeaderPanel.Dock = DockStyle.Top; break;
                    case HeaderAlignment.Bottom: this.dHeaderPanel.Dock = DockStyle.Bottom; break;
                    case HeaderAlignment.Left: this.dHeaderPanel.Dock = DockStyle.Left; break;
                    case HeaderAlignment.Right: this.dHeaderPanel.Dock = DockStyle.Right; break;
                }
                // This only invalidates; the panels are not laid out again here. refreshDisplay
                // therefore sets this property inside its SuspendLayout/ResumeLayout block.
                this.dHeaderPanel.Invalidate();
                this.dContainerPanel.Invalidate();
            }
        }
        /// <summary>
        /// ヘッダパネルの縦幅(横置の際は横幅)を変更する。<br></br>
        /// 変更後の表示を反映するには親コンテナ・親フォームのPerformLayoutを実施すること。
        /// </summary>
        protected int HeaderControlThickness
        {
            get
            {
                // With Dock None or Fill, the default of 32 is returned.
                int result = Default_HeaderControlThickness;
                switch (this.dHeaderPanel.Dock)
                {
                    case DockStyle.Top:
                    case DockStyle.Bottom: result = this.dHeaderPanel.Height; break;
                    case DockStyle.Left:
                    case DockStyle.Right: result = this.dHeaderPanel.Width; break;
                }
                return result;
            }
            set
            {
                // The dimension written depends on the current Dock, so when both change,
                // HeaderControlAlign has to be set first, as refreshDisplay does. With Dock None
                // or Fill, nothing is written.
                switch (this.dHeaderPanel.Dock)
                {
                    case DockStyle.Top:
                    case DockStyle.Bottom: this.dHeaderPanel.Height = value; break;
                    case DockStyle.Left:
                    case DockStyle.Right: this.dHeaderPanel.Width = value; break;
                }
                this.dHeaderPanel.Invalidate();
                this.dContainerPanel.Invalidate();
            }
        }
        /// <summary>
        /// ヘッダ内にカーソルが有るか否か
        /// </summary>
        protected bool IsHeaderHovering { get; private set; }
        #endregion

        #region Protected Method

        /// <summary>
        /// OnLoadイベント。
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Runs layout again for the control and the inner panel once the control is loaded,
            // the same pair of calls the constructor makes.
            PerformLayout();
            ContainerPanel.PerformLayout();
        }
        /// <summary>
        /// SetBoundsCoreメソッド。
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // While collapsed after initialization, every bounds change is clamped on the header's
            // axis. For a Top header of thickness 32, a request for 250x200 becomes 250x32, or
            // 250x0 if the header is hidden, and the other dimension passes through unchanged.
            // During initialization nothing is clamped, so the designer's full size is applied.
            if ((!this.IsInitializing) && (!this.ContainerVisible))
            {
                switch (this.HeaderAlign)
                {
                    case HeaderAlignment.Top:
                    case HeaderAlignment.Bottom: height = this.HeaderVisible ? this.HeaderThickness : 0; break;
                    case HeaderAlignment.Left:
                    case HeaderAlignment.Right: width = this.HeaderVisible ? this.HeaderThickness : 0; break;
                }
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }
        /// <summary>
        /// OnResizeメソッド。
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            // When expanded, any resize becomes the new expanded size.
            if (this.ContainerVisible)
            {
                this.fullSize = this.Size;
            }
            else
            {
                // When collapsed, only the dimension not clamped by SetBoundsCore is copied, so
                // the expanded one is kept. A Top header collapsed at 250x32 with fullSize
                // 250x200, widened to 300, leaves fullSize at 300x200 for the next expand.
                switch (this.HeaderAlign)
                {
                    case HeaderAlignment.Top:
                    case HeaderAlignment.Bottom:
                        this.fullSize.Width = this.Width;
                        break;
                    case HeaderAlignment.Left:
                    case HeaderAlignment.Right:
                        this.fullSize.Height = this.Height;
                        break;
                }
            }
            base.OnResize(e);
        }

        #region ShouldSerialize, Reset Methods

        /// <summary>
        /// WinForms finds ShouldSerializeX/ResetX by name through reflection. The designer writes a
        /// property to code only when ShouldSerialize returns true, and the property grid's Reset
        /// command calls ResetX. The snapshots taken in initializeProperties act as the defaults
        /// here.
        /// </summary>
        protected virtual bool ShouldSerializeFullSize() { return this.FullSize != this.defaultFullSize; }
        protected virtual void ResetFullSize() { this.FullSize = this.defaultFullSize; }

        protected virtual bool ShouldSerializeHeaderVisible() { return this.HeaderVisible != this.defaultHeaderVisible; }
        protected virtual void ResetHeaderVisible() { this.HeaderVisible = this.defaultHeaderVisible; }
        protected virtual bool ShouldSerializeHeaderThickness() { return this.HeaderThickness != this.defaultHeaderThickness; }
        protected virtual void ResetHeaderThickness() { this.HeaderThickness = this.defaultHeaderThickness; }
        protected virtual bool ShouldSerializeHeaderAlign() { return this.HeaderAlign != this.defaultHeaderAlign; }
        protected virtual void ResetHeaderAlign() { this.HeaderAlign = this.defaultHeaderAlign; }

        protected virtual bool ShouldSerializeHeaderForeColor() { return !this.HeaderForeColor.Equals(this.defaultHeaderForeColor); }
        protected virtual void ResetHeaderForeColor() { this.HeaderForeColor = this.defaultHeaderForeColor; }
        protected virtual bool ShouldSerializeHeaderFont() { return (this.HeaderFont != this.defaultHeaderFont); }
        protected virtual void ResetHeaderFont() { this.HeaderFont = this.defaultHeaderFont; }
        /// <summary>
        /// The two paddings compare against the shared static defaults instead of instance
        /// snapshots, because initializeProperties sets them from those same defaults.
        /// </summary>
        protected virtual bool ShouldSerializeHeaderTextPadding() { return this.HeaderTextPadding != Default_HeaderTextPadding; }
        protected virtual void ResetHeaderTextPadding() { this.HeaderTextPadding = Default_HeaderTextPadding; }
        protected virtual bool ShouldSerializeHeaderImagePadding() { return this.HeaderImagePadding != Default_HeaderImagePadding; }
        protected virtual void ResetHeaderImagePadding() { this.HeaderImagePadding = Default_HeaderImagePadding; }

        protected virtual bool ShouldSerializeHeaderBackColor() { return !this.HeaderBackColor.Equals(this.defaultHeaderBackColor); }
        protected virtual void ResetHeaderBackColor() { this.HeaderBackColor = this.defaultHeaderBackColor; }
        /// <summary>
        /// Border color, round size and hover color likewise compare against their constant
        /// defaults.
        /// </summary>
        protected virtual bool ShouldSerializeHeaderBackBorderColor() { return !this.HeaderBackBorderColor.Equals(Default_HeaderBackBorderColor); }
        protected virtual void ResetHeaderBackBorderColor() { this.HeaderBackBorderColor = Default_HeaderBackBorderColor; }
        protected virtual bool ShouldSerializeHeaderBackRoundSize() { return !this.HeaderBackRoundSize.Equals(Default_HeaderBackRoundSize); }
        protected virtual void ResetHeaderBackRoundSize() { this.HeaderBackRoundSize = Default_HeaderBackRoundSize; }
        /// <summary>
        /// Background image and layout compare against what the designer-built header panel held at
        /// construction.
        /// </summary>
        protected virtual bool ShouldSerializeHeaderBackImage() { return this.HeaderBackImage != this.defaultHeaderBackImage; }
        protected virtual void ResetHeaderBackImage() { this.HeaderBackImage = this.defaultHeaderBackImage; }
        protected virtual bool ShouldSerializeHeaderBackImageLayout() { return (this.HeaderBackImageLayout != this.defaultHeaderBackImageLayout); }
        protected virtual void ResetHeaderBackImageLayout() { this.HeaderBackImageLayout = this.defaultHeaderBackImageLayout; }

        protected virtual bool ShouldSerializeHeaderHoverColor() { return !this.HeaderHoverColor.Equals(Default_HeaderHoverColor); }
        protected virtual void ResetHeaderHoverColor() { this.HeaderHoverColor = Default_HeaderHoverColor; }

        protected virtual bool ShouldSerializeContainerVisible() { return this.ContainerVisible != this.defaultContainerVisible; }
        protected virtual void ResetContainerVisible() { this.ContainerVisible = this.defaultContainerVisible; }

        #endregion
        #endregion

        #region Private Method
        /// <summary>
        /// プロパティを初期化する。
        /// </summary>
        private void initializeProperties()
        {
            // Captures the designer size (250x200 from InitializeComponent) as the expanded size
            // before anything can collapse the control.
            this.fullSize = this.Size;

            // Layout settings are read back from the designer-built header panel: Dock Top gives
            // HeaderAlign Top, and the panel's height of 32 becomes HeaderThickness.
            this.propSettings.HeaderVisible = this.dHeaderPanel.Visible;
            this.propSettings.HeaderAlign = this.HeaderControlAlign;
            this.propSettings.HeaderThickness = this.HeaderControlThickness;

            // Content, background and behavior settings that have no designer counterpart come
            // from the Default_ constants.
            this.propSettings.HeaderText = Default_HeaderText;
            this.propSettings.HeaderForeColor = this.dHeaderPanel.ForeColor;
            this.propSettings.HeaderFont = this.dHeaderPanel.Font;
            this.propSettings.HeaderTextAlign = Default_HeaderTextAlign;
            this.propSettings.HeaderTextPadding = Default_HeaderTextPadding;
            this.propSettings.HeaderImage = Default_HeaderImage;
            this.propSettings.HeaderImageAlign = Default_HeaderImageAlign;
            this.propSettings.HeaderImagePadding = Default_HeaderImagePadding;

            // The header's SteelBlue designer color is captured here, before the panel's own
            // BackColor is cleared at the end of this method; from then on, only
            // drawHeaderBackground paints the header color.
            this.propSettings.HeaderBackColor = this.dHeaderPanel.BackColor;
            this.propSettings.HeaderBackBorderColor = Default_HeaderBackBorderColor;
            this.propSettings.HeaderBackRoundSize = Default_HeaderBackRoundSize;
            this.propSettings.HeaderBackGradient = Default_HeaderBackGradient;
            this.propSettings.HeaderBackGradientCoeff = Default_HeaderBackGradientCoeff;
            this.propSettings.HeaderBackImage = this.dHeaderPanel.BackgroundImage;
            this.propSettings.HeaderBackImageLayout = this.dHeaderPanel.BackgroundImageLayout;

            this.propSettings.HeaderHoverEnabled = Default_HeaderHoverEnabled;
            this.propSettings.HeaderHoverColor = Default_HeaderHoverColor;
            this.propSettings.HeaderClickElasticity = Default_HeaderClickElasticity;

            this.propSettings.ContainerVisible = this.dContainerPanel.Visible;

            // The snapshots are taken only after propSettings is filled, so each one equals its
            // starting value; these properties therefore start out unserialized, and Reset returns
            // them to the state they had at construction.
            this.defaultFullSize = this.fullSize;

            this.defaultHeaderVisible = this.propSettings.HeaderVisible;
            this.defaultHeaderThickness = this.propSettings.HeaderThickness;
            this.defaultHeaderAlign = this.propSettings.HeaderAlign;

            this.defaultHeaderForeColor = this.propSettings.HeaderForeColor;
            this.defaultHeaderFont = this.propSettings.HeaderFont;

            this.defaultHeaderBackColor = this.propSettings.HeaderBackColor;
            this.defaultHeaderBackImage = this.propSettings.HeaderBackImage;
            this.defaultHeaderBackImageLayout = this.propSettings.HeaderBackImageLayout;

            this.defaultContainerVisible = this.propSettings.ContainerVisible;

            //BackColorプロパティは、デザイン時・実行時で変更させないようにする
            this.dHeaderPanel.BackColor = System.Drawing.Color.Empty;
        }

        /// <summary>
        /// コントロールを初期化する。
        /// </summary>
        private void initializeControls()
        {
            // Header painting, hover tracking and click toggling are all attached to the header
            // panel's events; no handler is attached to the inner panel.
            this.dHeaderPanel.Paint += new PaintEventHandler(dHeaderPanel_Paint);
            this.dHeaderPanel.MouseEnter += new EventHandler(dHeaderPanel_MouseEnter);
            this.dHeaderPanel.MouseLeave += new EventHandler(dHeaderPanel_MouseLeave);
            this.dHeaderPanel.Click += new System.EventHandler(dHeaderPanel_Click);
        }

        /// <summary>
        /// ヘッダ領域のクリック時処理
        /// </summary>
        private void dHeaderPanel_Click(object sender, System.EventArgs e)
        {
            // The assignment goes through the ContainerVisible setter, so the collapse or expand
            // resize and ContainerVisibleChanged both happen before HeaderClick is raised.
            if (this.HeaderClickElasticity)
            {
                this.ContainerVisible = !this.ContainerVisible;
            }
            // Raised directly instead of through raiseNotifyEvent, so the EventArgs from the
            // panel's click are passed on.
            if (this.HeaderClick != null)
            {
                this.HeaderClick(this, e);
            }
        }
        /// <summary>
        /// ヘッダ部へのカーソル乗り込み時処理
        /// </summary>
        private void dHeaderPanel_MouseEnter(object sender, System.EventArgs e)
        {
            // drawHeaderBackground reads the hover flag, so the panel is invalidated to repaint
            // with or without the highlight.
            this.IsHeaderHovering = true;
            this.dHeaderPanel.Invalidate();
        }
        /// <summary>
        /// ヘッダ部へのカーソル離脱時処理
        /// </summary>
        private void dHeaderPanel_MouseLeave(object sender, System.EventArgs e)
        {
            this.IsHeaderHovering = false;
            this.dHeaderPanel.Invalidate();
        }
        /// <summary>
        /// ヘッダ部塗装処理
        /// </summary>
        private void dHeaderPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            HeaderPanel panel = this.dHeaderPanel;
            if (panel.Width <= 0 || panel.Height <= 0)
            {
                return; //次の要求で正常になる筈なのでスルー。
            }
            if (this.IsInitializing)
            {
                return; //初期化完了以降に描画のこと
            }
            // The alignment comes from the panel's actual Dock, not from propSettings, so drawing
            // matches the docking that refreshDisplay last applied. The background is drawn before
            // the content so that the image and text sit on top.
            HeaderAlignment headerAlign = this.HeaderControlAlign;
            drawHeaderBackground(e.Graphics, panel.ClientRectangle, headerAlign);
            drawHeaderContent(e.Graphics, panel.ClientRectangle, headerAlign);
        }

        /// <summary>
        /// レイアウト変形を施し作業対象矩形を計算する
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="rectangle">元の作業矩形</param>
        /// <param name="headerAlign">ヘッダアライン</param>
        /// <returns>レイアウト変形を施して計算された作業矩形</returns>
        private Rectangle setHeaderDrawTransform(Graphics graphics, Rectangle rectangle, HeaderAlignment headerAlign)
        {
            // Top and Bottom keep the rectangle and the transform unchanged. Left and Right rotate
            // the drawing so that the header is always laid out as a horizontal strip whose width
            // is the panel's height.
            Rectangle result = rectangle;
            switch (headerAlign)
            {
                case HeaderAlignment.Left:
                    // Rotating by -90 degrees maps (x, y) to (y, -x), and translating by the
                    // height gives (y, H - x). For a 32x200 panel the work rectangle is 200x32;
                    // its origin lands at the bottom-left (0, 200) and (200, 0) at the top-left,
                    // so content reads bottom to top. MatrixOrder.Append applies each step after
                    // any transform already on the Graphics.
                    graphics.RotateTransform(-90.0f, System.Drawing.Drawing2D.MatrixOrder.Append);
                    graphics.TranslateTransform(0.0f, rectangle.Height, System.Drawing.Drawing2D.MatrixOrder.Append);
                    // Width and height are swapped to match the rotated space; Left and Top are
                    // kept as they are, and they are 0 for the ClientRectangle the paint handler
                    // passes in.
                    result = new Rectangle(rectangle.Left, rectangle.Top, rectangle.Height, rectangle.Width);
                    break;
                case HeaderAlignment.Right:
                    // Rotating by 90 degrees maps (x, y) to (-y, x), and shifting by the width
                    // gives (W - y, x). For a 32x200 panel, (0, 0) lands at the top-right (32, 0)
                    // and (200, 32) at the bottom-left (0, 200), so content reads top to bottom.
                    graphics.RotateTransform(90.0f, System.Drawing.Drawing2D.MatrixOrder.Append);
                    graphics.TranslateTransform(rectangle.Width, 0.0f, System.Drawing.Drawing2D.MatrixOrder.Append);
                    result = new Rectangle(rectangle.Left, rectangle.Top, rectangle.Height, rectangle.Width);
                    break;
            }
            return result;
        }
        /// <summary>
        /// ヘッダ背景塗装処理
        /// </summary>
        private void drawHeaderBackground(Graphics graphics, Rectangle rectangle, HeaderAlignment headerAlign)
        {
            // hoverColorEmpty is true only while the cursor is over the header, HeaderHoverEnabled
            // is on and HeaderHoverColor is not empty, that is, when a highlight must be drawn.
            // hoverAlphaFull additionally requires that color's alpha to be 255.
            bool noBackImage = this.HeaderBackImage == null;
            bool hoverColorEmpty = this.IsHeaderHovering && this.HeaderHoverEnabled && (!this.HeaderHoverColor.IsEmpty);
            bool hoverAlphaFull = hoverColorEmpty && (this.HeaderHoverColor.A == 255);
            bool hasBackBorder = !this.HeaderBackBorderColor.IsEmpty;
            System.Drawing.Drawing2D.GraphicsState gState = null;
            Brush backBrush = null;

            try
            {
                // Saving first lets the finally block undo the rotation, so the content drawing
                // that follows starts from the untransformed Graphics.
                gState = graphics.Save();
                Rectangle workRectangle = setHeaderDrawTransform(graphics, rectangle, headerAlign);
                if (hasBackBorder)
                {
                    // Shrinking by one keeps the path's right and bottom edges on the last pixel
                    // column and row; a path built on the full size would place them one pixel
                    // beyond the drawable area.
                    workRectangle.Width -= 1;
                    workRectangle.Height -= 1;
                }
                using (System.Drawing.Drawing2D.GraphicsPath roundRectPath =
                    GraphicsExtension.GetRoundRectPath(workRectangle, this.HeaderBackRoundSize))
                {
                    //背景
                    if (noBackImage && !hoverAlphaFull)
                    {
                        // The fill and the border are drawn only when there is no background image
                        // (the panel paints that itself) and no opaque hover color, which would
                        // cover them anyway.
                        if (this.HeaderBackGradient)
                        {
                            // The gradient's end color keeps the alpha and hue and scales
                            // saturation and value by the coefficient: with the default 0.5, S 0.8
                            // and V 0.6 become 0.4 and 0.3.
                            HSVColor nowHSV = HSVColor.FromColor(this.HeaderBackColor);
                            HSVColor coefHSV = HSVColor.FromHSV(
                                nowHSV.A, nowHSV.H,
                                nowHSV.S * this.propSettings.HeaderBackGradientCoeff,
                                nowHSV.V * this.propSettings.HeaderBackGradientCoeff);
                            Color srcColor = this.HeaderBackColor;
                            Color dstColor = coefHSV.ToColor();
                            // Vertical runs from the top to the bottom of workRectangle in the
                            // rotated space.
                            backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(workRectangle, srcColor, dstColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else
                        {
                            backBrush = new SolidBrush(this.HeaderBackColor);
                        }
                        graphics.FillPath(backBrush, roundRectPath);
                        //境界線
                        if (hasBackBorder)
                        {
                            using (Pen borderPen = new Pen(this.HeaderBackBorderColor))
                            {
                                borderPen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                                graphics.DrawPath(borderPen, roundRectPath);
                            }
                        }
                    }
                    //ホバー時のハイライト
                    if (hoverColorEmpty)
                    {
                        // The hover color is filled over whatever was drawn before, so a
                        // translucent color tints the background or image. An opaque color stands
                        // alone, because the fill was skipped.
                        using (SolidBrush hoverBrush = new SolidBrush(this.HeaderHoverColor))
                        {
                            graphics.FillPath(hoverBrush, roundRectPath);
                        }
                    }
                }
            }
            finally
            {
                // backBrush is created conditionally inside the try, so it is disposed here
                // instead of in a using block. The Graphics state is restored even if drawing
                // throws.
                if (backBrush != null) { backBrush.Dispose(); }
                if (gState != null) { graphics.Restore(gState); }
            }
        }
        /// <summary>
        /// ヘッダコンテンツ塗装処理
        /// </summary>
        private void drawHeaderContent(Graphics graphics, Rectangle drawArea, HeaderAlignment headerAlign)
        {
            System.Drawing.Drawing2D.GraphicsState gState = null;
            try
            {
                gState = graphics.Save();
                Rectangle rect = setHeaderDrawTransform(graphics, drawArea, headerAlign);
                // The locator is set up with the image as Content1 and the text as Content2, in
                // the Horizontal direction; Calculate then returns an area for each one within the
                // rotated rect.
                ContentLocator locator = new ContentLocator();
                locator.PlacementDirection = ContentLocator.Direction.Horizontal;
                ContentLocator.ContentInfo img = locator.Content1;
                img.Visible = !(this.HeaderImage == null);
                if (img.Visible)
                {
                    // The image's own pixel size is passed to the locator; DrawImage later scales
                    // the image into whatever imgArea Calculate returns.
                    img.Size = this.HeaderImage.Size;
                    img.Alignment = this.HeaderImageAlign;
                    img.Padding = this.HeaderImagePadding;
                }
                ContentLocator.ContentInfo txt = locator.Content2;
                txt.Visible = !String.IsNullOrEmpty(this.HeaderText);
                if (txt.Visible)
                {
                    // The text is measured with the header font and rounded up, so 57.3x12.1
                    // becomes 58x13 and the size given to the locator is never smaller than the
                    // measured string.
                    SizeF txtSize = graphics.MeasureString(this.HeaderText, this.HeaderFont);
                    txt.Size = new Size((int)Math.Ceiling(txtSize.Width), (int)Math.Ceiling(txtSize.Height));
                    txt.Alignment = this.HeaderTextAlign;
                    txt.Padding = this.HeaderTextPadding;
                }
                Rectangle imgArea;
                Rectangle txtArea;
                locator.Calculate(rect, out imgArea, out txtArea);
                if (img.Visible)
                {
                    graphics.DrawImage(HeaderImage, imgArea);
                }
                if (txt.Visible)
                {
                    using (StringFormat strFmt = new StringFormat())
                    {
                        using (SolidBrush txtBrush = new SolidBrush(this.HeaderForeColor))
                        {
                            // The text is centered vertically, placed at the near edge, kept on
                            // one line, and cut with an ellipsis when txtArea is too narrow. Its
                            // position within the header therefore comes from the alignment and
                            // padding given to the locator.
                            strFmt.LineAlignment = StringAlignment.Center;
                            strFmt.Alignment = StringAlignment.Near;
                            strFmt.Trimming = StringTrimming.EllipsisCharacter;
                            strFmt.FormatFlags = StringFormatFlags.NoWrap;
                            graphics.DrawString(HeaderText, HeaderFont, txtBrush, txtArea, strFmt);
                        }
                    }
                }
            }
            finally
            {
                if (gState != null) { graphics.Restore(gState); }
            }
        }
        /// <summary>
        /// 各種プロパティ変更対応再描画処理
        /// </summary>
        private void refreshDisplay(RefreshParts parts)
        {
            // Deferring is harmless because EndInit calls this method again with All after
            // clearing IsInitializing.
            if (this.IsInitializing) { return; } //初期化中は後回し

            bool needHeaderRedraw = false;
            bool needContainerRedraw = false;
            // Each flag is tested separately, so a combined value such as All runs every branch in
            // one call.
            if ((parts & RefreshParts.HeaderContent) == RefreshParts.HeaderContent)
            {
                // Fore color and font are mirrored onto the header panel; drawHeaderContent still
                // reads them from the properties.
                this.dHeaderPanel.ForeColor = this.propSettings.HeaderForeColor;
                this.dHeaderPanel.Font = this.propSettings.HeaderFont;
                needHeaderRedraw = true;
            }
            if ((parts & RefreshParts.HeaderBackground) == RefreshParts.HeaderBackground)
            {
                // The header panel paints the background image itself from these two values,
                // underneath the output of the Paint handler.
                this.dHeaderPanel.BackgroundImage = this.propSettings.HeaderBackImage;
                this.dHeaderPanel.BackgroundImageLayout = this.propSettings.HeaderBackImageLayout;
                needHeaderRedraw = true;
            }
            if ((parts & RefreshParts.HeaderBehavior) == RefreshParts.HeaderBehavior)
            {
                needHeaderRedraw = true;
            }
            // This matches HeaderLayout, ContainerLayout or both, because Layout is their union.
            if ((parts & RefreshParts.Layout) != 0)
            {
                //autoSizeによるレイアウト不具合対策
                try
                {
                    // SuspendLayout keeps the visibility, size and docking changes from each
                    // triggering its own layout pass; the finally block guarantees ResumeLayout
                    // even if a setter throws.
                    this.SuspendLayout();
                    this.dHeaderPanel.Visible = this.propSettings.HeaderVisible;
                    this.dContainerPanel.Visible = this.propSettings.ContainerVisible;
                    if (this.propSettings.ContainerVisible)
                    {
                        // Expanded: restore the remembered size. OnResize then copies the same
                        // value straight back into fullSize.
                        this.Size = this.fullSize;
                    }
                    else
                    {
                        // Collapsed: keep the full extent along the header and set the other
                        // dimension to the thickness, or to 0 when the header is hidden. For a Top
                        // header of thickness 32 with fullSize 250x200, the control becomes
                        // 250x32.
                        switch (this.propSettings.HeaderAlign)
                        {
                            case HeaderAlignment.Top:
                            case HeaderAlignment.Bottom:
                                this.Width = this.fullSize.Width;
                                this.Height = this.propSettings.HeaderVisible ? this.propSettings.HeaderThickness : 0;
                                break;
                            case HeaderAlignment.Left:
                            case HeaderAlignment.Right:
                                this.Width = this.propSettings.HeaderVisible ? this.propSettings.HeaderThickness : 0;
                                this.Height = this.fullSize.Height;
                                break;
                        }
                    }
                    // Docking is set before thickness because HeaderControlThickness writes Height
                    // or Width according to the Dock it finds.
                    this.HeaderControlAlign = this.propSettings.HeaderAlign;
                    this.HeaderControlThickness = this.propSettings.HeaderThickness;
                }
                finally
                {
                    this.ResumeLayout();
                }
                // A layout change can move both panels, so both are repainted.
                needHeaderRedraw = true;
                needContainerRedraw = true;
            }
            if (needHeaderRedraw) { this.dHeaderPanel.Invalidate(); }
            if (needContainerRedraw) { this.dContainerPanel.Invalidate(); }
        }

        /// <summary>
        /// Receives the delegate value read at the call site and invokes it with a new EventArgs; a
        /// null delegate means there are no subscribers, and nothing happens.
        /// </summary>
        private void raiseNotifyEvent(EventHandler handler)
        {
            if (handler != null) { handler(this, new EventArgs()); }
        }
        #endregion

    }
}
