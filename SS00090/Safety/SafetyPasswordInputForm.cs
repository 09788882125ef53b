/*
 * Shows a modal dialog that takes a hexadecimal password and hands verification to whoever
 * subscribes to TryVerify. On accept, the text is parsed as a 16-bit hex value and reformatted as
 * four uppercase hex digits. That normalized string is raised in TryVerifyEventArgs. A handler
 * sets Result to true to close the dialog with OK. Otherwise the dialog stays open with a warning,
 * unless the handler set SuppressMessage.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS00090.Safety
{
    public partial class SafetyPasswordInputForm : Form
    {
        private const string Msg_InvalidPassword = "MSG_W601";

        /// <summary>
        /// フォームクラスのコンストラクタ
        /// </summary>
        public SafetyPasswordInputForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the buttons it wires up are only created
            // there.
            initInstance();
        }

        /// <summary>
        /// パスワードの照合を行うイベント
        /// </summary>
        public event EventHandler<TryVerifyEventArgs> TryVerify;

        /// <summary>
        /// インスタンス構築時の処理
        /// </summary>
        private void initInstance()
        {
            //ローカルイベントの登録
            dAccept.Click += dAccept_Click;
            dCancel.Click += dCancel_Click;
        }

        /// <summary>
        /// 決定ボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">引数情報</param>
        private void dAccept_Click(object sender, EventArgs e)
        {
            //パスワード文字列を取得する
            string password = dPassword.Text;

            //文字列を数値に変換する。
            //変換に成功したら、16進数として文字列化する。
            ushort temp = 0;
            // HexNumber allows surrounding whitespace but no "0x" prefix, so empty text, non-hex
            // characters or values above FFFF fail. For example, "a" parses to 10 and becomes
            // "000A", so handlers always compare against four-digit uppercase text.
            bool parsed = ushort.TryParse(password,System.Globalization.NumberStyles.HexNumber,null, out temp);
            if (!parsed){
                MessageManager.Show(this, Msg_InvalidPassword, Text);
                return;
            }

            //16進数として文字列化する。
            string password2 = temp.ToString("X4");

            //イベントがハンドリングされていれば、
            //パスワードを照合する。
            TryVerifyEventArgs e2 = new TryVerifyEventArgs(password2);
            if (TryVerify != null){
                try{
                    // All handlers share e2, so the last one to set Result or SuppressMessage
                    // decides; an exception skips any remaining handlers.
                    TryVerify(this, e2);
                }catch{
                    // Any handler exception counts as a failed verification, while keeping
                    // whatever SuppressMessage was already set.
                    e2.Result = false;
                }
            }

            //パスワードの照合に失敗していたら、
            //メッセージを表示して、処理を終了する。
            if (!e2.Result){
                //メッセージを表示しない指示が出ている場合はここで終了
                if (e2.SuppressMessage) { return;}

                //メッセージボックスを表示して処理を終了する
                MessageManager.Show(this, Msg_InvalidPassword, Text);
                // Leaving DialogResult unset keeps the dialog open so the user can retry.
                return;
            }

            //OKを設定して表示を終了する。
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">引数情報</param>
        private void dCancel_Click(object sender, EventArgs e)
        {
            //キャンセルを設定して表示を終了する。
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// パスワードの照合を要求するイベントの引数
        /// </summary>
        public class TryVerifyEventArgs : EventArgs
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="input">入力されたパスワード</param>
            public TryVerifyEventArgs(string input)
            {
                InputPassword = input;
                // With no TryVerify subscriber, Result stays false and every password is rejected.
                Result = false;
                SuppressMessage = false;
            }

            /// <summary>
            /// 入力されたパスワード
            /// </summary>
            public string InputPassword { get; private set; }

            /// <summary>
            /// 照合の結果
            /// </summary>
            public bool Result { get; set; }

            /// <summary>
            /// メッセージを表示させないかどうか
            /// </summary>
            public bool SuppressMessage { get; set; }
        }
    }
}
