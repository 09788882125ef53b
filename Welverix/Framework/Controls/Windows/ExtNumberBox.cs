/*
 * Provides a numeric input control made of a text box laid over a numeric up-down: the up-down
 * holds the decimal value, its range and its format settings, while the text box shows the value
 * and accepts typing. Typed text is committed when either part loses focus or Enter is pressed.
 * Committed text is parsed, clamped to the range, rounded to the decimal places, written back to
 * the up-down and reformatted, and text that does not parse reverts to the last accepted text.
 * Changes to the up-down value, from its buttons or from code, rewrite the text and are re-raised
 * as ValueChanged. BaseCheck offers an optional required check and a comparison against a second
 * box, and shows a message through MessageManager when a check fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows {
    /// <summary>
    /// Keeps strLastText as the last accepted display text, so blank or unparsable input can be put
    /// back; the paths that accept a text also update it.
    /// </summary>
    public class ExtNumberBox : UserControl, IExtNumberControl,
        IExtCheckControl, IExtControl {
        /// <remarks>デフォルト値:false</remarks>
        private bool isNumberRange = false;

        /// <remarks>デフォルト値:null</remarks>
        private ExtNumberBox enbRefFromNumber = null;

        /// <remarks>デフォルト値:null</remarks>
        private Label lblTitleLabel = null;

        /// <remarks>デフォルト値:true</remarks>
        private bool isTextView = true;

        /// <remarks>デフォルト値:null</remarks>
        private object objSave = null;

        /// <remarks>デフォルト値:false</remarks>
        private bool isCheck = false;

        /// <remarks>デフォルト値:false</remarks>
        private bool isCheckEmpty = false;

        /// <remarks>デフォルト値:空文字列</remarks>
        private string strLastText = "";

        /// <summary>
        /// Background colour of the text box, saved in OnEnter before the highlight colour is
        /// applied and put back in OnLeave.
        /// </summary>
        private Color clrBackColorTemp;

        /// <summary>
        /// Up-down that owns Value, Minimum, Maximum, DecimalPlaces, Increment and
        /// ThousandsSeparator; it fills the control underneath the text box, so only its buttons
        /// show in the strip that OnResize leaves free on the right.
        /// </summary>
        private ExtNumericUpDown numBase;

        /// <summary>
        /// Text box in front of the up-down where the user types; its text is only a view until
        /// txtBase_Leave accepts it and writes the value into the up-down.
        /// </summary>
        private TextBox txtBase;

        /// <summary>
        /// Container for designer components; it is released in Dispose.
        /// </summary>
        private IContainer components = null;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExtNumberBox() {
            // Builds the two child controls and wires their events; the display text is first
            // normalised by ClearText in the Load handler, not here.
            InitializeComponent();
        }
        #endregion コンストラクタ

        #region イベント
        #region ValueChanged イベント
        /// <summary>ValueChangedイベントハンドラ宣言を行います。</summary>
        public delegate void ExtUpDownEventHandler(object sender, ExtUpDownEventArgs args);

        /// <summary>ValueChangedイベントを定義します。</summary>
        [Description("アップダウン コントロールの値が変更されたときに発生します。")]
        public event EventHandler ValueChanged;
        #endregion ValueChanged イベント

        #region UpDownClickイベント
        // イベントの宣言
        /// <summary>UpDownClickイベントハンドラ宣言を行います。</summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [Description("アップダウン ボタンが押された後に発生します。")]
        public event ExtUpDownEventHandler UpDownClick;
        #endregion UpDownClickイベント
        #endregion イベント

        #region プロパティ
        #region ExtRefFromNumber

        /// <summary>
        /// <para>プロパティ名：ExtRefFromNumber</para>
        /// <para>基本チェック（大小チェック）処理で比較するExtNumberBoxコントロールの取得・設定を行います。（入力値が小さいコントロール）</para>
        /// </summary>
        /// <value>比較対象ExtNumberBoxコントロールを指定します。</value>
        /// <returns>現在の比較対象ExtNumberBoxコントロールを返します。</returns>
        [Description("基本チェック（大小チェック）処理で比較するExtNumberBoxコントロールの取得・設定を行います。（入力値が小さいコントロール）")]
        public ExtNumberBox ExtRefFromNumber {
            set {
                // The box named here acts as the lower bound for this one: BaseCheck fails when
                // this Value is smaller than the referenced box's Value.
                enbRefFromNumber = value;
            }
            get {
                return enbRefFromNumber;
            }
        }
        #endregion ExtRefFromNumber

        #region ExtIsNumberRange
        /// <summary>
        /// <para>プロパティ名：ExtIsNumberRange</para>
        /// <para>基本チェック（大小チェック）処理の実行有無フラグの取得・設定を行います。</para>
        /// </summary>
        /// <value>基本チェック（大小チェック）処理を行うか否かを指定します。</value>
        /// <returns>現在の基本チェック（大小チェック）処理設定を返します。</returns>
        [Description("基本チェック（大小チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsNumberRange {
            set {
                // Read only by BaseCheck, and there only when ExtIsCheck is also on and
                // ExtRefFromNumber is set.
                isNumberRange = value;
            }
            get {
                return isNumberRange;
            }
        }
        #endregion ExtIsNumberRange

        #region ExtTitleLabel
        /// <summary>
        /// <para>プロパティ名：ExtTitleLabel</para>
        /// <para>タイトルとなるラベルコントロールの取得・設定を行います。</para>
        /// </summary>
        /// <value>タイトルとして関連付けるLabelコントロールを指定します。</value>
        /// <returns>現在のタイトルとして関連付けられているLabelコントロールを返します。</returns>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public Label ExtTitleLabel {
            set {
                // When set, its Text is passed into the warning messages of BaseCheck; when null,
                // the message variants without a title are used.
                lblTitleLabel = value;
            }
            get {
                return lblTitleLabel;
            }
        }
        #endregion ExtTitleLabel

        #region ExtSaveObject
        /// <summary>
        /// <para>プロパティ名：ExtSaveObject</para>
        /// <para>任意のオブジェクトの取得・設定を行います。</para>
        /// </summary>
        /// <value>任意のオブジェクトを指定します。</value>
        /// <returns>現在の保存しているオブジェクトを返します。</returns>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject {
            set {
                // Not read anywhere in this control; it is carried for the caller.
                objSave = value;
            }
            get {
                return objSave;
            }
        }
        #endregion ExtSaveObject

        #region ExtIsCheck
        /// <summary>
	    /// <para>プロパティ名：ExtIsCheck</para>
	    /// <para>基本チェック処理の実行有無フラグの取得・設定を行います。</para>
	    /// </summary>
	    /// <value>基本チェック処理を行うか否かを指定します。</value>
	    /// <returns>現在の基本チェック処理設定を返します。</returns>
	    [Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
	    public bool ExtIsCheck {
		    set {
                // Master switch for BaseCheck: while false, BaseCheck returns true without
                // checking anything.
                this.isCheck = value;
		    }
		    get {
                 return this.isCheck;
		    }
	    }
        #endregion ExtIsCheck

        #region ExtIsCheckEmpty
        /// <summary>
	    /// <para>プロパティ名：ExtIsCheckEmpty</para>
	    /// <para>基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。</para>
	    /// </summary>
	    /// <value>基本チェック（必須チェック）処理を行うか否かを指定します。</value>
	    /// <returns>現在の基本チェック（必須チェック）処理設定を返します。</returns>
	    [Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
	    public bool ExtIsCheckEmpty {
		    set {
                // Turns on the blank-text check of BaseCheck; it has effect only together with
                // ExtIsCheck.
                this.isCheckEmpty = value;
		    }
		    get {
                return this.isCheckEmpty;
		    }
	    }
        #endregion ExtIsCheckEmpty

        #region BaseCheck
        /// <summary>
	    /// <para>メソッド名：BaseCheck</para>
	    /// <para>基本チェック処理（必須チェック・数値範囲比較（エクストラ拡張用）チェック）を行います。</para>
	    /// </summary>
	    /// <returns>チェック結果を返します。(True:OK, False:NG)</returns>
	    public bool BaseCheck() {
            // Returning early here means neither the required check nor the range check runs,
            // whatever their own flags say.
            if (!this.isCheck) {
                return true;
            }
            #region 必須チェック
            if (this.isCheckEmpty) {
                // Tests the displayed text rather than Value, because a blank text leaves the
                // up-down holding its previous value.
                if (!CheckUtil.HasSize(this.Text)) {	// 未入力チェック
                    // Messages W001 and W017 receive the title label's text as an argument; W002
                    // and W018 are the forms used when no label is linked.
                    if (!CheckUtil.IsNull(this.lblTitleLabel)) {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W001", this.lblTitleLabel.Text);
                    } else {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W002");
                    }
                    // Stops at the first failure, so at most one message is shown per call.
                    return false;
                }
            }
            #endregion 必須チェック
            #region 数値範囲比較（エクストラ拡張用）チェック（大小比較）
            if (this.isNumberRange) {	// 大小チェック実施の場合
                if (!CheckUtil.IsNull(this.enbRefFromNumber)) {	// 比較相手コンポーネントがNULLでない場合
                    // The comparison is skipped when either box is blank, so an empty bound or an
                    // empty value passes. Example: this box 5 against a reference box of 10
                    // compares as -1 and fails; 10 against 10 compares as 0 and passes.
                    if (CheckUtil.HasSize(this.Text) &&	// 自身が入力ありで
                        CheckUtil.HasSize(this.enbRefFromNumber.Text)) {	// 相手が入力ありの場合
                        // 小さい方チェック
                        if (this.Value.CompareTo(this.enbRefFromNumber.Value) < 0) {	// 値が小さい場合
                            if (!CheckUtil.IsNull(this.lblTitleLabel)) {
                                MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W017", this.lblTitleLabel.Text);
                            } else {
                                MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W018");
                            }
                            return false;
                        }
                    }
                }
            }
            #endregion 数値範囲比較（エクストラ拡張用）チェック（大小比較）
            // 基本チェック：OK
            return true;
	    }
        #endregion BaseCheck

        #region ShowDefault
        /// <summary>
        /// <para>プロパティ名：ShowDefault</para>
        /// <para>空表示をするか否かの設定・取得を行います。</para>
        /// </summary>
        /// <value>0の時に0を表示するか否かを指定します。</value>
        /// <returns>現在の0の時に0を表示するか返します。</returns>
        [Description("空表示をするか否かの設定・取得を行います。")]
        public bool ShowDefault {
            set {
                // When true, a blank text stays blank and ClearText shows an empty box; when
                // false, blank input is replaced by the last accepted text and ClearText shows the
                // up-down value.
                isTextView = value;
            }
            get {
                return isTextView;
            }
        }
        #endregion ShowDefault

        #region Text
        /// <summary>
        /// <para>プロパティ名：Text</para>
        /// <para>テキストボックスの表示値を設定・取得を行います。</para>
        /// </summary>
        /// <value>値を指定します。</value>
        /// <returns>表示値を返します。</returns>
        public override string Text {
            set {
                txtBase.Text = value;
                // Runs the same commit logic as leaving the box, so assigned text is parsed,
                // clamped, rounded and formatted, or reverted to strLastText when it is not a
                // number. Example: with Maximum 100 and DecimalPlaces 0, setting Text to "250"
                // leaves Value 100 and the text "100".
                txtBase_Leave(txtBase, null);
            }
            get {
                // Returns the raw text, which may be blank or may hold typed text that has not
                // been committed yet.
                return txtBase.Text;
            }
        }
        #endregion Text

        #region Value
        /// <summary>
        /// <para>プロパティ名：Value</para>
        /// <para>値の設定・取得を行います。</para>
        /// <para>setの値が最大値・最小値を超えているとき、Maximum・Minimumの値を設定します。</para>
        /// </summary>
        /// <value>値を指定します。</value>
        /// <returns>現在の値を返します。</returns>
        public decimal Value {
            set {
                // Rounds first and range-checks the rounded value, so an out-of-range value is
                // replaced by the nearer limit. Math.Round on decimal rounds halves to even: with
                // DecimalPlaces 0, 2.5 becomes 2 and 3.5 becomes 4.
                decimal roundedValue = Math.Round(value, numBase.DecimalPlaces);
                switch (CheckNumericRange(roundedValue)) {
                    case 1:
                        numBase.Value = this.MaxValue;
                        break;
                    case 0:
                        numBase.Value = roundedValue;
                        break;
                    case -1:
                        numBase.Value = this.MinValue;
                        break;
                }
                // テキストを表示する
                txtBase.Text = GetValueText();
                // The text is rewritten even when the up-down value did not change, since the
                // up-down then raises no ValueChanged to do it; strLastText keeps this text as the
                // fallback.
                strLastText = txtBase.Text;
            }
            get {
                // Returns the up-down value even while the text is blank, because clearing the
                // text does not change it.
                return numBase.Value;
            }
        }
        #endregion Value

        #region MaxValue
        /// <summary>
        /// <para>プロパティ名：MaxValue</para>
        /// <para>最大値の設定・取得を行います。</para>
        /// </summary>
        /// <value>最大値を指定します。</value>
        /// <returns>現在の最大値を返します。</returns>
        public decimal MaxValue {
            set {
                // NumericUpDown moves Minimum and Value down to a lower Maximum, and a moved Value
                // raises ValueChanged, which refreshes the text.
                numBase.Maximum = value;
            }
            get {
                return numBase.Maximum;
            }
        }
        #endregion MaxValue

        #region MinValue
        /// <summary>
        /// <para>プロパティ名：MinValue</para>
        /// <para>最小値の設定・取得を行います。</para>
        /// </summary>
        /// <value>最小値を指定します。</value>
        /// <returns>現在の最小値を返します。</returns>
        public decimal MinValue {
            set {
                // As with MaxValue, NumericUpDown lifts Maximum and Value up to a higher Minimum,
                // and a moved Value refreshes the text through ValueChanged.
                numBase.Minimum = value;
            }
            get {
                return numBase.Minimum;
            }
        }
        #endregion MinValue

        #region Increment
        /// <summary>
        /// <para>プロパティ名：Increment</para>
        /// <para>アップダウンボタン操作時の増減値を設定・取得を行います。</para>
        /// <para>小数点以下の値を変更すると増減値は1/10/100/・・・と自動で変更します。</para>
        /// </summary>
        /// <value>増減値を指定します。</value>
        /// <returns>現在の増減値を返します。</returns>
        public decimal Increment {
            set {
                // The DecimalPlaces setter overwrites this value, so a custom step must be set
                // after DecimalPlaces.
                numBase.Increment = value;
            }
            get {
                return numBase.Increment;
            }
        }
        #endregion Increment

        #region DecimalPlaces
        /// <summary>
        /// <para>プロパティ名：DecimalPlaces</para>
        /// <para>値の小数点以下の桁数の設定・取得を行います。</para>
        /// </summary>
        /// <value>値の小数点以下の桁数を指定します。</value>
        /// <returns>現在の値の小数点以下の桁数を返します。</returns>
        public int DecimalPlaces {
            set {
                numBase.DecimalPlaces = value;
                // The step becomes one unit of the last decimal place: a value of 2 gives 1 / 10^2
                // = 0.01, and a value of 0 gives 1. The result passes through double before the
                // cast to decimal.
                numBase.Increment = (decimal)(1 / Math.Pow((double)10, (double)value));
                if (txtBase.Text.Length > 0) {
                    // Reformats the shown text for the new setting when something is shown;
                    // calling the handler directly also raises ValueChanged with a null sender and
                    // null arguments.
                    numBase_ValueChanged(null, null);
                }
            }
            get {
                return numBase.DecimalPlaces;
            }
        }
        #endregion DecimalPlaces

        #region ThousandsSeparator
        /// <summary>
        /// <para>プロパティ名：ThousandsSeparator</para>
        /// <para>表示値の1000位を区切る設定・取得を行います。</para>
        /// </summary>
        /// <value>表示値の1000位を区切るか否かを指定します。</value>
        /// <returns>現在の表示値の1000位を区切る設定を返します。</returns>
        public bool ThousandsSeparator {
            set {
                numBase.ThousandsSeparator = value;
                if (txtBase.Text.Length > 0) {
                    // Same reformat as in DecimalPlaces, so a separator change shows at once and
                    // also raises ValueChanged with null arguments.
                    numBase_ValueChanged(null, null);
                }
            }
            get {
                return numBase.ThousandsSeparator;
            }
        }
        #endregion ThousandsSeparator

        #region Font
        /// <summary>
        /// <para>プロパティ名：Font</para>
        /// <para>フォント設定を行います。</para>
        /// </summary>
        /// <value>フォントを指定します。</value>
        /// <returns>現在のフォント情報を返します。</returns>
        public override Font Font {
            set {
                this.numBase.Font = value;
                this.txtBase.Font = value;
                base.Font = value;
                // The up-down's height follows its font, so OnResize is run again to bring the
                // text box and the control to that height.
                this.OnResize(new EventArgs());
            }
            get {
                return base.Font;
            }
        }
        #endregion

        #region _BackColor
        /// <summary>
        /// <para>プロパティ名：BackColor</para>
        /// <para>背景色を設定します。</para>
        /// </summary>
        /// <value>背景色を指定します。</value>
        /// <returns>現在の背景色情報を返します。</returns>
        public override Color BackColor {
            set {
                // Sets both children, since the text box covers most of the control and the
                // up-down shows beside it.
                this.numBase.BackColor = value;
                this.txtBase.BackColor = value;
                base.BackColor = value;
            }
            get {
                return base.BackColor;
            }
        }
        #endregion _BackColor

        #region FontColor
        /// <summary>
        /// <para>プロパティ名：ForeColor</para>
        /// <para>前景色を設定します。</para>
        /// </summary>
        /// <value>前景色を指定します。</value>
        /// <returns>現在の前景色情報を返します。</returns>
        public override Color ForeColor {
            set {
                this.numBase.ForeColor = value;
                this.txtBase.ForeColor = value;
                base.ForeColor = value;
            }
            get {
                return base.ForeColor;
            }
        }
        #endregion FontColor

        #region ReadOnly
        /// <summary>
        /// <para>プロパティ名：ReadOnly</para>
        /// <para>読取専用か設定を行います。</para>
        /// </summary>
        /// <value>読取専用か否かを指定します。</value>
        /// <returns>現在の読取専用か設定を返します。</returns>
        public bool ReadOnly {
            set {
                this.txtBase.ReadOnly = value;
                // Disabling the up-down stops its buttons from changing the value, while the text
                // box only refuses typing.
                this.numBase.Enabled = !value;
                // Uses this class's TabStop, which also sets the text box's tab stop, so a
                // read-only box is skipped by Tab.
                this.TabStop = !value;
            }
            get {
                return this.txtBase.ReadOnly;
            }
        }
        #endregion ReadOnly

        #region TabIndex
        /// <summary>
        /// <para>プロパティ名：TabIndex</para>
        /// <para>タブインデックスを設定します。</para>
        /// </summary>
        /// <value>タブインデックスを指定します。</value>
        /// <returns>現在のタブインデックスを返します。</returns>
        public new int TabIndex {
            set {
                base.TabIndex = value;
            }
            get {
                return base.TabIndex;
            }
        }
        #endregion TabIndex

        #region TabStop
        /// <summary>
        /// <para>プロパティ名：TabStop</para>
        /// <para>タブストップ設定を行います。</para>
        /// </summary>
        /// <value>タブストップの有無を指定します。</value>
        /// <returns>現在のタブストップ設定を返します。</returns>
        public new bool TabStop {
            set {
                base.TabStop = value;
                // The text box is the child that takes focus by Tab; the up-down is not a tab
                // stop, as set in InitializeComponent.
                txtBase.TabStop = value;
            }
            get {
                // Reads the text box's flag, which the setter keeps equal to the base one.
                return txtBase.TabStop;
            }
        }
        #endregion TabStop

        #region TextAlign
        /// <summary>
	    /// <para>プロパティ名：TextAlign</para>
	    /// <para>テキストの文字合わせを設定します。</para>
	    /// </summary>
	    /// <value>テキストの文字合わせを指定します。(HorizontalAlignment)</value>
	    /// <returns>現在のテキストの文字合わせ設定を返します。</returns>
	    public HorizontalAlignment TextAlign {
		    set {
                txtBase.TextAlign = value;
		    }
		    get {
                return txtBase.TextAlign;
		    }
	    }
        #endregion TextAlign

        #region ImeMode
        /// <summary>
        /// <para>プロパティ名：ImeMode</para>
        /// <para>テキストのImeMode設定を行います。</para>
        /// </summary>
        /// <value>テキストのImeModeを指定します。(ImeMode)</value>
        /// <returns>現在のテキストのImeMode設定を返します。</returns>
        [ReadOnly(true), Browsable(true)]
        public new ImeMode ImeMode {
            set {
                // Only the outer control's ImeMode is set; the children keep ImeMode.Disable from
                // InitializeComponent.
                base.ImeMode = value;
            }
            get {
                return base.ImeMode;
            }
        }
        #endregion ImeMode
        #endregion プロパティ

        #region メソッド
        #region Clear
        /// <summary>
        /// <para>メソッド名：Clear</para>
        /// <para>値を0にします。</para>
        /// </summary>
        public void Clear() {
            this.Value = 0;
            // ClearText runs after the value is set to 0, or to the nearest limit when 0 is out
            // of range, so it has the last word on the display.
            // Any formatted text written by the value change is replaced, with a blank when
            // ShowDefault is on.
            ClearText();
        }
        #endregion Clear
        #endregion メソッド

        #region 内部メソッド
        #region ExtNumberBox_Load
        /// <summary>
        /// ロードで呼ばれます。
        /// </summary>
        /// <param name="sender">イベントの発信者</param>
        /// <param name="e">引数</param>
        private void ExtNumberBox_Load(object sender, EventArgs e) {
            //表示される値を0で初期化する
            ClearText();
        }
        #endregion ExtNumberBox_Load

        #region txtBase_Leave
        /// <summary>
        /// フォーカス移動で呼びだされます。
        /// </summary>
        /// <param name="sender">イベントの発信者</param>
        /// <param name="e">引数</param>
        private void txtBase_Leave(object sender, EventArgs e) {
            //必要なら値を数値に変換する（無効な値かチェックする）
            if (txtBase.Text.Length < 1) {	// 未入力の場合				
                // Blank text does not change the up-down value; with ShowDefault on, the blank is
                // accepted and becomes the fallback text.
                if (this.isTextView) {	// 空表示フラグで
                    strLastText = "";  // 空表示
                } else {
                    // With ShowDefault off, a blank is not allowed to stay, so the last accepted
                    // text is shown again.
                    txtBase.Text = strLastText;
                }
            } else if (IsNumeric(txtBase.Text)) {	// 数値の場合
                // CheckNumericRange parses the text again; it is reached here only after IsNumeric
                // succeeded, so that parse does not throw.
                switch (CheckNumericRange()) {
                    case -1:	// 入力値が小さい場合
                        numBase.Value = this.MinValue;
                        break;
                    case 1:	// 入力値が大きい場合
                        numBase.Value = this.MaxValue;
                        break;
                    case 0:	// 入力値範囲OKの場合
                        // The range is checked on the unrounded number and rounding is applied
                        // only afterwards. decimal.Round rounds halves to even: with DecimalPlaces
                        // 1, "2.45" becomes 2.4.
                        numBase.Value = decimal.Round(decimal.Parse(txtBase.Text), numBase.DecimalPlaces);
                        break;
                }
                // Formats again even if the value did not change, so text such as "007" becomes
                // "7".
                txtBase.Text = GetValueText();
                strLastText = txtBase.Text;
            } else { // 数値でない場合
                // Unparsable text is discarded and the last accepted text is restored.
                txtBase.Text = this.strLastText;
            }
        }
        #endregion txtBase_Leave

        #region numBase_Leave
        /// <summary>
        /// フォーカス移動で呼びだされます。
        /// </summary>
        /// <param name="sender">イベントの発信者</param>
        /// <param name="e">引数</param>
        private void numBase_Leave(object sender, EventArgs e) {
            // When the up-down has had focus, leaving it commits the text box in the same way as
            // leaving the text box.
            txtBase_Leave(txtBase, new EventArgs());
        }
        #endregion numBase_Leave

        #region txtBase_KeyDown
        /// <summary>
        /// キー動作の開始を感知します。
        /// </summary>
        /// <param name="sender">イベントの発信者</param>
        /// <param name="e">引数</param>
        private void txtBase_KeyDown(object sender, KeyEventArgs e) {
            // KeyData includes modifiers, so only a plain Enter commits; the focus stays in the
            // box.
            if (e.KeyData.Equals(Keys.Return)) {
                txtBase_Leave(txtBase, new EventArgs());
            }
        }
        #endregion txtBase_KeyDown

        #region numBase_KeyDown
        /// <summary>
        /// キー動作の開始を感知します。
        /// </summary>
        /// <param name="sender">イベントの発信者</param>
        /// <param name="e">引数</param>
        private void numBase_KeyDown(object sender, KeyEventArgs e) {
            // Same Enter commit, for when the up-down holds focus.
            if (e.KeyData.Equals(Keys.Return)) {
                txtBase_Leave(txtBase, new EventArgs());
            }
        }
        #endregion numBase_KeyDown

        #region numBase_ValueChanged
        /// <summary>
        /// 値の変更で呼びだされます。
        /// </summary>
        /// <param name="sender">イベントの発信者</param>
        /// <param name="e">引数</param>
        private void numBase_ValueChanged(object sender, EventArgs e) {
            //txtBaseの表示値を変更し、前回値として保持する
            txtBase.Text = GetValueText();
            // strLastText follows value changes, so a later invalid entry reverts to the newest
            // value.
            strLastText = txtBase.Text;
            if( ValueChanged != null ) {
                // Passes on the up-down as the sender when it raised the change, and a null sender
                // and null arguments when the DecimalPlaces or ThousandsSeparator setters call
                // this handler.
                ValueChanged(sender, e);
            }
        }
        #endregion numBase_ValueChanged

        #region numBase_UpDownClick
        private void numBase_UpDownClick(object sender, ExtUpDownEventArgs args) {
            // Re-raises through OnUpDownClick so handlers see this control as the sender, with the
            // up-down's event data unchanged.
            this.OnUpDownClick(args);
        }
        #endregion numBase_UpDownClick

        #region IsNumeric
        /// <summary>
        /// データが数値データかチェックします。
        /// </summary>
        /// <param name="str">データ</param>
        /// <returns>bool型(true：OK、false：NG)</returns>
        private bool IsNumeric(string str) {
            try {
                // decimal.Parse uses the current culture and NumberStyles.Number, so thousands
                // separators written by GetValueText parse back; format errors and overflow from
                // too many digits both land in the catch.
                decimal.Parse(str);
                return true;
            } catch {
                return false;
            }
        }
        #endregion IsNumeric

        #region CheckNumericRange
        /// <summary>
        /// 入力値が設定された値の範囲内かにチェックします。
        /// </summary>
        /// <returns>
        /// int型
        /// (入力値＜下限値時：-1　入力値＞上限値時：1　入力値＝上下限値時：0)
        /// </returns>
        private int CheckNumericRange() {
            // Compares the parsed text before any rounding and returns -1 below Minimum, 1 above
            // Maximum and 0 inside, bounds included. The caller must have checked the text with
            // IsNumeric, since Parse throws otherwise.
            if (decimal.Parse(txtBase.Text).CompareTo(numBase.Minimum) < 0) {
                return -1;
            } else if (decimal.Parse(txtBase.Text).CompareTo(numBase.Maximum) > 0) {
                return 1;
            } else {
                return 0;
            }
        }
        #endregion CheckNumericRange

        #region CheckNumericRange
        /// <summary>
        /// 入力値が設定された値の範囲内かにチェックします。
        /// </summary>
        /// <param name="value">チェックする値を指定します。</param>
        /// <returns>
        /// int型
        /// (入力値＜下限値時：-1　入力値＞上限値時：1　入力値＝上下限値時：0)
        /// </returns>
        private int CheckNumericRange(decimal value) {
            // Same three-way result for a value already in hand; the Value setter uses it after
            // rounding.
            if (value.CompareTo(numBase.Minimum) < 0) {
                return -1;
            } else if (value.CompareTo(numBase.Maximum) > 0) {
                return 1;
            } else {
                return 0;
            }
        }
        #endregion CheckNumericRange

        #region ClearText
        /// <summary>
        /// 表示値を0または空白にします。
        /// </summary>
        private void ClearText() {
            // With ShowDefault on, the box is emptied; otherwise it shows the up-down value
            // through plain ToString, without the GetValueText pattern, so no thousands separator
            // is added.
            if (this.isTextView) {
                txtBase.Text = "";
            } else {
                txtBase.Text = numBase.Value.ToString();
            }
            // The cleared text becomes the fallback for later invalid input.
            strLastText = txtBase.Text;
        }
        #endregion ClearText

        #region GetValueText
        /// <summary>
        /// 表示値を書式にそったフォーマットあわせて値を返します。
        /// </summary>
        /// <returns>フォーマット後の表示値</returns>
        private string GetValueText() {
            // 整数部の#書式を作る
            decimal integerPart = Math.Truncate(numBase.Value);
            // Builds a custom format pattern with one '#' for each integer digit except the last,
            // which is always '0'. Example: Value 12345.6, DecimalPlaces 2, ThousandsSeparator on.
            // integerPart is 12345, "####0" becomes "##,##0" and then "##,##0.00", giving
            // "12,345.60".
            string sharp = new string('#', integerPart.ToString().Length - 1);
            // Keeps one digit for values whose integer part is 0, so 0.5 with DecimalPlaces 1
            // shows as "0.5" rather than ".5".
            sharp += '0';	// 0は必ず表示する
            if (this.ThousandsSeparator) {	// 桁区切り設定の場合
                // A minus sign counts in the length, so -1234 first gives "####0" and then
                // "##,##0". The .NET custom format treats a comma between digit placeholders as
                // grouping, so the output is "-1,234".
                for (int i = (integerPart.ToString().Length - 3); i > 0; i -= 3) {
                    sharp = sharp.Insert(i, ",");
                }
            }
            // 小数部の書式
            if (this.DecimalPlaces > 0) {
                // The '.' and ',' in the pattern are placeholders that ToString replaces with the
                // current culture's separators.
                sharp += ".";
                // One fixed '0' per decimal place, so trailing zeros show: 3 with DecimalPlaces 2
                // becomes "3.00".
                sharp += new string('0', this.DecimalPlaces);
            }
            // Format後の値
            return numBase.Value.ToString(sharp);
        }
        #endregion GetValueText
        #endregion 内部メソッド

        #region サイズ変更/OnResize
        /// <summary>
        /// サイズ変更で呼び出されます。
        /// </summary>
        protected override void OnResize(EventArgs e) {
            // Leaves a 17-pixel strip on the right where the up-down underneath shows its buttons,
            // and gives the text box the up-down's height.
            txtBase.Size = new Size(this.Size.Width - 17, numBase.Size.Height);
            // The control's height is forced to the up-down's height; if this changes the size,
            // the resize it raises comes back here with the height already matching.
            this.Size = new Size(this.Size.Width, numBase.Size.Height);
            base.OnResize(e);
        }
        #endregion サイズ変更/OnResize

        #region フォーカス取得時
        protected override void OnEnter(EventArgs e) {
            // Highlights only when the parent form is an ExtForm with its active-colour flag set,
            // and not while ReadOnly.
            Form form = this.FindForm();
            if (form is ExtForm &&
                ((ExtForm)form).ExtIsActiveTextBackColorChange &&
                !this.ReadOnly) {
                // Saves the current colour first so OnLeave can put it back; only the text box is
                // recoloured.
                this.clrBackColorTemp = this.txtBase.BackColor;
                this.txtBase.BackColor = ((ExtForm)form).ExtActiveTextBackColor;
            }
            base.OnEnter(e);
        }
        #endregion

        #region フォーカス喪失時
        protected override void OnLeave(EventArgs e) {
            Form form = this.FindForm();
            if (form is ExtForm &&
                ((ExtForm)form).ExtIsActiveTextBackColorChange &&
                !this.ReadOnly) {
                // Restores the colour saved in OnEnter under the same three conditions.
                this.txtBase.BackColor = this.clrBackColorTemp;
            }
            base.OnLeave(e);
        }
        #endregion

        #region OnUpDownClick/アップダウンボタンのクリック時
        /// <summary>
        /// アップダウンボタンのクリック時に呼ばれます。
        /// </summary>
        /// <param name="args">イベントデータ</param>
        protected virtual void OnUpDownClick(ExtUpDownEventArgs args) {
            // Checks for subscribers before raising, since an event with no handlers is null.
            if (UpDownClick != null) {
                UpDownClick(this, args);
            }
        }
        #endregion OnUpDown/アップダウンボタンのクリック時

        #region Dispose
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // Releases the designer components when disposing; base.Dispose disposes the child
            // controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            this.numBase = new ExtNumericUpDown();
            this.txtBase = new TextBox();
            ((ISupportInitialize)(this.numBase)).BeginInit();
            this.SuspendLayout();
            // 
            // numBase
            // 
            this.numBase.Dock = DockStyle.Fill;
            this.numBase.ImeMode = ImeMode.Disable;
            this.numBase.Location = new Point(0, 0);
            this.numBase.Name = "numBase";
            this.numBase.Size = new Size(100, 19);
            this.numBase.TabIndex = 1;
            this.numBase.TabStop = false;
            this.numBase.ValueChanged += new EventHandler(this.numBase_ValueChanged);
            this.numBase.UpDownClick += new ExtNumericUpDown.ExtUpDownEventHandler(this.numBase_UpDownClick);
            this.numBase.Leave += new EventHandler(this.numBase_Leave);
            this.numBase.KeyDown += new KeyEventHandler(this.numBase_KeyDown);
            // 
            // txtBase
            // 
            this.txtBase.ImeMode = ImeMode.Disable;
            this.txtBase.Location = new Point(0, 0);
            this.txtBase.Name = "txtBase";
            this.txtBase.Size = new Size(83, 19);
            this.txtBase.TabIndex = 0;
            this.txtBase.TextAlign = HorizontalAlignment.Right;
            this.txtBase.Leave += new EventHandler(this.txtBase_Leave);
            this.txtBase.KeyDown += new KeyEventHandler(this.txtBase_KeyDown);
            // 
            // ExtNumberBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtBase);
            this.Controls.Add(this.numBase);
            this.ImeMode = ImeMode.Disable;
            this.Name = "ExtNumberBox";
            this.Size = new Size(100, 19);
            this.Load += new EventHandler(this.ExtNumberBox_Load);
            ((ISupportInitialize)(this.numBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion InitializeComponent
    }
}
