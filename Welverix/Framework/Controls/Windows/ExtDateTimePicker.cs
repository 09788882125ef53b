/*
 * Composite date input that lays a text box over a DateTimePicker, so a date can be typed or
 * picked from the drop-down, and that may show blank text while the picker still holds a value.
 * The picker's ValueChanged and CloseUp handlers write its value into the text box as a formatted
 * date. The text box's Leave handler also runs on Enter and when the picker loses focus; it parses
 * typed text, clamps it to MinDate and MaxDate, and writes it back into the picker. strLastText
 * holds the last accepted text: Text returns it and invalid input reverts to it. BaseCheck
 * validates that text for required input and for order against another instance, showing a message
 * box on failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// ExtDateTimePickerの概要の説明です。
    /// </summary>
    public class ExtDateTimePicker : UserControl, IExtDateControl, IExtCheckControl, IExtControl
    {
        #region メンバ変数

        /// <summary>
        /// フォーカス取得前の背景色
        /// </summary>
        private Color clrBackColorTemp;

        /// <summary>
        /// 日付選択用のDateTimePicker
        /// </summary>
        private DateTimePicker dtpBase;

        /// <summary>
        /// 日付入力用のTextBox
        /// </summary>
        private TextBox txtBase;

        /// <summary>
        /// 基本チェック（大小チェック）処理で比較するExtDateTimePickerコントロール
        /// </summary>
        private ExtDateTimePicker edtprRefFromDate = null;

        /// <summary>
        /// 基本チェック（大小チェック）処理の実行フラグ
        /// </summary>
        private bool isDateRange = false;

        /// <summary>
        /// タイトルとなるラベルコントロール
        /// </summary>
        private Label lblTitleLabel = null;

        /// <summary>
        /// 保存オブジェクト
        /// </summary>
        private object objSave = null;

        /// <summary>
        /// 基本チェック処理の実行フラグ
        /// </summary>
        private bool isCheck = false;

        /// <summary>
        /// 基本チェック処理（必須チェック）の実行フラグ
        /// </summary>
        private bool isCheckEmpty = false;

        /// <summary>
        /// テキスト表示フラグ
        /// </summary>
        private bool isTextView = true;

        /// <summary>
        /// テキスト保存用のメンバ
        /// </summary>
        private string strLastText = ""; 

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// ExtDateTimePickerを初期化します。
        /// </summary>
        public ExtDateTimePicker()
        {
            // Creates the text box and the picker and wires their handlers; the initial text is
            // set later, when the Load handler runs ClearText.
            InitializeComponent();
        }

        #endregion
        #region 独自イベント
        
		/// <summary>
        /// DropDownを閉じた時に発生するイベントです。
        /// </summary>
        public event EventHandler CloseUp;

        #endregion
        #region プロパティ

        /// <summary>
        /// 基本チェック（大小チェック）処理で比較するExtDateTimePickerコントロールの取得・設定を行います。
        /// （入力値が小さいコントロール）
        /// </summary>
        [Description("基本チェック（大小チェック）処理で比較するExtDateTimePickerコントロールの取得・設定を行います。（入力値が小さいコントロール）")]
        public ExtDateTimePicker ExtRefFromDate
        {
            // The referenced control is the lower bound: BaseCheck fails when this control's date
            // is earlier than its date. Null turns the order check off even when ExtIsDateRange is
            // true.
            get { return this.edtprRefFromDate; }
            set { this.edtprRefFromDate = value; }
        }

        /// <summary>
        /// 基本チェック（大小チェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（大小チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsDateRange
        {
            // Takes effect only together with a non-null ExtRefFromDate, and only when ExtIsCheck
            // is also true.
            get { return this.isDateRange; }
            set { this.isDateRange = value; }
        }

        public int ExtNumValue
        {
            // Reads the picker's value as an eight-digit number made of a four-digit year,
            // two-digit month and two-digit day; it returns the picker's value even when the text
            // box is blank.
            get { return int.Parse(this.dtpBase.Value.ToString("yyyyMMdd")); }
            set
            {
                string strVal = value.ToString();

                // Numbers with fewer than eight characters are ignored; only the first eight
                // characters are used, so any further digits are dropped.
                if (strVal.Length >= 8)
                {
                    try
                    {
                        // Splits the digits into four for the year and two each for month and day;
                        // 12345678 gives year 1234, month 56, day 78, which throws and is
                        // swallowed by the catch, as is a date outside MinDate to MaxDate, leaving
                        // the value unchanged. A successful set updates the text box through the
                        // picker's ValueChanged handler when the value differs.
                        this.dtpBase.Value = new DateTime(int.Parse(strVal.Substring(0, 4)),
                                                         int.Parse(strVal.Substring(4, 2)),
                                                         int.Parse(strVal.Substring(6, 2)));
                    }
                    catch
                    {
                        //なんもしない
                    }
                }
            }
        }

        /// <summary>
        /// タイトルとなるラベルコントロールの取得・設定を行います。
        /// </summary>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public Label ExtTitleLabel
        {
            get { return this.lblTitleLabel; }
            set { this.lblTitleLabel = value; }
        }

        /// <summary>
        /// 任意のオブジェクトの取得・設定を行います。
        /// </summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
        {
            get { return objSave; }
            set { this.objSave = value; }
        }

        /// <summary>
        /// 基本チェック処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheck
        {
            get { return this.isCheck; }
            set { this.isCheck = value; }
        }

        /// <summary>
        /// 基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckEmpty
        {
            get { return this.isCheckEmpty; }
            set { this.isCheckEmpty = value; }
        }

        /// <summary>
        /// 基本チェック処理を行います。
        /// </summary>
        /// <returns></returns>
        public bool BaseCheck()
        {
            //基本チェックＯＦＦならここで処理終了
            if (this.isCheck == false) return true;

            //必須チェック＝ＯＮ
            if (isCheckEmpty == true)
            {
                //データが無ければ
                if (CheckUtil.HasSize(Text) == false)
                {
                    // The title label's text is passed as the message argument so the message can
                    // name the field; without a label the generic message is shown instead.
                    if (CheckUtil.IsNull(lblTitleLabel) == false)
                    {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION,
                                                       "W001",
                                                       new object[] { lblTitleLabel.Text });
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION,
                                                       "W002",
                                                       new object[0]);
                    }
                    // Each failed check returns at once, so one call shows at most one message.
                    return false;
                }
            }

            //大小チェック＝ＯＮ
            if (this.isDateRange == true && CheckUtil.IsNull(this.edtprRefFromDate) == false)
            {
                // Text is the last accepted text, not live typing; both controls must be non-blank
                // because a blank control's picker still holds a value, which would otherwise be
                // compared.
                if (CheckUtil.HasSize(this.Text) == true && CheckUtil.HasSize(this.edtprRefFromDate.Text) == true)
                {
                    // Compares only the date parts of the values held by the two pickers.
                    if (Value.Date.CompareTo(this.edtprRefFromDate.Value.Date) < 0)
                    {
                        // Same label rule as the required check, with W015 and W016 for a date
                        // earlier than the referenced lower bound; equal dates pass.
                        if (CheckUtil.IsNull(lblTitleLabel) == false)
                        {
                            MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION,
                                                           "W015",
                                                           new object[] { lblTitleLabel.Text });
                        }
                        else
                        {
                            MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION,
                                                           "W016",
                                                           new object[0]);
                        }
                        return false;
                    }
                }
            }

            //どこにも引っかからなければOK
            return true;
        }

        /// <summary>
        /// 空表示をするか否かの設定・取得を行います。
        /// </summary>
        [Description("空表示をするか否かの設定・取得を行います。")]
        public bool ShowDefault
        {
            // True lets the text box be empty: ClearText blanks it and a blank entry is accepted
            // on leaving. False makes ClearText show the picker's value and makes a blanked text
            // box revert to the last accepted text.
            get { return this.isTextView; }
            set { this.isTextView = value; }
        }

        #region オーバーライド

        /// <summary>
        /// 親クラスのTextプロパティをオーバーライドします。
        /// </summary>
        public override string Text
        {
            // Returns strLastText, the text last accepted by the handlers or ClearText, rather
            // than what is currently typed, so a caller reading it before the text box loses focus
            // sees the previous value.
            get { return strLastText; }
        }

        #endregion

        #region 追加

        /// <summary>
        /// 親クラスのValueプロパティを追加します。
        /// </summary>
        public DateTime Value
        {
            // Gives the picker's value even when the text box is blank, so callers use Text to
            // tell whether a date was entered.
            get { return dtpBase.Value; }
            set 
            {
                this.dtpBase.Value = value;
                // Calls the handler directly because the picker raises ValueChanged only when the
                // value changes; this refreshes the text box and strLastText even for an equal
                // value, such as after ClearText has blanked them.
                this.dtpBase_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// 親クラスのMaxDateプロパティを追加します。
        /// </summary>
        public DateTime MaxDate
        {
            get { return dtpBase.MaxDate; }
            // MinDate and MaxDate bound both the drop-down selection and the clamping done by the
            // text box's Leave handler.
            set { dtpBase.MaxDate = value; }
        }

        /// <summary>
        /// 親クラスのMinDateプロパティを追加します。
        /// </summary>
        public DateTime MinDate
        {
            get { return dtpBase.MinDate; }
            set { dtpBase.MinDate = value; }
        }

        #endregion
        #region オーバーライド

        /// <summary>
        /// 親クラスのFontプロパティをオーバーライドします。
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                this.dtpBase.Font = value;
                this.txtBase.Font = value;
                base.Font = value;
                // Runs the resize logic so the text box and the control's height follow the
                // picker's height under the new font.
                this.OnResize(new EventArgs());
            }
        }

        /// <summary>
        /// 親クラスのBackColorプロパティをオーバーライドします。
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // The picker fills the whole control and the text box sits over it, so colors are
                // pushed to both children to be visible.
                this.dtpBase.BackColor = value;
                this.txtBase.BackColor = value;
                base.BackColor = value;
            }
        }
	
        /// <summary>
        /// 親クラスのForeColorプロパティをオーバーライドします。
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                this.dtpBase.ForeColor = value;
                this.txtBase.ForeColor = value;
                base.ForeColor = value;
            }
        }
	
        /// <summary>
        /// 親クラスのReadOnlyプロパティをオーバーライドします。
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return txtBase.ReadOnly;
            }
            set
            {
                this.txtBase.ReadOnly = value;
                // Disabling the picker keeps its drop-down from changing the value while the text
                // box is read-only; TabStop here is this class's property, which also sets the
                // text box's tab stop.
                this.dtpBase.Enabled = !value;
                this.TabStop = !value;
            }
        }

        /// <summary>
        /// 親クラスのTabIndexプロパティをオーバーライドします。
        /// </summary>
        public int TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        /// <summary>
        /// 親クラスのTabStopプロパティをオーバーライドします。
        /// </summary>
        public bool TabStop
        {
            // Reports the text box's tab stop; the setter keeps the control and the text box in
            // step.
            get { return this.txtBase.TabStop; }
            set
            {
                base.TabStop = value;
                this.txtBase.TabStop = value;
            }
        }

        /// <summary>
        /// 親クラスのTextAlignプロパティをオーバーライドします。
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get { return this.txtBase.TextAlign; }
            set { this.txtBase.TextAlign = value;}
        }
        
        /// <summary>
        /// 親クラスのImeModeプロパティをオーバーライドします。
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        public ImeMode ImeMode
        {
            set
            {
                base.ImeMode = value;
            }
            get
            {
                return base.ImeMode;
            }
        }

        #endregion

        #endregion
        #region メソッド
        #region 独自メソッド

        /// <summary>
        /// 表示をクリアします。
        /// </summary>
        public void Clear()
        {
            // Setting Value writes the current date into the text box; ClearText then blanks it
            // when ShowDefault is true, so the picker holds today while the display may be empty.
            this.Value = DateTime.Now;
            this.ClearText();
        }
        
        #endregion
        #endregion
        #region イベントハンドラ

        /// <summary>
        /// ExtDateTimePickerがロードされるときに発生するイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void ExtDateTimePicker_Load(object sender, EventArgs e)
        {
            // Sets the first display once the control loads: blank when ShowDefault is true,
            // otherwise the picker's value.
            this.ClearText();
        }
        
		/// <summary>
        /// DropDown内のDatePickerを閉じる時に発生するイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void dtpBase_CloseUp(object sender, EventArgs e)
        {
            // Writes the chosen date at once instead of waiting for the Leave handler;
            // ValueChanged does not run when the same date is picked again, so this line still
            // refreshes the text.
            this.txtBase.Text = this.GetDate(); 
            this.strLastText = this.txtBase.Text;

            // Raises the public CloseUp after strLastText is updated, so subscribers reading Text
            // see the new date.
            this.DoCloseUp(EventArgs.Empty);

            // Returns focus to the text box so typing continues there and its Leave handler
            // validates later edits.
            this.txtBase.Select();
        }

        /// <summary>
        /// ExtDateTimePickerの値が変更された時に発生するイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void dtpBase_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the text box and strLastText in line with the picker; this also runs when the
            // Leave handler assigns a clamped or parsed value.
            this.txtBase.Text = this.GetDate();
            this.strLastText = this.txtBase.Text;
        }

        /// <summary>
        /// <see cref="ExtDateTimePicker.CloseUp">CloseUp</see>を発生させます。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void DoCloseUp(EventArgs e)
        {
            // Being protected virtual, this method can be overridden in a derived class to act
            // before subscribers or to suppress CloseUp.
            if (CheckUtil.IsNull(CloseUp) == false)
            {
                CloseUp(this, e);
            }
        }

        /// <summary>
        /// txtBaseからフォーカスが移った際に発生するイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void txtBase_Leave(object sender, EventArgs e)
        {
            //textが空なら
            if (txtBase.Text.Length < 1)
            {
                // A blank entry is accepted only when ShowDefault is true; the picker keeps its
                // previous value, so Value does not become empty.
                if (isTextView == true)
                {
                    strLastText = "";
                }
                else
                {
                    // Otherwise the blank is undone by restoring the last accepted text.
                    txtBase.Text = Text;                
                }
            }
            else if (this.IsDate(txtBase.Text) == true)
            {
                // Out-of-range dates are clamped instead of rejected: text below MinDate becomes
                // MinDate and text above MaxDate becomes MaxDate, so the picker is not given a
                // value its Value setter would reject. Text that does not parse falls to the last
                // branch and reverts to the last accepted text.
                switch (this.CheckDateRange())
                {
                    case -1:
                        dtpBase.Value = MinDate;
                        break;

                    case 1:
                        dtpBase.Value = MaxDate;
                        break;

                    default:
                        // Parsed with the current culture; a date typed without a time gives
                        // midnight.
                        dtpBase.Value = DateTime.Parse(txtBase.Text);
                        break;
                }

                // Rewrites the text in the GetDate form, so differently typed forms of the same
                // date display the same way, and records it as accepted.
                txtBase.Text = this.GetDate();
                strLastText = txtBase.Text;
            }
            //入力が無効な場合
            else
            {
                //先程入力した文字を削除する
                txtBase.Text = Text;
            }
        }

        /// <summary>
        /// dtpBaseからフォーカスが移った際に発生するイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void dtpBase_Leave(object sender, EventArgs e)
        {
            // Reuses the text box's leave logic when focus leaves the picker; that handler ignores
            // its arguments and reads the text box.
            this.txtBase_Leave(dtpBase, new EventArgs());
        }

        /// <summary>
        /// txtBaseにてキーが押された時に発生するイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void txtBase_KeyDown(object sender, KeyEventArgs e)
        {
            //enter
            if (e.KeyData.Equals(Keys.Return))
            {
                // KeyData includes modifier keys, so only a bare Enter matches; it commits the
                // typed text without moving focus.
                this.txtBase_Leave(txtBase, new EventArgs());
            }
        }

        /// <summary>
        /// dtpBaseにてキーが押された時に発生するイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void dtpBase_KeyDown(object sender, KeyEventArgs e)
        {
            //enter
            if (e.KeyData.Equals(Keys.Return))
            {
                // Enter on the picker runs the same commit, which re-reads the text box rather
                // than the picker.
                this.txtBase_Leave(dtpBase, new EventArgs());
            }
        }
        
        #endregion
        #region プライベートメソッド

        /// <summary>
        /// 指定した文字列が日付として解釈できるかを確認します。
        /// </summary>
        /// <param name="str">候補の文字列</param>
        /// <returns>true:日付文字列、false:日付文字列ではない。</returns>
        private bool IsDate(string str)
        {
            try
            {
                // DateTime.Parse uses the current culture, so the accepted formats follow its date
                // patterns; any exception counts as not a date.
                DateTime.Parse(str);
                return true;
            }
            catch (Exception)
            {
                //なんか送出されたらfalse
                return false;
            }
        }

        /// <summary>
        /// 日付が適切な範囲内であるかを確認します。
        /// </summary>
        /// <returns>-1:最小値より小さい、1:最大値より大きい、0:適切</returns>
        private int CheckDateRange()
        {
            // Requires text that parses, which IsDate checks before this is called. The comparison
            // includes the time, so a typed date on the same day as a MinDate with a later time
            // counts as below it and is clamped.
            if (DateTime.Parse(txtBase.Text).CompareTo(MinDate) < 0)
            {
                return -1;
            }
            else
                if (DateTime.Parse(txtBase.Text).CompareTo(MaxDate) > 0)
                {
                    return 1;
                }

            return 0;
        }
        
        /// <summary>
        /// テキストボックスをクリアします。
        /// </summary>
        private void ClearText()
        {
            // ShowDefault decides whether clearing means blank or the picker's current value;
            // either way strLastText matches the text box afterwards.
            if (isTextView == true)
            {
                txtBase.Text = "";
            }
            else
            {
                txtBase.Text = this.GetDate();
            }

            strLastText = txtBase.Text;
        }

        /// <summary>
        /// 値を一般的な日付文字列に変換をします。
        /// </summary>
        /// <returns>変換した日付文字列</returns>
        private string GetDate()
        {
            // Takes the first 10 characters of the current culture's general date-time format;
            // with a short date pattern of four-digit year and two-digit month and day, such as
            // yyyy/MM/dd, those 10 characters are the date alone.
            return dtpBase.Value.ToString("G").Substring(0, 10);
        }
        #endregion
        #region オーバーライドメソッド

        /// <summary>
        /// 親クラスのOnResizeをオーバーライドします。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnResize(EventArgs e)
        {
            // Leaves an 18-pixel strip uncovered on the right, where the picker underneath shows
            // its drop-down button; a 100-pixel-wide control gets an 82-pixel text box.
            this.txtBase.Size = new Size(this.Size.Width - 18, this.dtpBase.Size.Height);
            // Locks the control's height to the picker's; when the height differs, this re-enters
            // the method once, and the second pass finds the height already matching, which ends
            // the repeat.
            this.Size = new Size(this.Size.Width, this.dtpBase.Size.Height);
            base.OnResize(e);
        }

        /// <summary>
        /// 親クラスのOnEnterをオーバーライドします。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnEnter(EventArgs e)
        {
            Form frm = this.FindForm();
            // Highlights only when the form is an ExtForm with the active-color option on and the
            // control is editable; the text box's own color is saved first so OnLeave can put it
            // back.
            if (frm is ExtForm && ((ExtForm)frm).ExtIsActiveTextBackColorChange && this.ReadOnly == false)
            {
                clrBackColorTemp = txtBase.BackColor;
                this.txtBase.BackColor = ((ExtForm)frm).ExtActiveTextBackColor;
            }
            
            base.OnEnter(e);
        }

        /// <summary>
        /// 親クラスのOnLeaveをオーバーライドします。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnLeave(EventArgs e)
        {
            Form frm = this.FindForm();
            if (frm is ExtForm && ((ExtForm)frm).ExtIsActiveTextBackColorChange && this.ReadOnly == false)
            {
                // Restores the color saved in OnEnter under the same condition, so the two calls
                // work as a pair and rely on clrBackColorTemp between them.
                this.txtBase.BackColor = clrBackColorTemp;
            }
            
            base.OnLeave(e);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpBase = new System.Windows.Forms.DateTimePicker();
            this.txtBase = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // dtpBase
            // 
            this.dtpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpBase.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dtpBase.Location = new System.Drawing.Point(0, 0);
            this.dtpBase.Name = "dtpBase";
            this.dtpBase.Size = new System.Drawing.Size(100, 19);
            this.dtpBase.TabIndex = 1;
            this.dtpBase.TabStop = false;
            this.dtpBase.ValueChanged += new System.EventHandler(this.dtpBase_ValueChanged);
            this.dtpBase.Leave += new System.EventHandler(this.dtpBase_Leave);
            this.dtpBase.CloseUp += new System.EventHandler(this.dtpBase_CloseUp);
            this.dtpBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBase_KeyDown);
            // 
            // txtBase
            // 
            this.txtBase.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBase.Location = new System.Drawing.Point(0, 0);
            this.txtBase.Name = "txtBase";
            this.txtBase.Size = new System.Drawing.Size(81, 19);
            this.txtBase.TabIndex = 0;
            this.txtBase.Leave += new System.EventHandler(this.txtBase_Leave);
            this.txtBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBase_KeyDown);
            // 
            // ExtDateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBase);
            this.Controls.Add(this.dtpBase);
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "ExtDateTimePicker";
            this.Size = new System.Drawing.Size(100, 19);
            this.Load += new System.EventHandler(this.ExtDateTimePicker_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
