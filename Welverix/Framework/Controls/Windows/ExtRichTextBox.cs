#region Head Comment

//------------------------------------------------------------------------------
// 名称    ：ExtRichTextBox.cs
// 機能概要：拡張スキーマ対応のリッチテキストボックスクラス
// 作成日時：$Date: 2006/06/21 05:15:26 $
//------------------------------------------------------------------------------

#endregion Head Comment

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 拡張スキーマ対応のリッチテキストボックスクラス
    /// </summary>
    /// <version> $Revision: 1.13 $ </version>
    public class ExtRichTextBox : RichTextBox, IExtTextControl, IExtCheckControl, IExtControl
    {
        /// <summary>
        /// 使用するリソースのクリーンアップを行います。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on a disposing call, and base.Dispose then
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region EXTCOMPONENT 処理の再コンパイル時はこの領域の內容が消えるため注意して下さい。

        #region Component Designer generated code

        /// <summary>
        /// コンポーネント デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないで下さい。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code

        #endregion EXTCOMPONENT 処理の再コンパイル時はこの領域の內容が消えるため注意して下さい。

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 入力文字の素性を表す InputType フィールド
        /// </summary>
        private InputType enumInputType = InputType.Free;

        /// <summary>
        /// 入力文字の任意の正規表現文字列フィールド
        /// </summary>
        private string strCustomPattern = "";

        /// <summary>
        /// 基本チェック処理の禁止文字チェックの実行有無フラグの保持フィールド
        /// </summary>
        private bool isCheckDisableChar = false;

        /// <summary>
        /// 基本チェック処理の属性チェックの実行有無フラグの保持フィールド
        /// </summary>
        private bool isCheckInputType = false;

        /// <summary>
        /// 基本チェック処理のバイトサイズチェックの実行有無フラグの保持フィールド
        /// </summary>
        private bool isCheckByteSize = false;

        /// <summary>
        /// 基本チェック処理の固定長チェックの実行有無フラグの保持フィールド
        /// </summary>
        private bool isCheckFixLength = false;


        /// <summary>
        /// タイトルラベルコントロールの保持フィールド
        /// </summary>
        private Label lblTitleLabel = null;

        /// <summary>
        /// 任意のオブジェクトの保持フィールド
        /// </summary>
        private object objSave = null;

        /// <summary>
        /// 基本チェック処理の実行有無フラグの保持フィールド
        /// </summary>
        private bool isCheck = false;

        /// <summary>
        /// 基本チェック処理の未入力の実行有無フラグの保持フィールド
        /// </summary>
        private bool isCheckEmpty = false;

        /// <summary>
        /// 改行文字の入力不可の可不可フラグの保持フィールド
        /// </summary>
        private bool isNoReturnChar = false;

        /// <summary>
        /// 自動トリーム有無の可不可フラグの保持フィールド
        /// </summary>
        private bool isAutoTrim = false;

        /// <summary>
        /// バックカラーテンポラリフィールド
        /// </summary>
        private System.Drawing.Color clrBackColorTemp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExtRichTextBox()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        #region IExtTextControl\bNo~oŝsêñ
        /// <summary>
        /// 拡張テキストタイプを取得・設定するプロパティ
        /// </summary>
        [Description("入力文字の属性の取得・設定を行います。")]
        public InputType ExtTextType
        {
            get { return enumInputType; }
            set
            {
                // The field is stored before the IME mode is derived because GetImeMode is given
                // the new value, so setting the property from code or the designer also changes
                // ImeMode at once.
                enumInputType = value;
                this.ImeMode = ExtControlUtil.GetImeMode(enumInputType);
            }
        }

        /// <summary>
        /// Plain storage: the pattern is not validated or compiled when it is set, so a malformed
        /// pattern is not caught here.
        /// </summary>
        [Description("基本チェック（属性チェック）処理の任意の正規表現文字列の取得・設定を行います。")]
        public string ExtCustomPattern
        {
            get { return strCustomPattern; }
            set { strCustomPattern = value; }
        }

        /// <summary>
        /// チェック（禁止文字）処理の実行有無フラグを取得・設定するプロパティ
        /// </summary>
        [Description("基本チェック（禁止文字チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckDisableChar
        {
            // Like the other ExtIsCheck* flags, this one is only stored, and this class never
            // reads it; BaseCheck passes the whole control to ExtControlCheck.CheckInputText.
            get { return this.isCheckDisableChar; }
            set { this.isCheckDisableChar = value; }
        }

        /// <summary>
        /// チェック（属性）処理の実行有無フラグを取得・設定するプロパティ
        /// </summary>
        [Description("基本チェック（属性チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckInputType
        {
            get { return this.isCheckInputType; }
            set { this.isCheckInputType = value; }
        }

        /// <summary>
        /// チェック（バイトサイズ）処理の実行有無フラグを取得・設定するプロパティ
        /// </summary>
        [Description("基本チェック（バイトサイズチェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckByteSize
        {
            get { return this.isCheckByteSize; }
            set { this.isCheckByteSize = value; }
        }

        /// <summary>
        /// チェック（固定長）処理の実行有無フラグを取得・設定するプロパティ
        /// </summary>
        [Description("基本チェック（固定長チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckFixLength
        {
            get { return this.isCheckFixLength; }
            set { this.isCheckFixLength = value; }
        }
        #endregion IExtTextControl\bNo~oŝsêñ

        #region IExtControl\bNo~oŝsêñ

        /// <summary>
        /// IExtControl インタフェースの拡張タイトルラベルコントロールを取得・設定するプロパティの実装
        /// </summary>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public Label ExtTitleLabel
        {
            get { return this.lblTitleLabel; }
            set { this.lblTitleLabel = value; }
        }

        /// <summary>
        /// IExtControl インタフェースの拡張任意オブジェクトを取得・設定するプロパティの実装
        /// </summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
        {
            get { return this.objSave; }
            set { this.objSave = value; }
        }

        #endregion IExtControl\bNo~oŝsêñ

        #region IExtCheckControl\bNo~oŝsêñ

        /// <summary>
        /// 基本チェック処理の実行有無フラグを取得・設定するプロパティ
        /// </summary>
        [Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheck
        {
            get { return this.isCheck; }
            set { this.isCheck = value; }
        }

        /// <summary>
        /// 基本チェック処理の未入力実行有無フラグを取得・設定するプロパティ
        /// </summary>
        [Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckEmpty
        {
            get { return this.isCheckEmpty; }
            set { this.isCheckEmpty = value; }
        }

        /// <summary>
        /// アイテムチェック処理
        /// </summary>
        /// <returns>処理結果（真偽値）</returns>
        public bool BaseCheck()
        {
            /////////////////////////////////////////
            //// 基本チェック処理が無効の場合
            /////////////////////////////////////////
            if (!this.isCheck)
            {
                // With ExtIsCheck off nothing is validated, neither the required check nor the
                // format check, and the result is true.
                return true;
            }
            /////////////////////////////////////////
            //// 基本チェック処理が有効の場合
            /////////////////////////////////////////		
            else
            {
                /////////////////////////////////////////
                //// 環境構築情報により、チェックする場合
                /////////////////////////////////////////
                if (this.isCheckEmpty)
                {
                    /////////////////////////////////////////
                    //// 文字未入力の場合
                    /////////////////////////////////////////
                    if (!CheckUtil.HasSize(this.Text))
                    {
                        // When CheckUtil.HasSize reports no content the required check fails, and
                        // the title label's Text, if a label is set, is passed so the message can
                        // name the field.
                        if (!CheckUtil.IsNull(this.lblTitleLabel))
                        {
                            MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W001", lblTitleLabel.Text);
                        }
                        else
                        {
                            MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W002");
                        }
                        // Returning here skips the format check below, so an empty required field
                        // produces a single warning.
                        return false;
                    }
                }

                // The format check runs only on text that has content, so an optional empty field
                // passes; with ExtIsCheckEmpty false and Text empty, BaseCheck returns true.
                if (CheckUtil.HasSize(this.Text))
                {
                    // MaxLength is passed along with the control and its text, so any length limit
                    // applied by the check follows the control's MaxLength.
                    if (!ExtControlCheck.CheckInputText(this, this.Text, this.MaxLength))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        #endregion IExtCheckControl\bNo~oŝsêñ

        /// <summary>
        /// 改行文字の入力不可／可の設定・取得を行います。
        /// </summary>
        [Description("改行文字の入力不可／可の設定・取得を行います。")]
        public bool ExtIsNoReturnChar
        {
            // The flag is enforced in two places: OnKeyDown suppresses the Return key, and OnLeave
            // strips line breaks. Pasted text or text set in code can therefore hold newlines
            // until focus leaves.
            get { return this.isNoReturnChar; }
            set { this.isNoReturnChar = value; }
        }

        /// <summary>
        /// 自動トリーム有無の設定・取得の設定・取得を行います。
        /// </summary>
        [Description("自動トリーム有無の設定・取得の設定・取得を行います。")]
        public bool ExtIsAutoTrim
        {
            // Trimming happens on each assignment through the Text setter and again in OnLeave,
            // because typed characters change the text without going through that setter.
            get { return this.isAutoTrim; }
            set { this.isAutoTrim = value; }
        }

        /// <summary>
        /// Textプロパティ
        /// </summary>
        [Description("Textプロパティ")]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Trim removes leading and trailing white space, so reading Text right after
                // setting it can return a shorter string; "  ab " becomes "ab".
                if (this.isAutoTrim) base.Text = value.Trim();
                else base.Text = value;
            }
        }

        /// <summary>
        /// 表示情報を変更します。
        /// </summary>
        public void ChangeFont(Font font, int start, int length)
        {
            // 現在の設定を保持
            Font fontCurrent = this.SelectionFont;
            // The caller's selection is saved before Select moves it, and SelectionFont is read
            // first because after Select it would report the font of the new range.
            int selectionStart = this.SelectionStart;
            int selectionLength = this.SelectionLength;

            // パラメータ作成
            this.Select(start, length);
            // SelectionFont applies to the range just selected. ChangeFont(f, 2, 3) with the caret
            // at 7 formats characters 2 to 4, then reselects 7 with length 0 and puts back the
            // saved caret font.
            this.SelectionFont = font;

            // 現在の設定を復元
            this.Select(selectionStart, selectionLength);
            // Puts back the typing font at the caret when nothing was selected before the call.
            if (selectionLength == 0) this.SelectionFont = fontCurrent;
        }

        /// <summary>
        /// 文字色を変更します。
        /// </summary>
        public void ChangeForeColor(Color color, int start, int length)
        {
            // 現在の設定を保持
            Color colorCurrent = this.SelectionColor;
            // This follows the same save, apply and restore sequence as ChangeFont, with
            // SelectionColor in place of SelectionFont.
            int selectionStart = this.SelectionStart;
            int selectionLength = this.SelectionLength;

            // パラメータ作成
            this.Select(start, length);
            this.SelectionColor = color;

            // 現在の設定を復元
            this.Select(selectionStart, selectionLength);
            // As in ChangeFont, the saved color is put back only when the caller had no selection;
            // a non-empty selection keeps its own formatting, which this call changed only where
            // the ranges overlap.
            if (selectionLength == 0) this.SelectionColor = colorCurrent;
        }

        /// <summary>
        /// 背景色を変更します。
        /// </summary>
        public void ChangeBackColor(Color color, int start, int length)
        {
            // 現在の設定を保持
            Color colorCurrent = this.SelectionBackColor;
            // The values are captured before Select changes the selection, as in the other two
            // Change methods.
            int selectionStart = this.SelectionStart;
            int selectionLength = this.SelectionLength;

            // パラメータ作成
            this.Select(start, length);
            this.SelectionBackColor = color;

            // 現在の設定を復元
            this.Select(selectionStart, selectionLength);
            // The caret's back color is restored only when the caller had no selection, matching
            // ChangeFont and ChangeForeColor.
            if (selectionLength == 0) this.SelectionBackColor = colorCurrent;
        }

        /// <summary>
        /// 特定文字の表示情報を変更します。
        /// </summary>
        public void ChangeFontByMatch(Font font, string str, bool isAll)
        {
            // In single-match mode only one occurrence changes. The search starts at the caret and
            // wraps to the first match, so in "abcab" with the caret at 3 the match at 3 changes,
            // while with the caret at 4 none follows and the match at 0 changes. ChangeFont
            // restores the selection, so calling again without moving the caret hits the same
            // occurrence.
            int start = 0;

            // 全て検索の場合
            if (isAll)
            {
                // Every non-overlapping match is formatted: after a hit the search resumes at
                // start + str.Length, so "aa" in "aaaa" matches at 0 and 2 only. The str.Length
                // test stops the loop for an empty string, which IndexOf would otherwise keep
                // finding at the same position.
                while (true)
                {
                    // 検索文字の開始位置を取得
                    start = this.Text.IndexOf(str, start);

                    // 開始位置が見つからない場合
                    if (start < 0 || str.Length == 0) break;

                    // 文字の表示情報変更
                    ChangeFont(font, start, str.Length);

                    // 開始位置を進める
                    start += str.Length;
                }

            }
            // 指定カーソル以降を検索
            else
            {
                // 検索文字の開始位置を取得
                start = this.Text.IndexOf(str, this.SelectionStart);

                // キャレット位置以降に文字が見つからない場合は、
                if (start < 0)
                {
                    // 一致した最初の文字を検索
                    start = this.Text.IndexOf(str);
                }

                // 開始位置が見つかった場合は処理する
                if (start >= 0)
                {
                    // 文字の表示情報変更
                    ChangeFont(font, start, str.Length);
                }
            }
        }

        /// <summary>
        /// 特定文字の文字色を変更します。
        /// </summary>
        public void ChangeForeColorByMatch(Color color, string str, bool isAll)
        {
            // This uses the same two search modes as ChangeFontByMatch and calls ChangeForeColor
            // for each match.
            int start = 0;

            // 全て検索の場合
            if (isAll)
            {
                while (true)
                {
                    // 検索文字の開始位置を取得
                    start = this.Text.IndexOf(str, start);

                    // 開始位置が見つからない場合
                    if (start < 0 || str.Length == 0) break;

                    // 文字の表示情報変更
                    ChangeForeColor(color, start, str.Length);

                    // 開始位置を進める
                    start += str.Length;
                }
            }
            // 指定カーソル以降の検索
            else
            {
                // 検索文字の開始位置を取得
                start = this.Text.IndexOf(str, this.SelectionStart);

                // キャレット位置以降に文字が見つからない場合は、
                if (start < 0)
                {
                    // 一致した最初の文字を検索
                    start = this.Text.IndexOf(str);
                }

                // 開始位置が見つかった場合は処理する
                if (start >= 0)
                {
                    // 文字の表示情報変更
                    ChangeForeColor(color, start, str.Length);
                }
            }
        }

        /// <summary>
        /// 特定文字の背景色を変更します。
        /// </summary>
        public void ChangeBackColorByMatch(Color color, string str, bool isAll)
        {
            // The search is again the same, delegating to ChangeBackColor; each call saves and
            // restores the selection, so the caret is where it was after the whole loop.
            int start = 0;

            // 全て検索の場合
            if (isAll)
            {
                while (true)
                {
                    // 検索文字の開始位置を取得
                    start = this.Text.IndexOf(str, start);

                    // 開始位置が見つからない場合
                    if (start < 0 || str.Length == 0) break;

                    // 文字の表示情報変更
                    ChangeBackColor(color, start, str.Length);

                    // 開始位置を進める
                    start += str.Length;
                }
            }
            // 指定カーソル以降を検索
            else
            {
                // 検索文字の開始位置を取得
                start = this.Text.IndexOf(str, this.SelectionStart);

                // キャレット位置以降に文字が見つからない場合は、
                if (start < 0)
                {
                    // 一致した最初の文字を検索
                    start = this.Text.IndexOf(str);
                }

                // 開始位置が見つかった場合は処理する
                if (start >= 0)
                {
                    // 文字の表示情報変更
                    ChangeBackColor(color, start, str.Length);
                }
            }
        }

        /// <summary>
        /// 読み取り専用プロパティ
        /// </summary>
        [Description("ReadOnlyプロパティ")]
        public new bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                // This hides ReadOnly rather than overriding it, so the TabStop change happens
                // only when ReadOnly is set through an ExtRichTextBox reference; setting it
                // through a RichTextBox or TextBoxBase reference skips the TabStop update.
                base.ReadOnly = value;
                // A read-only box drops out of the tab order and a writable one rejoins it, so a
                // TabStop value set earlier is overwritten whenever ReadOnly is assigned.
                this.TabStop = !value;
            }
        }

        /// <summary>
        /// 当コントロールに入力したとき
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            // The highlight applies only inside an ExtForm with ExtIsActiveTextBackColorChange on,
            // and never to a read-only box. OnLeave tests the same three conditions, so it
            // restores only what was saved here.
            Form theForm = this.FindForm();
            if ((theForm is ExtForm) && (((ExtForm)theForm).ExtIsActiveTextBackColorChange) && (!ReadOnly))
            {
                // A back color equal to SystemColors.Window is saved as Color.Empty, so restoring
                // it in OnLeave returns BackColor to the control's default instead of fixing a
                // specific color.
                if (BackColor.Equals(System.Drawing.SystemColors.Window))
                {
                    this.clrBackColorTemp = System.Drawing.Color.Empty;
                }
                else
                {
                    this.clrBackColorTemp = BackColor;
                }
                // The old color must be captured before this assignment; reversing the order would
                // save the highlight color itself.
                this.BackColor = ((ExtForm)theForm).ExtActiveTextBackColor;
            }
            // base.OnEnter runs last, so Enter handlers already see the highlight color.
            base.OnEnter(e);
        }


        /// <summary>
        /// 当コントロールから入力がそれたとき
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            Form theForm = this.FindForm();
            if ((theForm is ExtForm) && (((ExtForm)theForm).ExtIsActiveTextBackColorChange) && (!ReadOnly))
            {
                // This puts back the color saved in OnEnter, which may be Color.Empty.
                this.BackColor = this.clrBackColorTemp;
            }
            if (this.isAutoTrim) Text = Text.Trim();
            // Environment.NewLine is removed before a lone "\n", so a two-character line break
            // disappears entirely, and text ab, line break, cd becomes abcd. Each assignment goes
            // through the overridden Text setter, which trims again when ExtIsAutoTrim is on.
            if (this.isNoReturnChar) Text = Text.Replace(System.Environment.NewLine, "").Replace("\n", "");
            // base.OnLeave runs after the cleanup, so Leave handlers see the trimmed, newline-free
            // text and the restored color.
            base.OnLeave(e);
        }

        /// <summary>
        /// Blocks the Enter key while ExtIsNoReturnChar is on; any other key goes to the normal
        /// handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData must equal Keys.Return exactly, so a modified Enter such as Shift+Enter
            // carries modifier bits and is not blocked.
            if ((this.isNoReturnChar) && (e.KeyData.Equals(Keys.Return)))
            {
                // SuppressKeyPress also marks the event handled, so no line break is inserted;
                // base.OnKeyDown is not called, so KeyDown handlers on this control never see the
                // blocked key.
                e.SuppressKeyPress = true;
            }
            else base.OnKeyDown(e);
        }
    }
}
