/*==============================================================================
    ComboBox付きUserControl
==============================================================================*/
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00100.Control
{
    /// <summary>
    /// テーブルデータ型パラメータの編集コントロールを表すクラス。
    /// </summary>
    [ToolboxItem(true)]
    [Description("テーブルデータ型パラメータの編集コントロール")]
    [ToolboxBitmap(typeof(ComboBox))]
    public partial class TableParameterEdit : UserControl, IParameterEditControl
    {
        #region デフォルト値

        /// <summary>
        /// These constants are the design-time defaults for the text, visibility and link
        /// properties. captureDefaultSettings copies them into defaultSettings, so changing one
        /// changes both the start state and what the designer treats as unchanged.
        /// </summary>
        static readonly bool    Default_LinkEnabled = false;                // 名称リンク設定のデフォルト値
        static readonly string  Default_NameText = string.Empty;            // 名称表示エリアのデフォルト値
        static readonly bool    Default_UnitVisible = true;                 // 単位表示エリアの表示・非表示のデフォルト値
        static readonly string  Default_UnitText = string.Empty;            // 単位表示エリアのデフォルト値
        static readonly bool    Default_RangeVisible = true;                // 範囲表示エリアの表示・非表示のデフォルト値
        static readonly string  Default_RangeText = string.Empty;           // 範囲表示エリアのデフォルト値
        static readonly bool    Default_InfoVisible = false;                // 説明ボタンの表示・非表示のデフォルト値

        #endregion

        #region プロパティ保存用

        /// <summary>
        /// This snapshot is read by every ShouldSerializeX and ResetX method below. It is assigned
        /// in the constructor, so it exists before the designer can query it.
        /// </summary>
        PropertySettings defaultSettings;                                   // カスタムプロパティ初期値格納用

        /// <summary>
        /// This is the backing field for ReadOnly. It decides whether the combo box or the
        /// read-only text box occupies the value panel.
        /// </summary>
        bool    propReadOnly;                                               // システム管理製品判定処理用コンボボックス表示切替フラグ
        #endregion

        /// <summary>コンストラクタ</summary>
        public TableParameterEdit()
        {
            // InitializeComponent must run before captureDefaultSettings, because the snapshot
            // reads the designer-set widths, colours and alignment of the child controls. The
            // SelectedValueChanged handler that copies the combo text into dItemDisp is registered
            // before any external ValueChanged subscriber can attach, so it runs first and the
            // mirror text is already current when their handlers run. ReadOnly is set to true
            // last, so a new control starts with the read-only text box shown and the combo
            // hidden.
            InitializeComponent();

            //
            // カスタムプロパティの初期値を取得する
            //

            captureDefaultSettings();

            //
            // イベントハンドラ登録
            //

            this.dItemSelect.SelectedValueChanged += ( s, a ) => { this.dItemDisp.Text = this.dItemSelect.Text; };

            //
            // プロパティの初期化
            //

            // 表示切替
            ReadOnly = true; // 表示変更同時発生の場合を考え最後に組み込み
       }
        #region IParameterEditControlメンバー

        /// <summary>
        /// 詳細説明ボタンのクリックイベントを登録又は削除する。
        /// </summary>
        public event EventHandler InfoClicked
        {
            // The handler is attached directly to the help button, so the sender it receives is
            // the button, not this control.
            add { dInfo.Click += value; }
            remove { dInfo.Click -= value; }
        }

        /// <summary>
        /// 名称リンクがクリックした時に発生する。
        /// </summary>
        public event LinkLabelLinkClickedEventHandler LinkClicked
        {
            // The handler is forwarded to the link label's own event, so it fires only while the
            // link is enabled and shown, which is when LinkEnabled is true.
            add { dNameLink.LinkClicked += value; }
            remove { dNameLink.LinkClicked -= value; }
        }

        /// <summary>
        /// パラメータ設定値変更時に発生する。
        /// </summary>
        public event EventHandler ValueChanged
        {
            // Subscribers are added to the combo box event, so the sender is the combo box. The
            // handler also fires when the value changes through Value or ValueSource, not only
            // through the user.
            add { this.dItemSelect.SelectedValueChanged += value; }
            remove { this.dItemSelect.SelectedValueChanged -= value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// パラメータ名称を名称リンクにするか否かを取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit))]
        [Description("名称をリンクにするか否かを設定・取得する。")]
        public bool LinkEnabled
        {
            // The getter reads Enabled rather than Visible, so hiding the name area with
            // NameVisible does not change what LinkEnabled reports. The setter keeps exactly one
            // of the link and the plain label enabled and visible.
            get { return this.dNameLink.Enabled; }
            set {
                this.dNameLink.Enabled = value;
                this.dNameLink.Visible = value;
                this.dNameLabel.Enabled = ! value;
                this.dNameLabel.Visible = ! value;
                }
        }

        /// <summary>
        /// パラメータ設定値を編集可能であるかを取得する。
        /// </summary>
        [Category(nameof(TableParameterEdit))]
        [Description("編集可能であるかを設定・取得する。")]
        public bool EditEnabled
        {
            // EditEnabled and ValueEnabled both map to the same combo Enabled flag, so setting one
            // changes what the other reads.
            get { return this.dItemSelect.Enabled; }
            set { this.dItemSelect.Enabled = value; }
        }

        [Category(nameof(NumberParameterEdit))]
        [Description("数値が読み取り専用であるかを設定・取得する。")]
        public bool ReadOnly
        {
            // ReadOnly has no ShouldSerialize or Reset method and no entry in PropertySettings,
            // unlike the other properties.
            get { return this.propReadOnly; }
            set
                {
                    // Only visibility is switched here. The combo keeps its Enabled state and
                    // selection, and its SelectedValueChanged handler keeps updating the text box
                    // while it is hidden.
                    this.propReadOnly = value;
                    this.dItemSelect.Visible = !this.propReadOnly;
                    this.dItemDisp.Visible = this.propReadOnly;
                }
        }

        /// <summary>
        /// パラメータ名称文字列を取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Name")]
        [Description("パラメータ名称を設定・取得する。")]
        [Localizable(true)]
        public string NameText
        {
            // The getter reads the label, and the setter writes the same text to both the label
            // and the link. Switching LinkEnabled later therefore shows the same name.
            get { return this.dNameLabel.Text; }
            set { this.dNameLink.Text = this.dNameLabel.Text = value; }
        }

        /// <summary>
        /// パラメータ名称ToolTip文字列を取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Name")]
        [Localizable(true)]
        [DefaultValue(null)]
        [Description("パラメータ名称に対するチップテキストを設定・取得する。")]
        public string NameTip
        {
            // The tip is set on both name controls, so it appears whichever one LinkEnabled has
            // made visible. The getter reads it back from the label.
            get { return this.dToolTip.GetToolTip(this.dNameLabel); }
            set { this.dToolTip.SetToolTip(this.dNameLabel, value);
                  this.dToolTip.SetToolTip(this.dNameLink, value);
            }
        }
        /// <summary>
        /// パラメータ名称のテキストの配置を取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Name")]
        [Description("パラメータ名称の配置を設定・取得する。")]
        public ContentAlignment NameAlign
        {
            // Alignment is also written to both name controls; the label's value is what the
            // getter and ShouldSerializeNameAlign see.
            get { return this.dNameLabel.TextAlign; }
            set { this.dNameLabel.TextAlign = this.dNameLink.TextAlign = value; }
        }

        /// <summary>
        /// 名称リンク有効時のリンクのスタイルを取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Name")]
        [Description("名称リンク有効時の動作を設定・取得する。")]
        public LinkBehavior NameLinkBehavior
        {
            // This setting affects only the link label, so it has a visible effect only while
            // LinkEnabled is true.
            get { return this.dNameLink.LinkBehavior; }
            set { this.dNameLink.LinkBehavior = value; }
        }

        /// <summary>
        /// 名称リンク有効時のリンク色を取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Name")]
        [Description("名称リンク有効時のリンク色を設定・取得する。")]
        public Color NameLinkColor
        {
            // This colour applies only to the link label, which is shown only while LinkEnabled is
            // true.
            get { return this.dNameLink.LinkColor; }
            set { this.dNameLink.LinkColor = value; }
        }

        /// <summary>
        /// リンク有効時のアクティブリンク色を取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Name")]
        [Description("名称リンク有効時のアクティブリンク色を設定・取得する。")]
        public Color NameLinkActiveColor
        {
            // This colour is likewise link-only. Its default is taken from the designer state of
            // dNameLink in captureDefaultSettings.
            get { return this.dNameLink.ActiveLinkColor; }
            set { this.dNameLink.ActiveLinkColor = value; }
        }

        /// <summary>
        /// 名称表示エリアの表示・非表示を設定する。
        /// </summary>
        [Category(nameof(NumberParameterEdit) + ":Name")]
        [Description("名称表示エリアの表示・非表示を設定")]
        public bool NameVisible
        {
            // Only the name control that LinkEnabled chose is shown.
            set {
                // The property is write-only and has no stored state. A later LinkEnabled
                // assignment sets Visible directly, so it shows a name control again even after
                // NameVisible was set to false.
                this.dNameLink.Visible = value && LinkEnabled;
                this.dNameLabel.Visible = value && !LinkEnabled;
            }
        }
        /// <summary>
        /// 名称表示エリアの幅を取得する。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category(nameof(TableParameterEdit) + ":Name")]
        [Description("名称表示エリアの幅を取得する。")]
        public int NameWidth
        {
            // The label fills dNamePanel, and that panel fills whatever the right-docked parts
            // leave. With the designer sizes, 520 - 19 - 140 - 85 - 120 gives 156. The value is
            // read-only and hidden from serialization.
            get { return this.dNameLabel.Width; }
        }

        /// <summary>
        /// データソースを取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Value")]
        [Description("データソースを設定・取得する。")]
        public object ValueSource
        {
            // The combo box's DataSource is passed straight through, so the type and shape of the
            // source are whatever the combo accepts.
            get { return this.dItemSelect.DataSource; }
            set
            {
                // The items change with this assignment, and AdjustDropDownWidth from the SS00001
                // extensions is called afterwards so it works on the new items.
                this.dItemSelect.DataSource = value;
                this.dItemSelect.AdjustDropDownWidth();
            }
        }
        [Category(nameof(TableParameterEdit) + ":Value")]
        [Description("データソースを設定・取得する。")]
        public string ValueSourceDisplayMember
        {
            // This names the member of each source item whose text the combo box shows, and that
            // dItemDisp mirrors.
            get { return dItemSelect.DisplayMember; }
            set { dItemSelect.DisplayMember = value; }
        }
        [Category(nameof(TableParameterEdit) + ":Value")]
        [Description("データソースを設定・取得する。")]
        public string ValueSourceValueMember
        {
            // This names the member of each source item that Value returns and matches against
            // when it is set.
            get { return dItemSelect.ValueMember; }
            set { dItemSelect.ValueMember = value; }
        }

        /// <summary>
        /// パラメータ設定値を取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Value")]
        [Description("パラメータ値を設定・取得する。")]
        public Object Value
        {
            // Reads and writes go through the combo's SelectedValue, which is keyed by
            // ValueSourceValueMember. When nothing is selected, this reads null and ValueError
            // reports true.
            get { return this.dItemSelect.SelectedValue; }
            set { this.dItemSelect.SelectedValue = value; }
        }

        /// <summary>
        /// パラメータ設定値を表示するエリアの幅を取得・設定する。
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Value")]
        [Description("値表示エリアの幅を設定・取得する。")]
        public int ValueWidth
        {
            // The combo box and text box are anchored left and right inside this panel, so both
            // stretch or shrink with the width set here. The name area takes up the difference.
            get { return this.dValuePanel.Width; }
            set { this.dValuePanel.Width = value; }
        }

        /// <summary>
        /// パラメータ設定値編集欄の有効状態を取得・設定する。
        ///   true : 編集可能状態
        ///   false: 編集不可状態
        /// </summary>
        [Category(nameof(TableParameterEdit) + ":Value")]
        [Description("パラメータ値編集欄の有効状態を設定・取得する。")]
        public bool ValueEnabled
        {
            // ValueEnabled is the same flag as EditEnabled, but it has its own ShouldSerialize and
            // Reset pair.
            get { return this.dItemSelect.Enabled; }
            set { this.dItemSelect.Enabled = value; }
        }

        /// <summary>
        /// 設定値のエラー状態を取得する。
        /// </summary>
        [Category(nameof(NumberParameterEdit) + ":Value")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("パラメータ値のエラー状態を取得する。")]
        public bool ValueError
        {
            // The error state is derived and never stored: it is true exactly when the combo has
            // no selected value, for example before a data source is set.
            get { return this.dItemSelect.SelectedValue == null; }
        }

        /// <summary>
        /// 単位文字列を表示するエリアの表示状態を取得・設定する。
        /// </summary>
        [Category(nameof( TableParameterEdit ) + ":Unit")]
        [Description("パラメータ単位の表示有無を設定・取得する。")]
        public bool UnitVisible
        {
            // The unit label is docked right, so hiding it hands its width to the name area.
            get { return this.dUnit.Visible; }
            set { this.dUnit.Visible = value; }
        }

        /// <summary>
        /// 単位文字列を取得・設定する。
        /// </summary>
        [Category(nameof( TableParameterEdit ) + ":Unit")]
        [Description("パラメータ単位文字列を設定・取得する。")]
        [Localizable(true)]
        public string UnitText
        {
            // Designer placeholder text is replaced by the empty default when
            // captureDefaultSettings calls ResetUnitText in the constructor.
            get { return this.dUnit.Text; }
            set { this.dUnit.Text = value; }
        }
        /// <summary>
        /// 単位文字列を表示するエリアの幅を取得・設定する。
        /// </summary>
        [Category(nameof( TableParameterEdit ) + ":Unit")]
        [Description("パラメータ単位表示エリアの幅を設定・取得する。")]
        public int UnitWidth
        {
            // The default width, 85 from the designer, is captured before any caller changes it.
            // Values that differ from it are serialized.
            get { return this.dUnit.Width; }
            set { this.dUnit.Width = value; }
        }

        /// <summary>
        /// 設定値の有効範囲を表示するエリアの表示状態を取得・設定する。
        /// </summary>
        [Category(nameof( TableParameterEdit ) + ":Range")]
        [Description("パラメータ設定値範囲の表示有無を設定・取得する。")]
        public bool RangeVisible
        {
            // The range label is docked right beside the unit label, so hiding it widens the name
            // area.
            get { return this.dRange.Visible; }
            set { this.dRange.Visible = value; }
        }

        /// <summary>
        /// 設定値の有効範囲文字列を取得・設定する。
        /// </summary>
        [Category(nameof( TableParameterEdit ) + ":Range")]
        [Description("パラメータ設定値範囲文字列を設定・取得する。")]
        [Localizable(true)]
        public string RangeText
        {
            // The designer placeholder text is cleared in the constructor by ResetRangeText, so
            // callers start from an empty range text.
            get { return this.dRange.Text; }
            set { this.dRange.Text = value; }
        }
        /// <summary>
        /// 設定値の有効範囲文字列を表示するエリアの幅を取得・設定する。
        /// </summary>
        [Category(nameof( TableParameterEdit ) + ":Range")]
        [Description("パラメータ範囲表示エリアの幅を設定・取得する。")]
        public int RangeWidth
        {
            // The default width, 140 from the designer, is recorded in defaultSettings. Widths
            // that differ from it are written out by the designer.
            get { return this.dRange.Width; }
            set { this.dRange.Width = value; }
        }

        /// <summary>
        /// 詳細説明ボタンの表示状態を取得・設定する。
        /// </summary>
        [Category(nameof( TableParameterEdit ) + ":Info")]
        [Description("詳細説明ボタンの表示有無を設定・取得する。")]
        public bool InfoVisible
        {
            // The help button is the rightmost docked part. Hiding it gives its 19 pixels to the
            // name area.
            get { return this.dInfo.Visible; }
            set { this.dInfo.Visible = value; }
        }

        /// <summary>
        /// 詳細説明ボタンの有効状態を取得・設定する。
        /// </summary>
        public bool InfoEnabled
        {
            // This property has no ShouldSerialize or Reset method.
            get { return this.dInfo.Enabled; }
            set { this.dInfo.Enabled = value; }
        }

        #endregion

        #region プロパティ デフォルト値取得・リセット・シリアライズ

        /// <summary>
        /// This holds the value each designer-visible property is compared against and reset to.
        /// Fields are filled only in captureDefaultSettings.
        /// </summary>
        class PropertySettings
        {
            public bool            LinkEnabled              { get; set; }
            public bool            EditEnabled              { get; set; }
            public string          NameText                 { get; set; }
            public ContentAlignment NameAlign                { get; set; }
            public LinkBehavior    NameLinkBehavior         { get; set; }
            public Color           NameLinkColor            { get; set; }
            public Color           NameLinkActiveColor      { get; set; }
            public bool            ValueEnabled             { get; set; }
            public int             ValueWidth               { get; set; }
            public bool            UnitVisible              { get; set; }
            public string          UnitText                 { get; set; }
            public int             UnitWidth                { get; set; }
            public bool            RangeVisible             { get; set; }
            public string          RangeText                { get; set; }
            public int             RangeWidth               { get; set; }
            public bool            InfoVisible              { get; set; }
        }

        /// <summary>
        /// Defaults come from two sources: the static Default_ constants for link, name text, unit
        /// and range visibility and text, and the current state of the child controls for
        /// alignment, link style, colours and widths. The six Reset calls at the end apply the
        /// constant-based values, which replace the designer placeholder texts with empty strings
        /// and show the plain label instead of the link.
        /// </summary>
        void captureDefaultSettings()
        {
            defaultSettings = new PropertySettings();

            defaultSettings.LinkEnabled             = Default_LinkEnabled;
            // EditEnabled takes its default from the combo's designer Enabled state rather than
            // from a constant.
            defaultSettings.EditEnabled             = this.dItemSelect.Enabled;

            defaultSettings.NameText                = Default_NameText;
            defaultSettings.NameAlign               = this.dNameLabel.TextAlign;
            defaultSettings.NameLinkBehavior        = this.dNameLink.LinkBehavior;
            defaultSettings.NameLinkColor           = this.dNameLink.LinkColor;
            defaultSettings.NameLinkActiveColor     = this.dNameLink.ActiveLinkColor;

            // The widths are read after InitializeComponent: 120 for the value panel, then 85 for
            // unit and 140 for range below. Because they already equal the controls' values, no
            // reset call is needed for them.
            defaultSettings.ValueWidth              = this.dValuePanel.Width;

            defaultSettings.UnitVisible             = Default_UnitVisible;
            defaultSettings.UnitText                = Default_UnitText;
            defaultSettings.UnitWidth               = this.dUnit.Width;

            defaultSettings.RangeVisible            = Default_RangeVisible;
            defaultSettings.RangeText               = Default_RangeText;
            defaultSettings.RangeWidth              = this.dRange.Width;

            defaultSettings.InfoVisible             = Default_InfoVisible;

            // ResetLinkEnabled runs first, so the plain label is the visible name control before
            // ResetNameText clears the text of both name controls.
            ResetLinkEnabled();
            ResetNameText();
            ResetUnitVisible();
            ResetUnitText();
            ResetRangeVisible();
            ResetRangeText();
        }

        /// <summary>
        /// The designer finds these private methods by name to decide whether a property is written
        /// into the hosting form's code. Each returns true only when the current value differs from
        /// the snapshot. For example, UnitText "Hz" against the empty default returns true and is
        /// serialized, while an empty UnitText is left out.
        /// </summary>
        bool ShouldSerializeLinkEnabled()           { return ! Equals( LinkEnabled,         defaultSettings.LinkEnabled ); }
        bool ShouldSerializeEditEnabled()           { return ! Equals( EditEnabled,         defaultSettings.EditEnabled ); }
        bool ShouldSerializeNameText()              { return ! Equals( NameText,            defaultSettings.NameText ); }
        bool ShouldSerializeNameAlign()             { return ! Equals( NameAlign,           defaultSettings.NameAlign ); }
        bool ShouldSerializeNameLinkBehavior()      { return ! Equals( NameLinkBehavior,    defaultSettings.NameLinkBehavior ); }
        bool ShouldSerializeNameLinkColor()         { return ! Equals( NameLinkColor,       defaultSettings.NameLinkColor ); }
        bool ShouldSerializeNameLinkActiveColor()   { return ! Equals( NameLinkActiveColor, defaultSettings.NameLinkActiveColor ); }
        bool ShouldSerializeValueEnabled()          { return ! Equals( ValueEnabled,        defaultSettings.ValueEnabled ); }
        bool ShouldSerializeValueWidth()            { return ! Equals( ValueWidth,          defaultSettings.ValueWidth ); }
        bool ShouldSerializeUnitVisible()           { return ! Equals( UnitVisible,         defaultSettings.UnitVisible ); }
        bool ShouldSerializeUnitText()              { return ! Equals( UnitText,            defaultSettings.UnitText ); }
        bool ShouldSerializeUnitWidth()             { return ! Equals( UnitWidth,           defaultSettings.UnitWidth ); }
        bool ShouldSerializeRangeVisible()          { return ! Equals( RangeVisible,        defaultSettings.RangeVisible ); }
        bool ShouldSerializeRangeText()             { return ! Equals( RangeText,           defaultSettings.RangeText ); }
        bool ShouldSerializeRangeWidth()            { return ! Equals( RangeWidth,          defaultSettings.RangeWidth ); }
        bool ShouldSerializeInfoVisible()           { return ! Equals( InfoVisible,         defaultSettings.InfoVisible ); }

        /// <summary>
        /// Each reset goes through the public property setter, so its side effects also happen. For
        /// example, ResetLinkEnabled swaps the visibility of the link and the plain label, not just
        /// a flag.
        /// </summary>
        void ResetLinkEnabled()                     { LinkEnabled = defaultSettings.LinkEnabled; }
        void ResetEditEnabled()                     { EditEnabled = defaultSettings.EditEnabled; }
        void ResetNameText()                        { NameText = defaultSettings.NameText; }
        void ResetNameAlign()                       { NameAlign = defaultSettings.NameAlign; }
        void ResetNameLinkBehavior()                { NameLinkBehavior = defaultSettings.NameLinkBehavior; }
        void ResetNameLinkColor()                   { NameLinkColor = defaultSettings.NameLinkColor; }
        void ResetNameLinkActiveColor()             { NameLinkActiveColor = defaultSettings.NameLinkActiveColor; }
        void ResetValueEnabled()                    { ValueEnabled = defaultSettings.ValueEnabled; }
        void ResetValueWidth()                      { ValueWidth = defaultSettings.ValueWidth; }
        void ResetUnitVisible()                     { UnitVisible = defaultSettings.UnitVisible; }
        void ResetUnitText()                        { UnitText = defaultSettings.UnitText; }
        void ResetUnitWidth()                       { UnitWidth = defaultSettings.UnitWidth; }
        void ResetRangeVisible()                    { RangeVisible = defaultSettings.RangeVisible; }
        void ResetRangeText()                       { RangeText = defaultSettings.RangeText; }
        void ResetRangeWidth()                      { RangeWidth = defaultSettings.RangeWidth; }
        void ResetInfoVisible()                     { InfoVisible = defaultSettings.InfoVisible; }

        #endregion
    }
}
