/*
 * A WinForms user control that wraps three child editors (a number editor, a table editor and a
 * read-only string view) and shows only the one matching the current parameter kind. Most property
 * setters store a value in a field and forward it to every child, so switching the visible child
 * keeps the name, unit, alignment and widths. InitEditControlCommon is the main entry point: it
 * picks the kind from the parameter's data type code, lets ParamUtils set up the chosen child,
 * attaches an optional link handler, and then copies the child's name, unit and range text back
 * into the wrapper. Value-change events from the number and table editors, and display-change
 * events from the number editor, are re-raised with this control as the sender. The constructor
 * must run InitializeComponent before initializeControls, because the latter configures the
 * children the former creates.
 */
using System;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Utils;

using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Parts
{
    /// <summary>
    /// 各機能画面上のパラメータ編集部品です。
    /// </summary>
    public class CtrlParameterFuncEdit : UserControl
    {
        /// <summary>
        /// パラメータ入力の形式
        /// </summary>
        public enum ParameterKind
        {
            /// <summary>数値型入力</summary>
            Number,
            /// <summary>テーブル型入力</summary>
            Table,
            /// <summary>文字列</summary>
            String
        }

        /// <summary>
        /// Starts as String; initializeControls re-applies it through the VisibleParameter setter,
        /// so the string view is the visible child until a kind is chosen.
        /// </summary>
        private ParameterKind visibleParameter = ParameterKind.String;
        /// <summary>
        /// The three widths below feed updateControlWidth; the range column gets whatever width is
        /// left over.
        /// </summary>
        private int tmpWidthName = 180;
        private int tmpWidthValue = 120;
        private int tmpWidthUnit = 85;
        /// <summary>
        /// Only reaches the number and table editors when the ReadOnly setter runs; the constructor
        /// does not push this default.
        /// </summary>
        private bool isReadOnly = true;
        /// <summary>
        /// Applied to the number editor both here via IsHexData and whenever VisibleParameter is
        /// set, so the number editor starts in hex display.
        /// </summary>
        private bool isHexData = true;
        private string paramName = string.Empty;
        private System.Drawing.ContentAlignment paramAlign = System.Drawing.ContentAlignment.MiddleLeft;
        private string unitText = string.Empty;
        private string rangeText = string.Empty;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CtrlParameterFuncEdit()
        {
            this.InitializeComponent();
            this.initializeControls();
        }

        /// <summary>
        /// Backing delegate for ValueChanged, invoked by the private valueChanged handler rather
        /// than by the child editors directly.
        /// </summary>
        private EventHandler valueChangedHandler;
        /// <summary>
        /// 値が変更されたときに発生します。
        /// </summary>
        public event EventHandler ValueChanged
        {
            add { this.valueChangedHandler += value; }
            remove { this.valueChangedHandler -= value; }
        }

        /// <summary>
        /// Backing delegate for DisplayChanged; only the number editor's DisplayChanged feeds it.
        /// </summary>
        private EventHandler displayChangedHandler;
        /// <summary>
        /// 表示が変更されたときに発生します。
        /// </summary>
        public event EventHandler DisplayChanged
        {
            add { this.displayChangedHandler += value; }
            remove { this.displayChangedHandler -= value; }
        }

        /// <summary>
        /// [Read Only]現在表示しているコントロールを取得します。
        /// </summary>
        public UserControl EditCtrl
        {
            get
            {
                // Any kind other than Number or Table, including an undefined enum value, returns
                // the string view.
                UserControl ret = null;
                if (this.visibleParameter == ParameterKind.Number)
                {
                    ret = this.numEdit;
                }
                else if (this.visibleParameter == ParameterKind.Table)
                {
                    ret = this.tblEdit;
                }
                else
                {
                    ret = this.stringView;
                }
                return ret;
            }
        }

        /// <summary>
        /// [Set]読み取り専用の値を設定します。
        /// </summary>
        public bool ReadOnly
        {
            get { return this.isReadOnly; }
            set
            {
                this.isReadOnly = value;
                // The string view is not touched, since it has no ReadOnly setting here.
                this.numEdit.ReadOnly = this.isReadOnly;
                this.tblEdit.ReadOnly = this.isReadOnly;
            }
        }

        /// <summary>
        /// 編集画面です。
        /// </summary>
        public ParameterKind VisibleParameter
        {
            get { return this.visibleParameter; }
            set
            {
                // Each child's Visible is set from its own comparison, so a defined kind leaves
                // only one child visible.
                this.visibleParameter = value;
                //表示状態を変更
                this.numEdit.Visible = (this.visibleParameter == ParameterKind.Number) ? true : false;//数値編集コントロール
                // The hex/decimal mode is re-applied here too, so a later IsHexData change and a
                // kind change both leave the number editor consistent.
                this.numEdit.ValueDisplayType = (this.isHexData == true) ? ExtDecimalHexaInput.DecimalHexaType.Hexa : ExtDecimalHexaInput.DecimalHexaType.Decimal;
                this.tblEdit.Visible = (this.visibleParameter == ParameterKind.Table) ? true : false;//テーブル編集コントロール
                this.stringView.Visible = (this.visibleParameter == ParameterKind.String) ? true : false;//文字列表示コントロール
            }
        }

        /// <summary>
        /// リンクのオン／オフを取得／設定
        /// </summary>
        public bool LinkEnabled
        {
            get { return this.linkEnabled; }
            set
            {
                // Forwarded to all three children so the link state survives a kind switch.
                this.linkEnabled = value;
                this.numEdit.LinkEnabled = this.linkEnabled;
                this.tblEdit.LinkEnabled = this.linkEnabled;
                this.stringView.LinkEnabled = this.linkEnabled;
            }
        }

        /// <summary>
        /// パラメータ名を取得／設定
        /// </summary>
        public string ParameterName
        {
            get { return this.paramName; }
            set
            {
                // Forwarded to every child, not only the visible one, so switching kind keeps the
                // displayed name.
                this.paramName = value;
                this.numEdit.NameText = this.paramName;
                this.tblEdit.NameText = this.paramName;
                this.stringView.NameText = this.paramName;
            }
        }

        /// <summary>
        /// パラメータ名の横幅を取得／設定
        /// </summary>
        public int WidthParameterName
        {
            get { return this.tmpWidthName; }
            set
            {
                // Each width setter recomputes the layout of all children at once.
                this.tmpWidthName = value;
                this.updateControlWidth();
            }
        }

        /// <summary>
        /// パラメータ名の表示位置を取得／設定
        /// </summary>
        public System.Drawing.ContentAlignment ParameterNameAlign
        {
            get { return this.paramAlign; }
            set
            {
                this.paramAlign = value;
                this.numEdit.NameAlign = this.paramAlign;
                this.tblEdit.NameAlign = this.paramAlign;
                this.stringView.NameAlign = this.paramAlign;
            }
        }

        /// <summary>
        /// 単位を取得／設定
        /// </summary>
        public string Unit
        {
            get { return this.unitText; }
            set
            {
                this.unitText = value;
                this.numEdit.UnitText = this.unitText;
                this.tblEdit.UnitText = this.unitText;
                this.stringView.UnitText = this.unitText;
            }
        }

        /// <summary>
        /// 単位の横幅を取得／設定
        /// </summary>
        public int WidthUnit
        {
            get { return this.tmpWidthUnit; }
            set
            {
                this.tmpWidthUnit = value;
                this.updateControlWidth();
            }
        }

        /// <summary>
        /// 値の最大値／最小値を取得／設定（ラベルで表示）
        /// </summary>
        public string RangeText
        {
            get { return this.rangeText; }
            set
            {
                this.rangeText = value;
                // The string view does not receive range text; InitEditControlCommon clears it for
                // the String kind.
                this.numEdit.RangeText = this.rangeText;
                this.tblEdit.RangeText = this.rangeText;
            }
        }

        /// <summary>
        /// [数値]データタイプCDを取得／設定
        /// </summary>
        public DataType DataTypeCode
        {
            get { return this.dataTypeCode; }
            set
            {
                // Only the number editor uses a data type code.
                this.dataTypeCode = value;
                this.numEdit.ValueDataType = this.dataTypeCode;
            }
        }

        /// <summary>
        /// [数値]表示方法を取得／設定
        /// </summary>
        public bool IsHexData
        {
            get { return this.isHexData; }
            set
            {
                this.isHexData = value;
                this.numEdit.ValueDisplayType = (this.isHexData == true) ? ExtDecimalHexaInput.DecimalHexaType.Hexa : ExtDecimalHexaInput.DecimalHexaType.Decimal;
            }
        }

        /// <summary>
        /// [数値]小数点桁数
        /// </summary>
        public int DecimalPlaces
        {
            get { return this.decimalPlaces; }
            set
            {
                this.decimalPlaces = value;
                this.numEdit.ValueDecimalPlaces = this.decimalPlaces;
            }
        }

        /// <summary>
        /// [数値]値の最大値
        /// </summary>
        public decimal LimitUpper
        {
            get { return this.limitUpper; }
            set
            {
                this.limitUpper = value;
                this.numEdit.ValueMax = this.limitUpper;
            }
        }

        /// <summary>
        /// [数値]値の最小値
        /// </summary>
        public decimal LimitLower
        {
            get { return this.limitLower; }
            set
            {
                this.limitLower = value;
                this.numEdit.ValueMin = this.limitLower;
            }
        }

        /// <summary>
        /// パラメータ情報を取得／設定
        /// </summary>
        public ApplicationAddressInfoManager.AppAddrInfo ParameterInfo
        {
            get { return this.parameterInfo; }
            // Private setter: InitEditControlCommon is the only place that assigns it.
            private set { this.parameterInfo = value; }
        }

        /// <summary>
        /// 値を取得／設定
        /// </summary>
        public string Value
        {
            get { return this.value; }
            set
            {
                // The raw string is always stored first; the getter returns this stored string and
                // does not read back what the user typed into a child.
                this.value = value;
                if (this.visibleParameter == ParameterKind.Number)
                {
                    // Convert.ToDecimal parses with the current culture and throws FormatException
                    // for non-numeric text, so Number kind requires a numeric string.
                    this.numEdit.Value = Convert.ToDecimal(this.value);
                }
                else if (this.visibleParameter == ParameterKind.Table)
                {
                    // The Table branch depends on Tag holding a
                    // TBL_500_SetupApplicationAddressRow; with a null Tag only the field is
                    // updated and the table editor keeps its old value.
                    if (this.Tag != null)
                    {
                        // Sign, byte length and decimal places all come from the row in Tag, so
                        // the same decimal text is turned into the hex string that
                        // ConvertUtil.ToHex builds for that row's layout.
                        bool isSigned = CommonUtil.IsDataTypeSigned(((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).DataTypeCode);
                        byte dataLen = Convert.ToByte(((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).DataLen);
                        byte decimalPoint = 0;
                        // PointUnderLen is a nullable column; when it is null the conversion uses
                        // zero decimal places.
                        if (!((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).IsPointUnderLenNull())
                        {
                            decimalPoint = Convert.ToByte(((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).PointUnderLen);
                        }
                        this.tblEdit.Value = ConvertUtil.ToHex(Convert.ToDecimal(this.value), dataLen, isSigned, decimalPoint);
                    }
                }
                else
                {
                    // String kind passes the text through unchanged.
                    this.stringView.Value = this.value;
                }
            }
        }

        /// <summary>
        /// 値の横幅を取得／設定
        /// </summary>
        public int WidthValue
        {
            get { return this.tmpWidthValue; }
            set
            {
                this.tmpWidthValue = value;
                this.updateControlWidth();
            }
        }

        /// <summary>
        /// [Read Only]値の指定が範囲外であるか
        /// </summary>
        public bool ValueError
        {
            get
            {
                // Reports the error state of whichever child is currently visible.
                if (this.visibleParameter == ParameterKind.Number)
                {
                    return this.numEdit.ValueError;
                }
                else if (this.visibleParameter == ParameterKind.Table)
                {
                    return this.tblEdit.ValueError;
                }
                else
                {
                    return this.stringView.ValueError;
                }
            }
        }

        /// <summary>
        /// [Write Only]値、表示単位の編集の〈変更〉を有効／無効
        /// </summary>
        public bool SettingEnabled
        {
            // Write-only; the string view has no editing to enable or disable.
            set
            {
                this.numEdit.EditEnabled = value;
                this.tblEdit.EditEnabled = value;
            }
        }

        /// <summary>
        /// デザイナーサポート用の外観設定
        /// </summary>
        /// <param name="ctrl">外観定義</param>
        public void SetDesignDmyViewSetting(CtrlParameterFuncEdit ctrl)
        {
            // Size is copied before the three widths so that each width setter's call to
            // updateControlWidth uses the new total width.
            this.Dock = ctrl.Dock;
            this.Size = ctrl.Size;
            this.Location = ctrl.Location;
            this.Margin = ctrl.Margin;
            this.Padding = ctrl.Padding;
            this.ParameterNameAlign = ctrl.ParameterNameAlign;
            this.WidthParameterName = ctrl.WidthParameterName;
            this.WidthUnit = ctrl.WidthUnit;
            this.WidthValue = ctrl.WidthValue;
        }

        /// <summary>
        /// 共通の表示プロパティを設定。
        /// </summary>
        /// <param name="addrInfo">編集対象のパラメータ情報</param>
        /// <param name="viewOnly">値を見るだけか</param>
        /// <param name="linkClickHandler">パラメータ名ラベルのリンクがクリックされた時の処理</param>
        public void InitEditControlCommon(ApplicationAddressInfoManager.AppAddrInfo addrInfo, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler)
        {
            // viewOnly forces the String kind regardless of data type, so a view-only parameter is
            // always shown as text.
            ParameterKind dataTypeKind = viewOnly ? ParameterKind.String : this.getParameterKind(addrInfo.DataType);
            // Links start off and are switched on below only when a handler is supplied.
            this.LinkEnabled = false;
            this.ParameterInfo = addrInfo;
            this.VisibleParameter = dataTypeKind;
            // ReadOnly follows viewOnly, so it is true exactly when the String kind was forced.
            this.ReadOnly = viewOnly;

            if (dataTypeKind == ParameterKind.Number)
            {
                // ParamUtils fills the child from addrInfo; the wrapper then reads name, unit and
                // range back from that child so its own properties and the other children match.
                CalvaVik.SetupSystem.SS00100.Utils.ParamUtils.InitNumberEditControl(addrInfo, this.numEdit, true);//編集コントロール初期化
                this.numEdit.Tag = this.ParameterInfo;
                if (linkClickHandler != null)//初期処理対象が（アドレスリンク以上の）ユーザー変更対象、工場推奨値、法律で定められた値の場合
                {//リンクラベルの処理を登録して、リンク表示をオン
                    // Removing before adding keeps repeated calls with the same handler from
                    // registering it twice on this child.
                    this.numEdit.LinkClicked -= linkClickHandler;
                    this.numEdit.LinkClicked += linkClickHandler;
                    // Goes through the LinkEnabled setter, which turns links on in all three
                    // children, not only this one.
                    this.LinkEnabled = true;
                }
                // Writing the child's NameText back through ParameterName copies it to the other
                // two children as well.
                this.ParameterName = this.numEdit.NameText;
                this.Unit = this.numEdit.UnitText;
                this.RangeText = this.numEdit.RangeText;
            }
            else if (dataTypeKind == ParameterKind.Table)
            {
                CalvaVik.SetupSystem.SS00100.Utils.ParamUtils.InitTableEditControl(addrInfo, this.tblEdit, true);//編集コントロール初期化
                this.tblEdit.Tag = this.ParameterInfo;
                if (linkClickHandler != null)//初期処理対象が（アドレスリンク以上の）ユーザー変更対象、工場推奨値、法律で定められた値の場合
                {//リンクラベルの処理を登録して、リンク表示をオン
                    this.tblEdit.LinkClicked -= linkClickHandler;
                    this.tblEdit.LinkClicked += linkClickHandler;
                    this.LinkEnabled = true;
                }
                this.ParameterName = this.tblEdit.NameText;
                this.Unit = this.tblEdit.UnitText;
                this.RangeText = this.tblEdit.RangeText;
            }
            else
            {
                // The string view is initialised from the same addrInfo as the editors, with the
                // same true flag.
                CalvaVik.SetupSystem.SS00100.Utils.ParamUtils.InitStringViewControl(addrInfo, this.stringView, true);//初期処理のためにユーザー変更可能フラグはtrueにする
                this.stringView.Tag = this.ParameterInfo;
                if (linkClickHandler != null)//初期処理対象が（アドレスリンク以上の）ユーザー変更対象、工場推奨値、法律で定められた値の場合
                {//リンクラベルの処理を登録して、リンク表示をオン
                    this.stringView.LinkClicked -= linkClickHandler;
                    this.stringView.LinkClicked += linkClickHandler;
                    this.LinkEnabled = true;//配下の編集コントロールに反映
                }
                this.ParameterName = this.stringView.NameText;
                this.Unit = this.stringView.UnitText;
                // Range text is cleared for the string kind instead of read from the child.
                this.RangeText = string.Empty;
            }

        }

        #region #### イベント処理
        /// <summary>
        /// Re-raises with this control as the sender and fresh EventArgs, so subscribers see the
        /// wrapper rather than the child that changed.
        /// </summary>
        private void valueChanged(object sender, EventArgs e)
        {
            if (this.valueChangedHandler != null)
            {
                this.valueChangedHandler(this, new EventArgs());
            }
        }
        /// <summary>
        /// Same re-raise pattern as valueChanged, fed only by the number editor.
        /// </summary>
        private void displayChanged(object sender, EventArgs e)
        {
            if (this.displayChangedHandler != null)
            {
                this.displayChangedHandler(this, new EventArgs());
            }
        }
        #endregion #### イベント処理

        #region #### メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        private void initializeControls()
        {
            //数値編集コントロール
            this.numEdit.InfoVisible = false;//設定値情報表示
            // Values set here override the designer values from InitializeComponent, such as
            // InfoEnabled and InfoVisible being true.
            this.numEdit.InfoEnabled = false; //設定値情報リンク
            // Children start right-aligned even though the paramAlign field defaults to
            // MiddleLeft; that field reaches the children only when ParameterNameAlign is set.
            this.numEdit.NameAlign = System.Drawing.ContentAlignment.MiddleRight;//名前・表示位置
            this.numEdit.ValueHexLabelVisible = false;//値の後ろのｈラベル表示
            this.numEdit.ValueAlign = HorizontalAlignment.Left;
            //テーブル編集コントロール
            this.tblEdit.InfoVisible = false;//設定値情報表示
            this.tblEdit.InfoEnabled = false; //設定値情報リンク
            this.tblEdit.NameAlign = System.Drawing.ContentAlignment.MiddleRight;//名前・表示位置
            //文字列表示コントロール
            this.stringView.InfoVisible = false;//設定値情報表示
            this.stringView.InfoEnabled = false; //設定値情報リンク
            this.stringView.NameAlign = System.Drawing.ContentAlignment.MiddleRight;//名前・表示位置
            this.stringView.ValueAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //共通
            this.numEdit.UnitVisible = true;//単位表示
            this.numEdit.RangeVisible = true;//項目毎範囲表示
            this.tblEdit.UnitVisible = true;//単位表示
            this.tblEdit.RangeVisible = true;//項目毎範囲表示
            this.stringView.UnitVisible = true;//単位表示
            this.stringView.RangeVisible = true;//項目毎範囲表示

            // Self-assignment runs the setter so that visibility and hex display match the field
            // defaults.
            this.VisibleParameter = this.visibleParameter;//表示の更新

            // Only the number and table editors are wired; the string view raises nothing through
            // this control.
            this.numEdit.ValueChanged += new EventHandler(this.valueChanged);
            this.numEdit.DisplayChanged += new EventHandler(this.displayChanged);
            this.tblEdit.ValueChanged += new EventHandler(this.valueChanged);

            // Lays the children out with the default widths against the control's designer width.
            this.updateControlWidth();
        }

        /// <summary>
        /// コントロールの横幅情報を更新します
        /// </summary>
        private void updateControlWidth()
        {
            //全体のWidthから名前の横幅を引く
            int widthControl = this.Width - this.tmpWidthName;

            //値表示コントロールのWidthから値の表示幅と単位の表示幅を引く
            int widthRange = widthControl - (this.tmpWidthValue + this.tmpWidthUnit);
            // Example: Width 400 gives 400 - 180 = 220, then 220 - (120 + 85) = 15 for the range;
            // Width 300 gives 120 - 205 = -85, clamped to 0.
            widthRange = (widthRange < 0) ? 0 : widthRange;//強制終了をさせないように調整

            //各コントロール
            this.numEdit.ValueWidth = this.tmpWidthValue;
            this.numEdit.UnitWidth = this.tmpWidthUnit;
            this.numEdit.RangeWidth = widthRange;
            this.tblEdit.ValueWidth = this.tmpWidthValue;
            this.tblEdit.UnitWidth = this.tmpWidthUnit;
            this.tblEdit.RangeWidth = widthRange;
            this.stringView.ValueWidth = this.tmpWidthValue;
            this.stringView.UnitWidth = this.tmpWidthUnit;
            this.stringView.RangeWidth = widthRange;
        }

        /// <summary>
        /// データタイプCDから本コントロール内部で利用するためのパラメータタイプ区分を取得する。
        /// </summary>
        /// <param name="type">データタイプCD</param>
        /// <returns>パラメータタイプ</returns>
        private ParameterKind getParameterKind(string type)
        {
            // Any code not listed below, including null, falls back to String.
            ParameterKind ret = ParameterKind.String;

            // Codes are matched as exact two-character strings, so "1" or " 01" would not count as
            // Number.
            switch (type)
            {
                case "01":
                case "02":
                case "03":
                case "04":
                case "08":
                case "40":
                case "80":
                case "81":
                    ret = ParameterKind.Number;
                    break;
                // "10" is the only code mapped to the table editor.
                case "10":
                    ret = ParameterKind.Table;
                    break;
                // "20" and "30" are listed explicitly but end up in the same String result as the
                // default case.
                case "20":
                case "30":
                default:
                    //上記以外は「文字列」で対応
                    ret = ParameterKind.String;
                    break;
            }

            return ret;
        }
        #endregion #### メソッド

        #region #### フィールド
        /// <summary>
        /// These backing fields start at their type defaults (false, 0) and are set only through
        /// their matching properties.
        /// </summary>
        private bool linkEnabled;
        private DataType dataTypeCode;
        private int decimalPlaces;
        private decimal limitUpper;
        private decimal limitLower;
        /// <summary>
        /// パラメータ情報が入っている
        /// </summary>
        private ApplicationAddressInfoManager.AppAddrInfo parameterInfo;
        /// <summary>
        /// 値
        /// </summary>
        private string value;
        #endregion #### フィールド

        #region #### デザイナー
        private IContainer components;
        /// <summary>
        /// All three children stay in Controls for the control's lifetime; switching kind changes
        /// only their Visible flags.
        /// </summary>
        private NumberParameterEdit numEdit;
        private TableParameterEdit tblEdit;
        private StringParameterView stringView;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The child editors are disposed by base.Dispose as members of Controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup; several values here, such as widths, Info flags and
        /// tblEdit.UnitVisible, are replaced afterwards by initializeControls and
        /// updateControlWidth.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlParameterFuncEdit));
            this.stringView = new StringParameterView();
            this.tblEdit = new TableParameterEdit();
            this.numEdit = new NumberParameterEdit();
            this.SuspendLayout();
            //
            // stringView
            //
            resources.ApplyResources(this.stringView, "stringView");
            this.stringView.InfoEnabled = true;
            this.stringView.InfoVisible = true;
            this.stringView.Name = "stringView";
            this.stringView.RangeWidth = 55;
            this.stringView.UnitVisible = true;
            this.stringView.UnitWidth = 85;
            this.stringView.Value = "";
            this.stringView.ValueAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stringView.ValueWidth = 205;
            //
            // tblEdit
            //
            resources.ApplyResources(this.tblEdit, "tblEdit");
            this.tblEdit.InfoEnabled = true;
            this.tblEdit.InfoVisible = true;
            this.tblEdit.Name = "tblEdit";
            this.tblEdit.ReadOnly = true;
            this.tblEdit.UnitVisible = false;
            this.tblEdit.Value = null;
            this.tblEdit.ValueEnabled = true;
            this.tblEdit.ValueSource = null;
            this.tblEdit.ValueSourceDisplayMember = "";
            this.tblEdit.ValueSourceValueMember = "";
            this.tblEdit.ValueWidth = 205;
            //
            // numEdit
            //
            resources.ApplyResources(this.numEdit, "numEdit");
            this.numEdit.InfoEnabled = true;
            this.numEdit.InfoVisible = true;
            this.numEdit.Name = "numEdit";
            this.numEdit.ValueEnabled = true;
            this.numEdit.ValueHexLabelVisible = false;
            //
            // CtrlParameterFuncEdit
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.stringView);
            this.Controls.Add(this.tblEdit);
            this.Controls.Add(this.numEdit);
            this.Name = "CtrlParameterFuncEdit";
            this.ResumeLayout(false);
        }
        #endregion #### デザイナー
    }
}
