/*
 * Stops typed and pasted text from reaching the box when the resulting value is not valid for the
 * current edit mode. WndProc builds the text the box would hold after the keystroke or paste and
 * passes it to EnableString; a true result swallows the message, so the old text stays. The Text
 * setter runs the same check. In Hex and Bitmap modes, a value outside MinValue or MaxValue is
 * replaced by that bound. The replacement writes base.Text, which calls the inherited setter
 * directly and so does not run the check again. A new box starts in Hex mode with five characters,
 * upper-case input and the IME disabled.
 */
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// アドレス専用テキストボックス(キャレットオーバーライト有)
    /// </summary>
    public class AddressTextbox : ExtTextBoxOverWrite
    {
        /// <summary>
        /// 編集モード
        /// </summary>
        public enum EditMode
        {
            /// <summary>
            /// Normal accepts any text; Ascii accepts only space through tilde; Hex accepts hex
            /// digits and checks length and range; Bitmap accepts only 0 and 1 and checks range.
            /// </summary>
            Normal = 0,
            Ascii,
            Hex,
            Bitmap
        }

        #region 定数
        const int WM_PASTE = 0x0302;
        const int WM_CHAR = 0x0102;
        const int WM_IME_CHAR = 0x0286;
        /// <summary>
        /// WndProc skips the check for character codes at or below ASCII_US or at or above
        /// ASCII_DEL, which covers backspace, Ctrl combinations, DEL and any non-ASCII code, and
        /// passes them to the base unchanged.
        /// </summary>
        const int ASCII_US = 0x1F;
        const int ASCII_DEL = 0x7F;
        #endregion 定数

        #region インスタンス変数
        private bool isSign;
        /// <summary>
        /// An empty or null bound is not enforced in Hex mode. In Bitmap mode an empty minimum
        /// converts to 0, so no input is below it.
        /// </summary>
        private string strMinValue = string.Empty;
        private string strMaxValue = string.Empty;
        /// <summary>
        /// The mode is read on every check, so changing TextEditMode affects only later input and
        /// does not re-check the current text.
        /// </summary>
        private EditMode editmode = EditMode.Hex;
        #endregion インスタンス変数

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AddressTextbox()
        {
            this.InitializeComponent();

            // The Hex check also compares the candidate length with MaxLength, so a paste longer
            // than five characters is rejected as a whole rather than cut short.
            this.MaxLength = 5;
            this.Width = 60;
            this.ImeMode = ImeMode.Disable;
            this.CharacterCasing = CharacterCasing.Upper;

        }
        #region プロパティ

        /// <summary>
        /// 最小値を保持します
        /// </summary>
        public string MinValue
        {
            get { return this.strMinValue; }
            set { this.strMinValue = value; }
        }

        /// <summary>
        /// 最大値を保持します
        /// </summary>
        public string MaxValue
        {
            get { return this.strMaxValue; }
            set { this.strMaxValue = value; }
        }

        /// <summary>
        /// テキストボックスの編集モードを保持します
        /// </summary>
        public EditMode TextEditMode
        {
            get { return this.editmode; }
            set { this.editmode = value; }
        }

        /// <summary>
        /// 符号の有無を保持します
        /// </summary>
        public bool IsSign
        {
            get { return this.isSign; }
            set { this.isSign = value; }
        }

        /// <summary>
        /// テキストボックスの内容を保持します
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set 
            {
                // A rejected value leaves the text as it was, unless EnableString already replaced
                // it with MinValue or MaxValue.
                if (EnableString(value))
                {                                        
                    return;
                }
                base.Text = value;
            }
        }

        #endregion プロパティ

        #region メソッドオーバーライド

        /// <summary>
        /// メッセージを捕捉してトリガ起動
        /// </summary>
        /// <param name="m"></param>
        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            string newText = "";

            switch (m.Msg)
            {
                // The candidate replaces the current selection with the typed character. For
                // example, text "1A3" with SelectionStart 1 and SelectionLength 1 plus a typed 'F'
                // gives "1F3".
                case WM_CHAR:
                case WM_IME_CHAR:
                    // 入力文字列をnewTextに格納
                    newText = this.Text.Substring(0, this.SelectionStart);
                    newText += ((char)(int)m.WParam).ToString();
                    newText += this.Text.Substring(this.SelectionStart + this.SelectionLength);
                    // 押された文字が制御コードなら処理を回す
                    if ((int)m.WParam <= ASCII_US || (int)m.WParam >= ASCII_DEL) break;
                    // チェック関数EnableStringを呼ぶ
                    if (EnableString(newText)) return;
                    // A candidate that passes falls through to base.WndProc, which inserts the
                    // character in the normal way.
                    break;

                // A paste is checked as a whole: the clipboard text replaces the selection in the
                // candidate. If the clipboard holds no text, the message passes through unchecked.
                case WM_PASTE:
                    // 貼り付け前の文字列を取得
                    IDataObject idataobj = Clipboard.GetDataObject();
                    if (idataobj.GetDataPresent(DataFormats.Text))
                    {
                        // 入力文字列を用意
                        newText = this.Text.Substring(0, this.SelectionStart);
                        newText += (string)idataobj.GetData(DataFormats.Text);
                        newText += this.Text.Substring(this.SelectionStart + this.SelectionLength);
                        // チェック関数EnableStringを呼ぶ
                        if (EnableString(newText)) return;
                    }
                    break;
            }
            // Every message not rejected above reaches the base handler, including control
            // characters and all other message types.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 入力内容チェック処理
        /// </summary>
        /// <param name="str">現在の入力内容</param>
        /// <returns>正常であれば <strong>False</strong></returns>
        /// <remarks>入力内容が不正な場合は <strong>Trueを返して</strong> 処理キャンセル
        /// </remarks>
        private bool EnableString(string str)
        {
            // デザインモード中はなにもしない
            if (this.DesignMode) return false;

            // A true result means reject and false means accept. In the designer every value is
            // accepted through the early return above.
            switch (this.editmode)
            {
                #region Normal
                case EditMode.Normal:
                    break;
                #endregion Normal

                #region Ascii
                case EditMode.Ascii:
                    // One character outside space through tilde anywhere in the candidate rejects
                    // it.
                    if (System.Text.RegularExpressions.Regex.IsMatch(str, @"[^ -~]")) return true;
                    break;
                #endregion Ascii

                #region Hex
                // The checks run in this order: characters first, then length, then range, and the
                // range check runs only when at least one bound is set.
                case EditMode.Hex:
                    // 16進チェック
                    if (System.Text.RegularExpressions.Regex.IsMatch(str, @"[^0-9A-Fa-f]")) return true;
                    //最大桁数を超えた場合は付加しない
                    if (str.Length > this.MaxLength) return true;
                    // 最小～最大値チェック
                    if (((this.strMinValue != null && this.strMinValue.Length > 0) ||
                        (this.strMaxValue != null && this.strMaxValue.Length > 0)))
                    {
                        // The candidate and both bounds are left-padded with zeros by
                        // ZeroPaddingHexNumber before conversion, and the sign flag is passed to
                        // the conversion each time.
                        decimal iTest = ConvertUtil.ToNumber(ZeroPaddingHexNumber(str), 0, this.isSign);

                        // 最小～最大値チェック
                        if (this.strMinValue != null && this.strMinValue.Length <= str.Length)
                        {
                            // The minimum is compared only once the candidate has at least as many
                            // digits as MinValue, so typing "1" toward a minimum of "100" is not
                            // rejected early. A bound that fails to convert is skipped by the
                            // empty catch.
                            try
                            {
                                if (ConvertUtil.ToNumber(ZeroPaddingHexNumber(this.strMinValue), 0, this.isSign) > iTest)
                                {
                                    // When the candidate is below the minimum, the box is set to
                                    // MinValue itself and the keystroke is dropped.
                                    base.Text = this.strMinValue;
                                    return true;
                                }
                            }
                            catch
                            {
                                //無視
                            }
                        }
                        // The maximum uses the same length gate as the minimum, so candidates
                        // shorter than MaxValue are never compared with it.
                        if (this.strMaxValue != null && this.strMaxValue.Length <= str.Length)
                        {
                            try
                            {
                                if (ConvertUtil.ToNumber(ZeroPaddingHexNumber(this.strMaxValue), 0, this.isSign) < iTest)
                                {
                                    base.Text = this.strMaxValue;
                                    return true;
                                }
                            }
                            catch
                            {
                                //無視
                            }
                        }
                    }

                    break;
                #endregion Hex

                #region Bitmap
                case EditMode.Bitmap:
                    // Only the digits 0 and 1 are accepted. The minimum is checked once the input
                    // is at least as long as MinValue, and the maximum whenever MaxValue is set.
                    if (System.Text.RegularExpressions.Regex.IsMatch(str, @"[^01]")) return true;
                    // The candidate is read as a binary number. MinValue and MaxValue are
                    // converted the same way and are not filtered by the regex, so in this mode
                    // they must hold only digits.
                    ulong iBitmap = this.ConvertBitmap(str);
                    //最小値チェック
                    if (this.strMinValue != null && this.strMinValue.Length <= str.Length)
                    {
                        ulong iMinBitmap = this.ConvertBitmap(this.strMinValue);
                        if (iMinBitmap > iBitmap)
                        {
                            // When the candidate is below the minimum, the box is set to MinValue
                            // itself and the input is dropped. The maximum below is handled the
                            // same way.
                            base.Text = this.strMinValue;
                            return true;
                        }
                    }
                    //最大値チェック
                    if (this.strMaxValue != null && this.strMaxValue.Length > 0)
                    {
                        ulong iMaxBitmap = this.ConvertBitmap(this.strMaxValue);
                        if (iMaxBitmap < iBitmap)
                        {
                            base.Text = this.strMaxValue;
                            return true;
                        }
                    }
                    break;
	            #endregion Bitmap

                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// ビットマップを変換します
        /// </summary>
        /// <param name="value">変換値</param>
        /// <returns>ビットマップ値(10進数)</returns>
        private ulong ConvertBitmap(string value)
        {
            // The rightmost character becomes bit 0. For example, "101" gives 1<<0 | 0<<1 | 1<<2 =
            // 5, and an empty string gives 0.
            ulong ret = 0;
            for (int i = 0; i < value.Length; i++)
            {
                ret |= (ulong.Parse(value[value.Length - 1 - i].ToString()) << i);
            }
            return ret;
        }

        /// <summary>
        /// 16進数のゼロパディングを行います。
        /// </summary>
        /// <param name="value">ゼロパディングの対象</param>
        /// <returns>ゼロパディング後文字列</returns>
        private string ZeroPaddingHexNumber(string value)
        {
            // Pads to the next width of 2, 4, 8 or 16 digits: "A" becomes "0A", "123" becomes
            // "0123" and "12345" becomes "00012345". PadLeft never truncates, so more than 16
            // digits are returned unchanged.
            if (value.Length <= 2)
            {
                return value.PadLeft(2, '0');
            }
            if (value.Length <= 4)
            {
                return value.PadLeft(4, '0');
            }
            if (value.Length <= 8)
            {
                return value.PadLeft(8, '0');
            }
            return value.PadLeft(16, '0');
        }


        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is created in InitializeComponent and released here before the base
            // dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion メソッドオーバーライド
        
		#region Component Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

		#endregion
    }
}
