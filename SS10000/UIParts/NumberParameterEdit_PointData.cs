/*
 * Wraps a numeric editor into one row of a parameter form: a name shown either as a plain label or
 * as a link, the value editor, a unit label, a range label and a help button, with the name area
 * taking whatever width the right-docked parts leave. Its properties and two events forward
 * straight to those child controls, except that the spin step is kept in its own field so that a
 * read-only editor gets a step of zero. At construction the designer layout is built, a snapshot
 * of start values is taken and some of those values are applied. The paired ShouldSerialize and
 * Reset methods compare against or restore that snapshot for the Windows Forms designer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00100.Control;


namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    /// <summary>
    /// 数値型パラメータの編集コントロール
    /// </summary>
    [ToolboxItem(true)]
    [Description("数値型パラメータの編集コントロール")]
    [ToolboxBitmap(typeof(System.Windows.Forms.NumericUpDown))]
    public partial class NumberParameterEdit_PointData : System.Windows.Forms.UserControl, IParameterEditControl
    {

        #region デフォルト設定値

        /// <summary>
        /// Fixed start values that take the place of what the designer layout sets, which gives the
        /// labels sample texts such as "label1", "[Hz]" and "(Min - Max)". captureDefaultSettings
        /// records these constants, and for the link, name, unit and range settings it writes them
        /// back onto the controls through the Reset methods.
        /// </summary>
        private static readonly bool Default_LinkEnabled = false;
        private static readonly string Default_NameText = string.Empty;
        private static readonly bool Default_UnitVisible = true;
        private static readonly string Default_UnitText = "";
        private static readonly bool Default_RangeVisible = true;
        private static readonly string Default_RangeText = "";
        private static readonly bool Default_InfoVisible = false;


        /// <summary>
        /// Snapshot of start values used by every ShouldSerialize and Reset method. It is null
        /// until the constructor's captureDefaultSettings runs, so those methods depend on
        /// construction having finished.
        /// </summary>
        private PropertySettings defaultSettings = null;

        #endregion

        /// <summary>
        /// Spin step chosen by the caller, kept apart from the inner editor's Increment because
        /// that one is forced to 0 while ReadOnly is true. It starts at 0 and becomes 1 in the
        /// constructor, when ResetValueIncrement copies in the designer's Increment.
        /// </summary>
        private decimal propValueIncrement = 0;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NumberParameterEdit_PointData()
        {
            // The layout must exist before the snapshot is taken, since captureDefaultSettings
            // reads widths, colors and number settings straight from the child controls.
            InitializeComponent();
            captureDefaultSettings();
        }

        #region イベント

        /// <summary>
        /// パラメータ名称のリンクがクリックされると発生
        /// </summary>
        public event LinkLabelLinkClickedEventHandler LinkClicked
        {
            // Handlers are attached to the link label itself, so this control keeps no handler
            // list of its own. The link can only be clicked while LinkEnabled has made it visible
            // and enabled.
            add { dNameLink.LinkClicked += value; }
            remove { dNameLink.LinkClicked -= value; }
        }

        /// <summary>
        /// 詳細説明ボタンがクリックされると発生
        /// </summary>
        public event EventHandler InfoClicked
        {
            // Same forwarding for the help button's Click; InfoVisible and InfoEnabled decide
            // whether the button can be clicked.
            add { dInfo.Click += value; }
            remove { dInfo.Click -= value; }
        }

        #endregion

        #region *** プロパティ ***

        #region Nameプロパティ

        /// <summary>
        /// 名称をリンクにするか否かを設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit")]
        [Description("名称をリンクにするか否かを設定・取得する。")]
        public bool LinkEnabled
        {
            // The link and the plain label sit in the same panel, both docked to fill it, so only
            // one of them is shown at a time. The getter treats the link's Enabled state as the
            // single source.
            get { return dNameLink.Enabled; }
            set
            {
                // Setting true shows and enables the link and hides and disables the label, and
                // setting false does the reverse. Because the name text and tip are kept on both
                // controls, they stay correct either way.
                dNameLink.Enabled = value;
                dNameLink.Visible = value;
                dNameLabel.Enabled = !value;
                dNameLabel.Visible = !value;
            }
        }

        /// <summary>
        /// 数値が編集可能であるかを設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit")]
        [Description("数値が編集可能であるかを設定・取得する。")]
        public bool EditEnabled
        {
            // EditEnabled and ValueEnabled read and write the same Enabled flag of the inner
            // editor, so changing one changes the other.
            get { return dNumberEdit.Enabled; }
            set { dNumberEdit.Enabled = value; }
        }

        /// <summary>
        /// 数値が読み取り専用であるかを設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit")]
        [Description("数値が読み取り専用であるかを設定・取得する。")]
        public bool ReadOnly
        {
            get { return dNumberEdit.ReadOnly; }
            set
            {
                // The mode must be stored first, because the next line reads ReadOnly back from
                // the editor to choose the step. Read-only gets 0, otherwise the stored step: with
                // ReadOnly false and a step of 5, the editor's Increment goes back to 5.
                dNumberEdit.ReadOnly = value;
                dNumberEdit.Increment = ReadOnly ? 0 : propValueIncrement;
            }
        }

        /// <summary>
        /// パラメータ名称を設定・取得する。
        /// </summary>
        [Localizable(true)]
        [Category("NumberParameterEdit:Name")]
        [Description("パラメータ名称を設定・取得する。")]
        public string NameText
        {
            // The getter reads only the plain label; the setter writes both controls so the name
            // survives a LinkEnabled switch.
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
        [DefaultValue(null)]
        [Localizable(true)]
        [Category("NumberParameterEdit:Name")]
        [Description("パラメータ名称に対するチップテキストを設定・取得する。")]
        public string NameTip
        {
            // Read from the plain label only. The setter puts the same tip on both controls so it
            // shows on whichever of the two is visible.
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
        [Category("NumberParameterEdit:Name")]
        [Description("パラメータ名称の配置を設定・取得する。")]
        public ContentAlignment NameAlign
        {
            get { return dNameLabel.TextAlign; }
            set 
            {
                // Both name controls get the same alignment, so switching between them does not
                // move the text.
                dNameLabel.TextAlign = value;
                dNameLink.TextAlign = value;
            }
        }

        /// <summary>
        /// 名称リンク有効時の動作を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("名称リンク有効時の動作を設定・取得する。")]
        public LinkBehavior NameLinkBehavior
        {
            get { return dNameLink.LinkBehavior; }
            set { dNameLink.LinkBehavior = value; }
        }

        /// <summary>
        /// 名称リンク有効時のリンク色を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("名称リンク有効時のリンク色を設定・取得する。")]
        public Color NameLinkColor
        {
            get { return dNameLink.LinkColor; }
            set { dNameLink.LinkColor = value; }
        }

        /// <summary>
        /// 名称リンク有効時のアクティブリンク色を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("名称リンク有効時のアクティブリンク色を設定・取得する。")]
        public Color NameLinkActiveColor
        {
            get { return dNameLink.ActiveLinkColor; }
            set { dNameLink.ActiveLinkColor = value; }
        }

        /// <summary>
        /// 名称表示エリアの幅を取得する。
        /// </summary>
        [Category("NumberParameterEdit:Name")]
        [Description("名称表示エリアの幅を取得する。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int NameWidth
        {
            // Not settable. The label fills a panel docked to fill, so its width is what is left
            // after the right-docked value panel, unit, range and help button. With the designer
            // sizes that is 520 - 120 - 65 - 140 - 19 = 176.
            get { return dNameLabel.Width; }
        }
        #endregion

        #region Value Property

        /// <summary>
        /// パラメータ値のデータタイプを設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値のデータタイプを設定・取得する。")]
        public DataType ValueDataType
        {
            get { return dNumberEdit.DataType; }
            set { dNumberEdit.DataType = value; }
        }

        /// <summary>
        /// パラメータ値の少数桁数を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の少数桁数を設定・取得する。")]
        public int ValueDecimalPlaces
        {
            get { return dNumberEdit.DecimalPlaces; }
            set 
            { 
                // After the editor takes the new decimal places, whatever Increment it then holds
                // is copied into the stored step. The read-only rule is then applied again, so a
                // read-only editor is still left with a step of 0.
                dNumberEdit.DecimalPlaces = value;
                propValueIncrement = dNumberEdit.Increment;
                dNumberEdit.Increment = ReadOnly ? 0 : propValueIncrement;
            }
        }

        /// <summary>
        /// パラメータ値を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値を設定・取得する。")]
        public decimal Value
        {
            get { return dNumberEdit.Value; }
            set { dNumberEdit.Value = value; }
        }

        /// <summary>
        /// パラメータ値の最小値を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の最小値を設定・取得する。")]
        public decimal ValueMin
        {
            get { return dNumberEdit.MinValue; }
            set { dNumberEdit.MinValue = value; }
        }

        /// <summary>
        /// パラメータ値の最大値を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の最大値を設定・取得する。")]
        public decimal ValueMax
        {
            get { return dNumberEdit.MaxValue; }
            set { dNumberEdit.MaxValue = value; }
        }

        /// <summary>
        /// パラメータ値のスピンボタン変化量を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値のスピンボタン変化量を設定・取得する。")]
        public decimal ValueIncrement
        {
            // Returns the stored step, not the editor's, so reading it while ReadOnly is true
            // still gives the caller's step instead of 0.
            get { return propValueIncrement; }
            set 
            {
                // The step is stored before it is applied so that a later switch of ReadOnly to
                // false can restore it. For example, setting 0.5 while read-only keeps the editor
                // at 0, and ReadOnly = false then gives it 0.5.
                propValueIncrement = value;
                dNumberEdit.Increment = ReadOnly ? 0 : propValueIncrement;
            }
        }

        /// <summary>
        ///  パラメータ値の配置を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の配置を設定・取得する。")]
        public HorizontalAlignment ValueAlign
        {
            get { return dNumberEdit.TextAlign; }
            set { dNumberEdit.TextAlign = value; }
        }

        /// <summary>
        /// パラメータ値の表示モードを設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値の表示モードを設定・取得する。")]
        public ExtDecimalHexaInput_PointData.DecimalHexaType ValueDisplayType
        {
            get { return dNumberEdit.DisplayType; }
            set { dNumberEdit.DisplayType = value; }
        }

        /// <summary>
        /// パラメータ値が16進表示モードの場合にゼロ埋めを行うか否かを設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値が16進表示モードの場合にゼロ埋めを行うか否かを設定・取得する。")]
        public bool ValueHexZeroPadding
        {
            get { return dNumberEdit.HexaZeroPadding; }
            set { dNumberEdit.HexaZeroPadding = value; }
        }

        /// <summary>
        /// 値表示エリアの幅を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("値表示エリアの幅を設定・取得する。")]
        public int ValueWidth
        {
            // The value panel is docked right, so widening it narrows the name area by the same
            // amount. The editor inside is anchored left and right, so it stretches with the
            // panel.
            get { return dValuePanel.Width; }
            set { dValuePanel.Width = value; }
        }

        /// <summary>
        /// パラメータ値編集欄の有効状態を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値編集欄の有効状態を設定・取得する。")]
        public bool ValueEnabled
        {
            get { return dNumberEdit.Enabled; }
            set { dNumberEdit.Enabled = value; }
        }

        /// <summary>
        /// パラメータ値のエラー状態を取得する。
        /// </summary>
        [Browsable(false)]
        [Category("NumberParameterEdit:Value")]
        [Description("パラメータ値のエラー状態を取得する。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ValueError
        {
            // Only reports the inner editor's error flag; this control neither sets nor clears it.
            get { return dNumberEdit.IsError; }
        }

        #endregion

        #region Unit Property

        /// <summary>
        /// パラメータ単位の表示有無を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Unit")]
        [Description("パラメータ単位の表示有無を設定・取得する。")]
        public bool UnitVisible
        {
            // Hiding the unit, range or help button removes it from the docking layout, and its
            // width goes to the name area.
            get { return dUnit.Visible; }
            set { dUnit.Visible = value; }
        }

        /// <summary>
        /// パラメータ単位文字列を設定・取得する。
        /// </summary>
        [Localizable(true)]
        [Category("NumberParameterEdit:Unit")]
        [Description("パラメータ単位文字列を設定・取得する。")]
        public string UnitText
        {
            get { return dUnit.Text; }
            set { dUnit.Text = value; }
        }

        /// <summary>
        /// パラメータ単位表示エリアの幅を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Unit")]
        [Description("パラメータ単位表示エリアの幅を設定・取得する。")]
        public int UnitWidth
        {
            get { return dUnit.Width; }
            set { dUnit.Width = value; }
        }

        #endregion

        #region Range Property

        /// <summary>
        /// パラメータ設定値範囲の表示有無を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Range")]
        [Description("パラメータ設定値範囲の表示有無を設定・取得する。")]
        public bool RangeVisible
        {
            get { return dRange.Visible; }
            set { dRange.Visible = value; }
        }

        /// <summary>
        /// パラメータ設定値範囲文字列を設定・取得する。
        /// </summary>
        [Localizable(true)]
        [Category("NumberParameterEdit:Range")]
        [Description("パラメータ設定値範囲文字列を設定・取得する。")]
        public string RangeText
        {
            get { return dRange.Text; }
            set { dRange.Text = value; }
        }

        /// <summary>
        /// パラメータ設定値表示エリアの幅を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Range")]
        [Description("パラメータ設定値表示エリアの幅を設定・取得する。")]
        public int RangeWidth
        {
            get { return dRange.Width; }
            set { dRange.Width = value; }
        }

        #endregion

        #region Info Property

        /// <summary>
        /// 詳細説明ボタンの表示有無を設定・取得する。
        /// </summary>
        [Category("NumberParameterEdit:Info")]
        [Description("詳細説明ボタンの表示有無を設定・取得する。")]
        public bool InfoVisible
        {
            get { return dInfo.Visible; }
            set { dInfo.Visible = value; }
        }

        /// <summary>
        /// 詳細説明ボタンの有効／無効を設定・取得する。
        /// </summary>
        public bool InfoEnabled
        {
            // Unlike InfoVisible, it has no ShouldSerialize or Reset pair, so it falls outside the
            // snapshot.
            get { return dInfo.Enabled; }
            set { dInfo.Enabled = value; }
        }

        #endregion

        #endregion

        #region プロパティ値変更検出メソッド群

        private void captureDefaultSettings()
        {
            // Builds the snapshot from two sources. The link, name, unit-visibility, unit-text,
            // range-visibility, range-text and info-visibility entries come from the class
            // constants. Everything else comes from the values the designer layout has just put on
            // the child controls, such as the editor's Increment of 1.
            defaultSettings = new PropertySettings();

            defaultSettings.LinkEnabled = Default_LinkEnabled;
            // EditEnabled and ValueEnabled both capture the same Enabled flag and compare the same
            // flag later, so their ShouldSerialize results always agree.
            defaultSettings.EditEnabled = dNumberEdit.Enabled;
            defaultSettings.ReadOnly = dNumberEdit.ReadOnly;
            defaultSettings.NameText = Default_NameText;
            defaultSettings.NameAlign = dNameLabel.TextAlign;
            defaultSettings.NameLinkBehavior = dNameLink.LinkBehavior;
            defaultSettings.NameLinkColor = dNameLink.LinkColor;
            defaultSettings.NameLinkActiveColor = dNameLink.ActiveLinkColor;
            defaultSettings.ValueDataType = dNumberEdit.DataType;
            defaultSettings.ValueDecimalPlaces = dNumberEdit.DecimalPlaces;
            // Value is recorded as the designer's 0, so ShouldSerializeValue marks any other value
            // for writing.
            defaultSettings.Value = dNumberEdit.Value;
            defaultSettings.ValueMin = dNumberEdit.MinValue;
            defaultSettings.ValueMax = dNumberEdit.MaxValue;
            // The editor's Increment is recorded here, before ResetValueIncrement below copies it
            // into propValueIncrement, which is still 0 at this point.
            defaultSettings.ValueIncrement = dNumberEdit.Increment;
            defaultSettings.ValueAlign = dNumberEdit.TextAlign;
            defaultSettings.ValueDisplayType = dNumberEdit.DisplayType;
            defaultSettings.HexZeroPadding = dNumberEdit.HexaZeroPadding;
            defaultSettings.ValueEnabled = dNumberEdit.Enabled;
            defaultSettings.ValueWidth = dValuePanel.Width;
            defaultSettings.UnitVisible = Default_UnitVisible;
            defaultSettings.UnitText = Default_UnitText;
            defaultSettings.UnitWidth = dUnit.Width;
            defaultSettings.RangeVisible = Default_RangeVisible;
            defaultSettings.RangeText = Default_RangeText;
            defaultSettings.RangeWidth = dRange.Width;
            defaultSettings.InfoVisible = Default_InfoVisible;

            // Writes start values onto the controls through the public setters. The link is
            // switched off so the plain label shows, the designer sample texts are cleared, and
            // the step field gets the recorded Increment. Without this, ShouldSerialize would
            // report changes on a fresh control for several of these properties, such as NameText
            // still holding "label1".
            ResetLinkEnabled();
            ResetNameText();
            ResetValueIncrement();
            ResetUnitVisible();
            ResetUnitText();
            ResetRangeVisible();
            ResetRangeText();
        }

        #region Name Prop Change Testers

        /// <summary>
        /// Each ShouldSerialize method follows the Windows Forms designer convention: it returns
        /// true only when the property differs from the snapshot, and the designer then writes that
        /// property into the host form's generated code. For example, UnitText left empty is not
        /// written, while "[mm]" is. Object.Equals boxes both sides, so decimals compare by value
        /// (1.0 equals 1) and strings compare by content.
        /// </summary>
        private bool ShouldSerializeLinkEnabled() { return !Object.Equals(LinkEnabled, defaultSettings.LinkEnabled); }
        private bool ShouldSerializeEditEnabled() { return !Object.Equals(EditEnabled, defaultSettings.EditEnabled); }
        private bool ShouldSerializeReadOnly() { return !Object.Equals(ReadOnly, defaultSettings.ReadOnly); }
        private bool ShouldSerializeNameText() { return !Object.Equals(NameText, defaultSettings.NameText); }
        private bool ShouldSerializeNameAlign() { return !Object.Equals(NameAlign, defaultSettings.NameAlign); }
        private bool ShouldSerializeNameLinkBehavior() { return !Object.Equals(NameLinkBehavior, defaultSettings.NameLinkBehavior); }
        private bool ShouldSerializeNameLinkColor() { return !Object.Equals(NameLinkColor, defaultSettings.NameLinkColor); }
        private bool ShouldSerializeNameLinkActiveColor() { return !Object.Equals(NameLinkActiveColor, defaultSettings.NameLinkActiveColor); }

        #endregion

        #region Value Prop Change Testers

        private bool ShouldSerializeValueDataType() { return !Object.Equals(ValueDataType, defaultSettings.ValueDataType); }
        private bool ShouldSerializeValueDecimalPlaces() { return !Object.Equals(ValueDecimalPlaces, defaultSettings.ValueDecimalPlaces); }
        private bool ShouldSerializeValue() { return !Object.Equals(Value, defaultSettings.Value); }
        private bool ShouldSerializeValueMin() { return !Object.Equals(ValueMin, defaultSettings.ValueMin); }
        private bool ShouldSerializeValueMax() { return !Object.Equals(ValueMax, defaultSettings.ValueMax); }
        private bool ShouldSerializeValueIncrement() { return !Object.Equals(ValueIncrement, defaultSettings.ValueIncrement); }
        private bool ShouldSerializeValueAlign() { return !Object.Equals(ValueAlign, defaultSettings.ValueAlign); }
        private bool ShouldSerializeValueDisplayType() { return !Object.Equals(ValueDisplayType, defaultSettings.ValueDisplayType); }
        private bool ShouldSerializeValueHexZeroPadding() { return !Object.Equals(ValueHexZeroPadding, defaultSettings.HexZeroPadding); }
        private bool ShouldSerializeValueEnabled() { return !Object.Equals(ValueEnabled, defaultSettings.ValueEnabled); }
        private bool ShouldSerializeValueWidth() { return !Object.Equals(ValueWidth, defaultSettings.ValueWidth); }

        #endregion

        #region Unit Prop Change Testers

        private bool ShouldSerializeUnitVisible() { return !Object.Equals(UnitVisible, defaultSettings.UnitVisible); }
        private bool ShouldSerializeUnitText() { return !Object.Equals(UnitText, defaultSettings.UnitText); }
        private bool ShouldSerializeUnitWidth() { return !Object.Equals(UnitWidth, defaultSettings.UnitWidth); }

        #endregion

        #region Range Prop Change Testers

        private bool ShouldSerializeRangeVisible() { return !Object.Equals(RangeVisible, defaultSettings.RangeVisible); }
        private bool ShouldSerializeRangeText() { return !Object.Equals(RangeText, defaultSettings.RangeText); }
        private bool ShouldSerializeRangeWidth() { return !Object.Equals(RangeWidth, defaultSettings.RangeWidth); }

        #endregion

        #region InfoProp Change Testers

        private bool ShouldSerializeInfoVisible() { return !Object.Equals(InfoVisible, defaultSettings.InfoVisible); }

        #endregion

        #endregion

        #region プロパティ値リセットメソッド群

        /// <summary>
        /// Each Reset method is the designer's Reset hook for the property of the same name. It
        /// restores the snapshot value through the public setter, so the setter's side effects run
        /// too: resetting LinkEnabled swaps the label and link back, and resetting ValueIncrement
        /// or ReadOnly applies the zero-step rule again.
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

        #region Value Prop Reset Methods

        private void ResetValueDataType()
        {
            ValueDataType = defaultSettings.ValueDataType;
        }

        private void ResetValueDecimalPlaces()
        {
            // Goes through the ValueDecimalPlaces setter, so the stored step is also refreshed
            // from the editor's Increment.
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

        /// <summary>
        /// Also called once from captureDefaultSettings, which is what first loads
        /// propValueIncrement from the snapshot.
        /// </summary>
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

        #endregion

        #region Unit Prop Reset Methods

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

        #endregion

        #region Range Prop Reset Methods

        private void ResetRangeVisible()
        {
            RangeVisible = defaultSettings.RangeVisible;
        }

        private void ResetRangeText()
        {
            RangeText = defaultSettings.RangeText;
        }

        private void ResetRangeWidth()
        {
            RangeWidth = defaultSettings.RangeWidth;
        }

        #endregion

        #region Info Prop Reset Methods

        /// <summary>
        /// Not among the Reset calls made at construction, so it only takes effect when the
        /// designer invokes it.
        /// </summary>
        private void ResetInfoVisible()
        {
            InfoVisible = defaultSettings.InfoVisible;
        }

        #endregion

        #endregion

        #region *** リソース管理 ***

        /// <summary>
        /// 使用しているすべてのリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true。マネージ リソースが破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, so disposing it here releases the tooltip. The child
            // controls are disposed by base.Dispose as members of Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plain holder for the start values. One instance is created per control in
        /// captureDefaultSettings and is not changed afterwards.
        /// </summary>
        private class PropertySettings
        {
            public bool LinkEnabled { get; set; }
            public bool EditEnabled { get; set; }
            public bool ReadOnly { get; set; }
            public string NameText { get; set; }
            public ContentAlignment NameAlign { get; set; }
            public LinkBehavior NameLinkBehavior { get; set; }
            public Color NameLinkColor { get; set; }
            public Color NameLinkActiveColor { get; set; }
            public DataType ValueDataType { get; set; }
            public int ValueDecimalPlaces { get; set; }
            public decimal Value { get; set; }
            public decimal ValueMin { get; set; }
            public decimal ValueMax { get; set; }
            public decimal ValueIncrement { get; set; }
            public HorizontalAlignment ValueAlign { get; set; }
            public ExtDecimalHexaInput_PointData.DecimalHexaType ValueDisplayType { get; set; }
            public bool HexZeroPadding { get; set; }
            public bool ValueEnabled { get; set; }
            public int ValueWidth { get; set; }
            public bool UnitVisible { get; set; }
            public string UnitText { get; set; }
            public int UnitWidth { get; set; }
            public bool RangeVisible { get; set; }
            public string RangeText { get; set; }
            public int RangeWidth { get; set; }
            public bool InfoVisible { get; set; }
        }

        #endregion
    }
}
