/*
 * Shows one read-only row for a string parameter: a name on the left, shown either as a plain
 * label or as a link, then the value, the unit, the range and an info button, all docked to the
 * right. Most public properties pass straight through to these child controls; the name text,
 * tooltip and alignment are written to both the label and the link so that switching between them
 * keeps the same look. The constructor builds the children and then captures default settings. The
 * ShouldSerialize and Reset methods, which the Windows Forms designer finds by name, compare
 * against and restore those defaults.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace CalvaVik.SetupSystem.SS00100.Control
{
    /// <summary>
    /// 文字列型パラメータの表示用コントロール
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(TextBox))]
    [Description("文字列型パラメータの表示用コントロール")]
    public partial class StringParameterView : UserControl
    {

        /// <summary>
        /// Default for LinkEnabled: at construction the plain label is shown and the link is
        /// hidden.
        /// </summary>
        private static readonly bool Default_LinkEnabled = false;
        /// <summary>
        /// Default for NameText; applied at construction, it replaces the designer placeholder
        /// texts of the name label and link.
        /// </summary>
        private static readonly string Default_NameText = string.Empty;


        /// <summary>
        /// Default for InfoVisible: the info button starts hidden.
        /// </summary>
        private static readonly bool Default_InfoVisible = false;

        //デフォルト値を保持する領域
        PropertySettings defaultSettings;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StringParameterView()
        {
            // Must run first, because every property and captureDefaultSettings use the child
            // controls it creates.
            InitializeComponent();

            // Reads values that InitializeComponent has just set, so it must come after that call.
            captureDefaultSettings();
        }

        #region プロパティ値

        /// <summary>
        /// パラメータ名称リンククリック時イベント
        /// </summary>
        public event LinkLabelLinkClickedEventHandler LinkClicked
        {
            // Handlers are attached to the inner link label, so the sender they receive is that
            // link label, not this control.
            add { dNameLink.LinkClicked += value; }
            remove { dNameLink.LinkClicked -= value; }
        }

        /// <summary>
        /// 詳細説明クリック時イベント
        /// </summary>
        public event System.EventHandler InfoClicked
        {
            // As with LinkClicked, the sender handlers receive is the inner info button.
            add { dInfo.Click += value; }
            remove { dInfo.Click -= value; }
        }


        /// <summary>
        /// 名称をリンクにするか否かを設定・取得する。
        /// </summary>
        [Description("名称をリンクにするか否かを設定・取得する。")]
        [Category("StringParameterView")]
        public bool LinkEnabled
        {
            // Only the link's state is read; the setter always keeps the label in the opposite
            // state.
            get { return dNameLink.Enabled; }
            set
            {
                // The label and the link both fill dNamePanel, so exactly one of them is enabled
                // and visible; this setter also overrides any earlier NameVisible setting.
                dNameLink.Enabled = value;
                dNameLink.Visible = value;
                dNameLabel.Enabled = !value;
                dNameLabel.Visible = !value;
            }
        }


        /// <summary>
        /// パラメータ名称を設定・取得する。
        /// </summary>
        [Description("パラメータ名称を設定・取得する。")]
        [Category("StringParameterView:Name")]
        [Localizable(true)]
        public string NameText
        {
            // The setter writes both controls, so reading the label gives the same text whichever
            // one is showing.
            get { return dNameLabel.Text; }
            set
            {
                dNameLabel.Text = value;
                dNameLink.Text = value;
            }
        }

        /// <summary>
        /// パラメータ名称に対するチップテキストを設定・取得する。
        /// </summary>
        [Description("パラメータ名称に対するチップテキストを設定・取得する。")]
        [DefaultValue(null)]
        [Localizable(true)]
        [Category("StringParameterView:Name")]
        public string NameTip
        {
            // Only the label's tip is read; the setter gives both controls the same tip.
            get { return dToolTip.GetToolTip(dNameLabel); }
            set
            {
                dToolTip.SetToolTip(dNameLabel, value);
                dToolTip.SetToolTip(dNameLink, value);
            }
        }

        /// <summary>
        /// パラメータ名称の配置を設定・取得する。
        /// </summary>
        [Description("パラメータ名称の配置を設定・取得する。")]
        [Category("StringParameterView:Name")]
        public ContentAlignment NameAlign
        {
            get { return dNameLabel.TextAlign; }
            // Chained assignment gives the label and the link the same alignment.
            set { dNameLabel.TextAlign = dNameLink.TextAlign = value; }
        }

        /// <summary>
        /// 名称リンク有効時の動作を設定・取得する。
        /// </summary>
        [Description("名称リンク有効時の動作を設定・取得する。")]
        [Category("StringParameterView:Name")]
        public LinkBehavior NameLinkBehavior
        {
            // Affects the link only; the plain label has no link behavior.
            get { return dNameLink.LinkBehavior; }
            set { dNameLink.LinkBehavior = value; }
        }


        /// <summary>
        /// 名称リンク有効時のリンク色を設定・取得する。
        /// </summary>
        [Description("名称リンク有効時のリンク色を設定・取得する。")]
        [Category("StringParameterView:Name")]
        public Color NameLinkColor
        {
            // Used only while LinkEnabled is true, because otherwise the link is hidden.
            get { return dNameLink.LinkColor; }
            set
            {
                dNameLink.LinkColor = value;
            }
        }

        /// <summary>
        /// 名称リンク有効時のアクティブリンク色を設定・取得する。
        /// </summary>
        [Description("名称リンク有効時のアクティブリンク色を設定・取得する。")]
        [Category("StringParameterView:Name")]
        public Color NameLinkActiveColor
        {
            // Applies to the link only, like NameLinkColor.
            get { return dNameLink.ActiveLinkColor; }
            set
            {
                dNameLink.ActiveLinkColor = value;
            }
        }


        /// <summary>
        /// 名称表示エリアの表示・非表示を設定
        /// </summary>
        [Description("名称表示エリアの表示・非表示を設定")]
        [Category("StringParameterView:Name")]
        public bool NameVisible
        {
            // Write-only and combined with the current LinkEnabled. For example, NameVisible false
            // hides both, and true with LinkEnabled true shows only the link. Setting LinkEnabled
            // later sets visibility again from its own value.
            set
            {
                dNameLink.Visible = value && LinkEnabled;
                dNameLabel.Visible = value && !LinkEnabled;
            }
        }

        /// <summary>
        /// 名称表示エリアの幅を取得する。
        /// </summary>
        [Description("名称表示エリアの幅を取得する。")]
        [Category("StringParameterView:Name")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int NameWidth
        {
            // The label fills the space the right-docked parts leave. At the default size this is
            // 520 - 120 - 85 - 140 - 19 = 156.
            get { return dNameLabel.Width; }
        }

        /// <summary>
        /// データソースを設定・取得する。
        /// </summary>
        [Description("データソースを設定・取得する。")]
        [Category("StringParameterView:Value")]
        public string Value
        {
            // Text of the display label; the control has no editing and no validation.
            get { return dStringValue.Text; }
            set
            {
                dStringValue.Text = value;
            }
        }

        /// <summary>
        /// パラメータ値の配置を設定・取得する。
        /// </summary>
        [Description("パラメータ値の配置を設定・取得する。")]
        [Category("StringParameterView:Value")]
        public ContentAlignment ValueAlign
        {
            get { return dStringValue.TextAlign; }
            set { dStringValue.TextAlign = value; }
        }

        /// <summary>
        /// 値表示エリアの幅を設定・取得する。
        /// </summary>
        [Description("値表示エリアの幅を設定・取得する。")]
        [Category("StringParameterView:Value")]
        public int ValueWidth
        {
            // The value label is anchored left and right inside this panel, so it stretches with
            // the panel. Because the panel is docked right, a wider value area makes the name area
            // narrower.
            get { return dValuePanel.Width; }
            set { dValuePanel.Width = value; }
        }

        /// <summary>
        /// パラメータ単位の表示有無を設定・取得する。
        /// </summary>
        [Description("パラメータ単位の表示有無を設定・取得する。")]
        [Category("StringParameterView:Unit")]
        public bool UnitVisible
        {
            // Hiding this right-docked label gives its width back to the name area.
            get { return dUnit.Visible; }
            set { dUnit.Visible = value; }
        }
        

        /// <summary>
        /// パラメータ単位文字列を設定・取得する。
        /// </summary>
        [Description("パラメータ単位文字列を設定・取得する。")]
        [Localizable(true)]
        [Category("StringParameterView:Unit")]
        public string UnitText
        {
            // Localizable, and the designer places its initial text, "[Hz]".
            get { return dUnit.Text; }
            set { dUnit.Text = value; }
        }



        /// <summary>
        /// パラメータ単位表示エリアの幅を設定・取得する。
        /// </summary>
        [Description("パラメータ単位表示エリアの幅を設定・取得する。")]
        [Category("StringParameterView:Unit")]
        public int UnitWidth
        {
            // Width of the right-docked unit label; changing it resizes the name area by the
            // opposite amount.
            get { return dUnit.Width; }
            set { dUnit.Width = value; }
        }

        /// <summary>
        /// パラメータ設定値範囲の表示有無を設定・取得する。
        /// </summary>
        [Description("パラメータ設定値範囲の表示有無を設定・取得する。")]
        [Category("StringParameterView:Range")]
        public bool RangeVisible
        {
            get { return dRange.Visible; }
            // Like UnitVisible, hiding the range gives its width to the name area.
            set { dRange.Visible = value; }
        }


        /// <summary>
        /// パラメータ範囲表示エリアの幅を設定・取得する。（幅調整用）
        /// </summary>
        [Description("パラメータ範囲表示エリアの幅を設定・取得する。（幅調整用）")]
        [Category("StringParameterView:Range")]
        public int RangeWidth
        {
            // The designer leaves the range label without text, so its content has to be set
            // elsewhere.
            get { return dRange.Width; }
            set { dRange.Width = value; }
        }

        
        /// <summary>
        /// パラメータ値のエラー状態を取得する。
        /// </summary>
        [Description("パラメータ値のエラー状態を取得する。")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("StringParameterView:Value")]
        public bool ValueError
        {
            // Always false; it is hidden from the property grid and not serialized.
            get { return false; }
        }

        /// <summary>
        /// 詳細説明ボタンの表示有無を設定・取得する。
        /// </summary>
        [Description("詳細説明ボタンの表示有無を設定・取得する。")]
        [Category("StringParameterView:Info")]
        public bool InfoVisible
        {
            // Designer default is visible, but the constructor sets it to Default_InfoVisible.
            get { return dInfo.Visible; }
            set { dInfo.Visible = value; }
        }

        /// <summary>
        /// 詳細説明ボタンの使用有無を設定・取得する。
        /// </summary>
        [Description("詳細説明ボタンの使用有無を設定・取得する。")]
        [Category("StringParameterView:Info")]
        public bool InfoEnabled
        {
            // A disabled button stays visible but does not raise InfoClicked.
            get { return dInfo.Enabled; }
            set { dInfo.Enabled = value; }
        }
        #endregion

        #region デフォルト値復帰メソッド
        /// <summary>
        /// デフォルト値を設定する
        /// </summary>
        private void captureDefaultSettings()
        {

            // Three entries come from the constants, and the rest take the values
            // InitializeComponent left on the children, so those count as default until changed.
            defaultSettings = new PropertySettings()
            {
                LinkEnabled = Default_LinkEnabled,
                NameText = Default_NameText,
                NameAlign = dNameLabel.TextAlign,
                NameLinkBehavior = dNameLink.LinkBehavior,
                NameLinkColor = dNameLink.LinkColor,
                NameLinkActiveColor = dNameLink.ActiveLinkColor,
                ValueWidth = dValuePanel.Width,
                InfoVisible = Default_InfoVisible,
            };

            // These three lines apply the constant defaults to the controls, so the live values
            // match defaultSettings and no ShouldSerialize method returns true straight after
            // construction.
            ResetLinkEnabled();
            ResetNameText();
            ResetInfoVisible();
        }

        /// <summary>
        /// 指定値がデフォルト値と比較し、等しければ false を等しくなければtrueを返す。
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeLinkEnabled() { return !object.Equals(LinkEnabled, defaultSettings.LinkEnabled); }
        /// <summary>
        /// Each method tells the designer to write a property only when it differs from the
        /// captured default. For example, NameText "" against default "" returns false and nothing
        /// is written.
        /// </summary>
        private bool ShouldSerializeNameText() { return !object.Equals(NameText, defaultSettings.NameText); }
        private bool ShouldSerializeNameAlign() { return !object.Equals(NameAlign, defaultSettings.NameAlign); }
        private bool ShouldSerializeNameLinkBehavior() { return !object.Equals(NameLinkBehavior, defaultSettings.NameLinkBehavior); }
        private bool ShouldSerializeNameLinkColor() { return !object.Equals(NameLinkColor, defaultSettings.NameLinkColor); }
        private bool ShouldSerializeNameLinkActiveColor() { return !object.Equals(NameLinkActiveColor, defaultSettings.NameLinkActiveColor); }
        /// <summary>
        /// ValueWidth is compared with the panel's width after InitializeComponent, 120 at design
        /// size.
        /// </summary>
        private bool ShouldSerializeValueWidth() { return !object.Equals(ValueWidth, defaultSettings.ValueWidth); }
        /// <summary>
        /// The InfoVisible default is the constant false, not the designer's visible state.
        /// </summary>
        private bool ShouldSerializeInfoVisible() { return !object.Equals(InfoVisible, defaultSettings.InfoVisible); }

        /// <summary>
        /// デフォルト値に復帰する。
        /// </summary>
        private void ResetLinkEnabled() { LinkEnabled = defaultSettings.LinkEnabled; }
        /// <summary>
        /// Only LinkEnabled, NameText and InfoVisible have a Reset method; the other properties
        /// that have ShouldSerialize methods have no Reset method.
        /// </summary>
        private void ResetNameText() { NameText = defaultSettings.NameText; }
        private void ResetInfoVisible() { InfoVisible = defaultSettings.InfoVisible; }

        #endregion

        #region プライベートメソッド

        #region プロパティ設定値格納クラス
        /// <summary>
        /// プロパティ設定値格納クラス
        /// </summary>
        private class PropertySettings
        {
            /// <summary>
            /// Holds one default value for each property checked by a ShouldSerialize method; it is
            /// filled once, in captureDefaultSettings.
            /// </summary>
            public bool LinkEnabled { get; set; }
            public string NameText { get; set; }
            public ContentAlignment NameAlign { get; set; }
            public LinkBehavior NameLinkBehavior { get; set; }
            public Color NameLinkColor { get; set; }
            public Color NameLinkActiveColor { get; set; }
            public int ValueWidth { get; set; }
            public bool InfoVisible { get; set; }
        }
        #endregion
        #endregion

    }
}
