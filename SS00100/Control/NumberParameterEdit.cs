/*
 * Builds a one-row editor for a numeric parameter from a name label or link, a number editor, unit
 * and range labels and an info button. The right-hand parts are docked right and the name fills
 * the rest. Properties read and write child controls directly, and events hand their handlers to a
 * child, so little state lives here. The exception is propValueIncrement, the configured spin step
 * shared by ReadOnly, ValueDecimalPlaces and ValueIncrement. The constructor records designer-time
 * values in defaultSettings and applies some defaults; the ShouldSerialize and Reset pairs compare
 * against and restore that record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS00100.Control
{
    /// <summary> 数値型パラメータの編集コントロール </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(NumericUpDown))]
    [Description("数値型パラメータの編集コントロール")]
    public partial class NumberParameterEdit : UserControl, IParameterEditControl
    {
        /// <summary> コンストラクタ </summary>
        public NumberParameterEdit()
        {
            // InitializeComponent must run first, because captureDefaultSettings reads the widths,
            // colours, alignments and editor settings of the child controls created here, and the
            // Reset calls inside it write to those controls.
            InitializeComponent();
            // After this call defaultSettings is filled and propValueIncrement holds the editor's
            // designed step of 1, set through the ValueIncrement setter by ResetValueIncrement;
            // before it the field is still 0.
            captureDefaultSettings();
        }

        /// <summary> スピンボタン変化量の保持値 </summary>
        private Decimal propValueIncrement;

        #region デザイナに表示するプロパティのデフォルト値

        /// <summary> 名称がリンクであるか否か </summary>
        private static readonly Boolean Default_LinkEnabled = false;
        /// <summary> 名称文字列 </summary>
        private static readonly String Default_NameText = String.Empty;

        // 2013/07/16 追 MOD-090019-ES01:編集欄と合わせて、追加表示機能が必要
        /// <summary> 単位表示の有無 </summary>
        private static readonly Boolean Default_UnitVisible = true;
        /// <summary> 単位文字列 </summary>
        private static readonly String Default_UnitText = String.Empty;
        /// <summary> 設定範囲表示の有無 </summary>
        private static readonly Boolean Default_RangeVisible = true;
        /// <summary> 範囲文字列 </summary>
        private static readonly String Default_RangeText = String.Empty;
        //追

        private static readonly Boolean Default_InfoVisible = false;
        #endregion

        #region デザイナに表示するプロパティのイベント

        /// <summary> 名称がリンクであるとき、リンクがクリックされたときに発生するイベント </summary>
        public event LinkLabelLinkClickedEventHandler LinkClicked
        {
            // Handlers are attached straight to the inner LinkLabel with no wrapper, so the sender
            // a handler receives is that link label rather than this control.
            add
            {
                dNameLink.LinkClicked += value;
            }
            remove
            {
                dNameLink.LinkClicked -= value;
            }
        }

        /// <summary> ボタンがクリックされときに発生するイベント </summary>
        public event EventHandler InfoClicked {
            // Subscriptions go to the info button's own Click event, so clicks elsewhere on the
            // row do not raise it.
            add {
                dInfo.Click += value;
            }
            remove {
                dInfo.Click -= value;
            }
        }

        /// <summary> パラメータ値が変更されたときに発生するイベント </summary>
        public event EventHandler ValueChanged
        {
            // Nothing is stored here; the handler lives on the inner number editor, which decides
            // when the event is raised.
            add
            {
                dNumberEdit.ValueChanged += value;
            }
            remove
            {
                dNumberEdit.ValueChanged -= value;
            }
        }

        /// <summary> パラメータ表示が変更されたときに発生するイベント </summary>
        public event EventHandler DisplayChanged
        {
            // Forwarded to the inner editor the same way as ValueChanged, so adding and removing
            // must use the same delegate to detach it.
            add
            {
                dNumberEdit.DisplayChanged += value;
            }
            remove
            {
                dNumberEdit.DisplayChanged -= value;
            }
        }
        #endregion



        /// <summary> 編集コントロールの「リンク機能の有無」プロパティ </summary>
        [Category("NumberParameterEdit")]
        [Description("名称をリンクにするか否かを設定・取得する。")]
        public Boolean LinkEnabled
        {
            // Only the link's state is read; the setter always gives the label the opposite state,
            // so the two stay complementary as long as their Enabled flags are changed only here.
            get
            {
                return dNameLink.Enabled;
            }
            set
            {
                // The link and the label both fill the same name panel, so one is enabled and
                // visible at a time: true shows the clickable link, false shows the plain label
                // carrying the same text.
                dNameLink.Enabled = value;
                dNameLink.Visible = value;

                dNameLabel.Enabled = !value;
                dNameLabel.Visible = !value;
            }
        }

        /// <summary> 編集コントロールの「値の編集可否」プロパティ </summary>
        [Category("NumberParameterEdit")]
        [Description("数値が編集可能であるかを設定・取得する。")]
      public Boolean EditEnabled
        {
            // EditEnabled and ValueEnabled read and write the same inner Enabled flag, so setting
            // one changes what the other returns.
            get
            {
              return dNumberEdit.Enabled;
            }
            set
            {
              dNumberEdit.Enabled = value;
            }
        }

        /// <summary> 編集コントロールの「値の読み取り専用設定」プロパティ </summary>
        [Category("NumberParameterEdit")]
        [Description("数値が読み取り専用であるかを設定・取得する。")]
        public Boolean ReadOnly
        {
            get
            {
                return dNumberEdit.ReadOnly;
            }
            set
            {
                // Besides locking the text, the editor's step is then set to 0 so the spin buttons
                // cannot change the value. propValueIncrement is left untouched, so clearing
                // ReadOnly puts the configured step back. The condition reads the getter after
                // assignment, so it relies on the editor reporting the value just set.
                dNumberEdit.ReadOnly = value;

                // 以下は、2012/07/04にBug対応のため、追加処理
                dNumberEdit.Increment = (ReadOnly) ? 0 : propValueIncrement;
            }
        }

        /// <summary> パラメータ名へ直接アクセスするプロパティ </summary>
        [Category("NumberParameterEdit:Name")]
        [Localizable(true)]
        [Description("パラメータ名称を設定・取得する。")]
        public String NameText
        {
            // Only the label is read; the setter writes the same text to both name controls, so
            // either would give the same result.
            get
            {
                return dNameLabel.Text;
            }
            set
            {
                dNameLabel.Text = value;
                dNameLink.Text = value;
            }
        }

        /// <summary> チップテキストへ直接アクセスするプロパティ </summary>
        [Category("NumberParameterEdit:Name")]
        [Localizable(true)]
        [DefaultValue(null)]
        [Description("パラメータ名称に対するチップテキストを設定・取得する。")]
        public String NameTip
        {
            get
            {
                return dToolTip.GetToolTip(dNameLabel);
            }
            // The tip is registered on both name controls so it appears on whichever one
            // LinkEnabled made visible; the getter reads it back from the label only.
            set
            {
                dToolTip.SetToolTip(dNameLabel, value);
                dToolTip.SetToolTip(dNameLink, value);
            }
        }

        /// <summary> パラメータ名の表示を操作します </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("パラメータ名称の配置を設定・取得する。")]
        public ContentAlignment NameAlign
        {
            get
            {
                return dNameLabel.TextAlign;
            }
            // Both name controls get the same alignment, so switching LinkEnabled does not move
            // the text.
            set
            {
                dNameLabel.TextAlign = value;
                dNameLink.TextAlign = value;
            }
        }

        /// <summary> パラメータ名称の表示を操作します </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("名称リンク有効時の動作を設定・取得する。")]
        public LinkBehavior NameLinkBehavior
        {
            // This and the two colour properties below exist only on the link control; they are
            // kept while the label is shown and apply once LinkEnabled is true.
            get
            {
                return dNameLink.LinkBehavior;
            }
            set
            {
                dNameLink.LinkBehavior = value;
            }
        }

        /// <summary> パラメータ名称の表示を操作します </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("名称リンク有効時のリンク色を設定・取得する。")]
        public Color NameLinkColor
        {
            get
            {
                return dNameLink.LinkColor;
            }
            set
            {
                dNameLink.LinkColor = value;
            }
        }

        /// <summary> パラメータ名称の表示を操作します </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("名称リンク有効時のアクティブリンク色を設定・取得する。")]
        public Color NameLinkActiveColor
        {
            get
            {
                return dNameLink.ActiveLinkColor;
            }
            set
            {
                dNameLink.ActiveLinkColor = value;
            }
        }

        /// <summary> 名称表示エリアの表示・非表示を設定 </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("名称表示エリアの表示・非表示を設定")]
        public Boolean NameVisible
        {
            // Only the name control that LinkEnabled chose is shown.
            set
            {
                // There is no getter, and a later LinkEnabled assignment makes one of the two name
                // controls visible again whatever was set here.
                dNameLink.Visible = value && LinkEnabled;
                dNameLabel.Visible = value && !LinkEnabled;
            }
        }

        /// <summary> 名称表示エリアの幅を取得 </summary>
        [Category("NumberParameterEdit:Name")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("名称表示エリアの幅を取得する。")]
        public Int32 NameWidth
        {
            // The width is never set directly: the name panel fills what the right-docked value
            // panel, unit, range and info button leave. With the designed sizes, 520 − (120 + 85 +
            // 140 + 19) = 156.
            get
            {
                return dNameLabel.Width;
            }
        }

        /// <summary> 値表示 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値のデータタイプを設定・取得する。")]
        public DataType ValueDataType
        {
            get
            {
                return dNumberEdit.DataType;
            }
            set
            {
                dNumberEdit.DataType = value;
            }
        }

        /// <summary> 値表示 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の少数桁数を設定・取得する。")]
        public int ValueDecimalPlaces
        {
            get
            {
                return dNumberEdit.DecimalPlaces;
            }
            set
            {
                // After the decimal places change, the next line re-reads the inner editor's step
                // into propValueIncrement when not read-only, so the step the editor now holds
                // replaces the one kept here.
                dNumberEdit.DecimalPlaces = value;

                // 以下は、2012/07/04にBug対応のため、追加処理
                if (!ReadOnly) propValueIncrement = dNumberEdit.Increment;
                // The guard above matters because the editor's step is 0 while read-only; copying
                // it then would overwrite the kept step with 0 and lose it for when ReadOnly is
                // cleared.
                dNumberEdit.Increment = (ReadOnly) ? 0 : propValueIncrement;
            }
        }

        /// <summary> 値表示 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値を設定・取得する。")]
        public Decimal Value
        {
            get
            {
                return dNumberEdit.Value;
            }
            // Written straight to the editor; this setter does no check against ValueMin or
            // ValueMax, so any limiting is left to the editor.
            set
            {
                dNumberEdit.Value = value;
            }
        }

        /// <summary> 値表示 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の最小値を設定・取得する。")]
        public Decimal ValueMin
        {
            get
            {
                return dNumberEdit.MinValue;
            }
            // The designed range is the full Int32 span, −2147483648 to 2147483647. This setter
            // passes only the decimal bound to the editor.
            set
            {
                dNumberEdit.MinValue = value;
            }
        }

        /// <summary> 値表示 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の最大値を設定・取得する。")]
        public Decimal ValueMax
        {
            get
            {
                return dNumberEdit.MaxValue;
            }
            set
            {
                dNumberEdit.MaxValue = value;
            }
        }

        /// <summary> 値表示 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値のスピンボタン変化量を設定・取得する。")]
        public Decimal ValueIncrement
        {
            get
            {
                // Returns the kept step, not the editor's, so it reports the configured step even
                // while the editor's step is 0 for read-only.
                return propValueIncrement;
            }
            set
            {
                // The kept step is updated even while read-only so it takes effect when ReadOnly
                // is cleared. With ReadOnly true, setting 5 leaves the editor step at 0 while this
                // getter returns 5; setting ReadOnly false then gives the editor 5.
                propValueIncrement = value;

                // 以下は、2012/07/04にBug対応のため、変更
                dNumberEdit.Increment = (ReadOnly) ? 0 : propValueIncrement;
            }
        }

        /// <summary> 値表示 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の配置を設定・取得する。")]
        public HorizontalAlignment ValueAlign
        {
            get
            {
                return dNumberEdit.TextAlign;
            }
            set
            {
                dNumberEdit.TextAlign = value;
            }
        }

        /// <summary> 10進/16進表示モード設定プロパティ </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の表示モードを設定・取得する。")]
        public ExtDecimalHexaInput.DecimalHexaType ValueDisplayType
        {
            get
            {
                return dNumberEdit.DisplayType;
            }
            set
            {
                dNumberEdit.DisplayType = value;
            }
        }

        /// <summary> [0]パディングフラグ </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値が16進表示モードの場合にゼロ埋めを行うか否かを設定・取得する。")]
        public Boolean ValueHexZeroPadding
        {
            get
            {
                return dNumberEdit.HexaZeroPadding;
            }
            set
            {
                dNumberEdit.HexaZeroPadding = value;
            }
        }

        /// <summary>
        /// "H"ラベルの表示可非可フラグ
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値が16進表示モードの場合に\"H\"ラベルを表示するかどうか")]
        public Boolean ValueHexLabelVisible
        {
            get
            {
                return dNumberEdit.HexLabelVisible;
            }
            set
            {
                dNumberEdit.HexLabelVisible = value;
            }
        }

        /// <summary> 値表示エリアの幅を指定する。 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("値表示エリアの幅を設定・取得する。")]
        public Int32 ValueWidth
        {
            get
            {
                return dValuePanel.Width;
            }
            // The editor inside is anchored left and right, so it stretches with the panel, and
            // the name area to the left gives up or gains the same width.
            set
            {
                dValuePanel.Width = value;
            }
        }

        /// <summary> パラメータ値編集欄の有効状態 </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値編集欄の有効状態を設定・取得する。")]
        public Boolean ValueEnabled
        {
            get
            {
                return dNumberEdit.Enabled;
            }
            set
            {
                dNumberEdit.Enabled = value;
            }
        }

        /// <summary> パラメータ値のエラー状態を取得する。 </summary>
        [Category("NumberParameterEdit:Value")]
        [Browsable(false)]
        [Description("パラメータ値のエラー状態を取得する。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean ValueError
        {
            // A read-only view of the editor's IsError flag; it is hidden from the property grid
            // and never written into designer code.
            get
            {
                return dNumberEdit.IsError;
            }
        }

        /// <summary> パラメータ単位の表示有無 </summary>
        [Category("NumberParameterEdit:Unit")]
        [Description("パラメータ単位の表示有無を設定・取得する。")]
        public Boolean UnitVisible
        {
            // Control.Visible reports effective visibility, so this returns false while the row
            // itself or a parent is hidden, even if the unit was set visible.
            get
            {
                return dUnit.Visible;
            }
            // A hidden right-docked label takes no space, so hiding the unit widens the name area
            // by its width, 85 with the designed size.
            set
            {
                dUnit.Visible = value;
            }
        }

        /// <summary> パラメータ単位 </summary>
        [Category("NumberParameterEdit:Unit")]
        [Description("パラメータ単位文字列を設定・取得する。")]
        [Localizable(true)]
        public String UnitText
        {
            get
            {
                return dUnit.Text;
            }
            // The constructor replaces the designer's sample unit text with an empty string
            // through ResetUnitText.
            set
            {
                dUnit.Text = value;
            }
        }

        /// <summary> パラメータ単位表示エリアの幅を設定する。 </summary>
        [Category("NumberParameterEdit:Unit")]
        [Description("パラメータ単位表示エリアの幅を設定・取得する。")]
        public Int32 UnitWidth
        {
            get
            {
                return dUnit.Width;
            }
            set
            {
                dUnit.Width = value;
            }
        }

        /// <summary> パラメータの設定値範囲 </summary>
        [Category("NumberParameterEdit:Range")]
        [Description("パラメータ設定値範囲の表示有無を設定・取得する。")]
        public Boolean RangeVisible
        {
            get
            {
                return dRange.Visible;
            }
            set
            {
                dRange.Visible = value;
            }
        }

        /// <summary> パラメータの設定値範囲 </summary>
        [Category("NumberParameterEdit:Range")]
        [Description("パラメータ設定値範囲文字列を設定・取得する。")]
        [Localizable(true)]
        public String RangeText
        {
            get
            {
                return dRange.Text;
            }
            // Free text with no link to ValueMin or ValueMax, so callers must update it themselves
            // when the range changes.
            set
            {
                dRange.Text = value;
            }
        }

        /// <summary> 範囲表示エリアの幅を設定する。 </summary>
        [Category("NumberParameterEdit:Range")]
        [Description("パラメータ範囲表示エリアの幅を設定・取得する。")]
        public Int32 RangeWidth
        {
            get
            {
                return dRange.Width;
            }
            // Like UnitWidth and ValueWidth, any change here is taken from or given to the
            // fill-docked name area.
            set
            {
                dRange.Width = value;
            }
        }

        /// <summary> ボタン表示の有無を操作します </summary>
        [Category("NumberParameterEdit:Info")]
        [Description("詳細説明ボタンの表示有無を設定・取得する。")]
        public Boolean InfoVisible {
            get {
                return dInfo.Visible;
            }
            set {
                dInfo.Visible = value;
            }
        }

        /// <summary> ボタン有効/無効を操作します </summary>
        public Boolean InfoEnabled {
            // While disabled, clicks on the button do not raise InfoClicked.
            get {
                return dInfo.Enabled;
            }
            set {
                dInfo.Enabled = value;
            }
        }
        
        /// <summary> デフォルトの設定値をキャプチャする。(デザイナ設定のキャプチャ) </summary>
        private void captureDefaultSettings()
        {
            // プロパティを限定的にデフォルト値として保存する。
            // ・下記設定値は、デフォルト値に対して「非」シリアライズ化の状態で作成されることになる。（コード中に記載されることが変更されなくなる。）
            defaultSettings = new PropertySettings();
            // Sample-only values (name, unit and range texts, link and info visibility) take their
            // defaults from the static fields. Everything else copies what InitializeComponent
            // left on the child controls, so editing the designer layout moves those defaults with
            // it.
            defaultSettings.LinkEnabled = Default_LinkEnabled;
            defaultSettings.EditEnabled = dNumberEdit.Enabled;
            defaultSettings.ReadOnly = dNumberEdit.ReadOnly;
            defaultSettings.NameText = Default_NameText;
            defaultSettings.NameAlign = dNameLabel.TextAlign;
            defaultSettings.NameLinkBehavior = dNameLink.LinkBehavior;
            defaultSettings.NameLinkColor = dNameLink.LinkColor;
            defaultSettings.NameLinkActiveColor = dNameLink.ActiveLinkColor;
            defaultSettings.ValueDataType = dNumberEdit.DataType;
            defaultSettings.ValueDecimalPlaces = dNumberEdit.DecimalPlaces;
            defaultSettings.Value = dNumberEdit.Value;
            defaultSettings.ValueMin = dNumberEdit.MinValue;
            defaultSettings.ValueMax = dNumberEdit.MaxValue;
            // Captured before any reset, so this is the editor's designed step of 1, which
            // ResetValueIncrement below copies into propValueIncrement.
            defaultSettings.ValueIncrement = dNumberEdit.Increment;
            defaultSettings.ValueAlign = dNumberEdit.TextAlign;
            defaultSettings.ValueDisplayType = dNumberEdit.DisplayType;
            defaultSettings.HexZeroPadding = dNumberEdit.HexaZeroPadding;
            // Same source as EditEnabled, so both records always start equal.
            defaultSettings.ValueEnabled = dNumberEdit.Enabled;
            defaultSettings.ValueWidth = dValuePanel.Width;


            // Static defaults are used instead of the designer's sample texts, so a new control
            // starts with empty unit and range labels.
            defaultSettings.UnitVisible = Default_UnitVisible;
            defaultSettings.UnitText = Default_UnitText;
            defaultSettings.UnitWidth = dUnit.Width;
            defaultSettings.RangeVisible = Default_RangeVisible;
            defaultSettings.RangeText = Default_RangeText;
            defaultSettings.RangeWidth = dRange.Width;

            // The default is recorded here but ResetInfoVisible is not called below, so the button
            // keeps the visibility set by InitializeComponent.
            defaultSettings.InfoVisible = Default_InfoVisible;

            // プロパティのデフォルト化
            ResetLinkEnabled();
            // Together with ResetLinkEnabled just above, these resets push the static defaults
            // onto the children; for example, the sample name texts on both label and link become
            // an empty string.
            ResetNameText();
            // This seeds propValueIncrement, which the ReadOnly setter and the ValueIncrement
            // getter read; without it the kept step would stay 0 and clearing ReadOnly would give
            // the spin buttons a step of 0.
            ResetValueIncrement();
            ResetUnitVisible();
            ResetUnitText();
            ResetRangeVisible();
            ResetRangeText();
        }

        /// <summary>
        /// The Windows Forms designer finds each private ShouldSerialize-plus-property-name method
        /// by reflection and writes that property into designer code only when it returns true,
        /// here when the value differs from defaultSettings.
        /// </summary>
        private Boolean ShouldSerializeLinkEnabled()
        {
            return !LinkEnabled.Equals(defaultSettings.LinkEnabled);
        }
        /// <summary>
        /// EditEnabled and ValueEnabled compare the same flag against equal captured values, so
        /// they are written or skipped together.
        /// </summary>
        private Boolean ShouldSerializeEditEnabled()
        {
            return !EditEnabled.Equals(defaultSettings.EditEnabled);
        }
      private Boolean ShouldSerializeReadOnly()
        {
            return !ReadOnly.Equals(defaultSettings.ReadOnly);
        }
        private Boolean ShouldSerializeNameText()
        {
            return !NameText.Equals(defaultSettings.NameText);
        }
        private Boolean ShouldSerializeNameAlign()
        {
            return !NameAlign.Equals(defaultSettings.NameAlign);
        }
        private Boolean ShouldSerializeNameLinkBehavior()
        {
            return !NameLinkBehavior.Equals(defaultSettings.NameLinkBehavior);
        }
        private Boolean ShouldSerializeNameLinkColor()
        {
            return !NameLinkColor.Equals(defaultSettings.NameLinkColor);
        }
        private Boolean ShouldSerializeNameLinkActiveColor()
        {
            return !NameLinkActiveColor.Equals(defaultSettings.NameLinkActiveColor);
        }
        private Boolean ShouldSerializeValueDataType()
        {
            return !ValueDataType.Equals(defaultSettings.ValueDataType);
        }
        private Boolean ShouldSerializeValueDecimalPlaces()
        {
            return !ValueDecimalPlaces.Equals(defaultSettings.ValueDecimalPlaces);
        }
        private Boolean ShouldSerializeValue()
        {
            return !Value.Equals(defaultSettings.Value);
        }
        private Boolean ShouldSerializeValueMin()
        {
            return !ValueMin.Equals(defaultSettings.ValueMin);
        }
        private Boolean ShouldSerializeValueMax()
        {
            return !ValueMax.Equals(defaultSettings.ValueMax);
        }
        private Boolean ShouldSerializeValueIncrement()
        {
            // Compares the kept step rather than the editor's, so a read-only control whose editor
            // step is 0 is still judged by its configured step.
            return !ValueIncrement.Equals(defaultSettings.ValueIncrement);
        }
        private Boolean ShouldSerializeValueAlign()
        {
            return !ValueAlign.Equals(defaultSettings.ValueAlign);
        }
        private Boolean ShouldSerializeValueDisplayType()
        {
            return !ValueDisplayType.Equals(defaultSettings.ValueDisplayType);
        }
        private Boolean ShouldSerializeValueHexZeroPadding()
        {
            // The record field is named HexZeroPadding, but the method name must follow the
            // property name, ValueHexZeroPadding, for the designer to match them.
            return !ValueHexZeroPadding.Equals(defaultSettings.HexZeroPadding);
        }
        private Boolean ShouldSerializeValueEnabled()
        {
            return !ValueEnabled.Equals(defaultSettings.ValueEnabled);
        }
        private Boolean ShouldSerializeValueWidth()
        {
            return !ValueWidth.Equals(defaultSettings.ValueWidth);
        }
        private Boolean ShouldSerializeUnitVisible()
        {
            return !UnitVisible.Equals(defaultSettings.UnitVisible);
        }
        private Boolean ShouldSerializeUnitText()
        {
            return !UnitText.Equals(defaultSettings.UnitText);
        }
        private Boolean ShouldSerializeUnitWidth()
        {
            return !UnitWidth.Equals(defaultSettings.UnitWidth);
        }
        private Boolean ShouldSerializeRangeVisible() {
            return !RangeVisible.Equals(defaultSettings.RangeVisible);
        }
        private Boolean ShouldSerializeRangeText() {
            return !RangeText.Equals(defaultSettings.RangeText);
        }
        private Boolean ShouldSerializeRangeWidth() {
            return !RangeWidth.Equals(defaultSettings.RangeWidth);
        }
        private Boolean ShouldSerializeInfoVisible() {
            return !InfoVisible.Equals(defaultSettings.InfoVisible);
        }
        /// <summary>
        /// The matching Reset-plus-property-name methods back the property grid's Reset command.
        /// Each one goes through the public setter, so any side effects of that setter also run.
        /// </summary>
        private void ResetLinkEnabled()
        {
            LinkEnabled = defaultSettings.LinkEnabled;
        }
        private void ResetEditEnabled()
        {
            EditEnabled = defaultSettings.EditEnabled;
        }
        private void ResetReadOnly()
        {
            // Going through the ReadOnly setter also restores the editor's step from
            // propValueIncrement, or sets it to 0.
            ReadOnly = defaultSettings.ReadOnly;
        }
        private void ResetNameText()
        {
            NameText = defaultSettings.NameText;
        }
        private void ResetNameAlign()
        {
            NameAlign = defaultSettings.NameAlign;
        }
        private void ResetNameLinkBehavior()
        {
            NameLinkBehavior = defaultSettings.NameLinkBehavior;
        }
        private void ResetNameLinkColor()
        {
            NameLinkColor = defaultSettings.NameLinkColor;
        }
        private void ResetNameLinkActiveColor()
        {
            NameLinkActiveColor = defaultSettings.NameLinkActiveColor;
        }
        private void ResetValueDataType()
        {
            ValueDataType = defaultSettings.ValueDataType;
        }
        private void ResetValueDecimalPlaces()
        {
            // Goes through the ValueDecimalPlaces setter, so the kept step is refreshed from the
            // editor as part of the reset.
            ValueDecimalPlaces = defaultSettings.ValueDecimalPlaces;
        }
        private void ResetValue()
        {
            Value = defaultSettings.Value;
        }
        private void ResetValueMin()
        {
            ValueMin = defaultSettings.ValueMin;
        }
        private void ResetValueMax()
        {
            ValueMax = defaultSettings.ValueMax;
        }
        private void ResetValueIncrement()
        {
            ValueIncrement = defaultSettings.ValueIncrement;
        }
        private void ResetValueAlign()
        {
            ValueAlign = defaultSettings.ValueAlign;
        }
        private void ResetValueDisplayType()
        {
            ValueDisplayType = defaultSettings.ValueDisplayType;
        }
        private void ResetValueHexZeroPadding()
        {
            ValueHexZeroPadding = defaultSettings.HexZeroPadding;
        }
        private void ResetValueEnabled()
        {
            ValueEnabled = defaultSettings.ValueEnabled;
        }
        private void ResetValueWidth()
        {
            ValueWidth = defaultSettings.ValueWidth;
        }
        private void ResetUnitVisible()
        {
            UnitVisible = defaultSettings.UnitVisible;
        }
        private void ResetUnitText()
        {
            UnitText = defaultSettings.UnitText;
        }
        private void ResetUnitWidth()
        {
            UnitWidth = defaultSettings.UnitWidth;
        }
        private void ResetRangeVisible() {
            RangeVisible = defaultSettings.RangeVisible;
        }
        private void ResetRangeText() {
            RangeText = defaultSettings.RangeText;
        }
        private void ResetRangeWidth() {
            RangeWidth = defaultSettings.RangeWidth;
        }
        private void ResetInfoVisible() {
            // The recorded default is false, so resetting hides the info button.
            InfoVisible = defaultSettings.InfoVisible;
        }
    }
}
