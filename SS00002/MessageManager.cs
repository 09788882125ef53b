using System;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00002
{
    /// <summary>
    /// メッセージ処理を提供します。
    /// </summary>
    public class MessageManager
    {
        // メッセージIDに該当するメッセージがない場合のメッセージ
        private const string NOT_FOUND_MESSAGE = "Not Found Message [ID : {0}]";

        // 想定外の例外発生時に表示するメッセージ
        private const string MESSAGE_ERROR = "MSG_E000";
               
        /// <summary>
        /// MessageIDに該当するメッセージ内容を返します。
        /// </summary>
        /// <param name="owner"> オーナー </param>
        /// <param name="messageid"> メッセージID </param> 
        /// <param name="title"> メッセージタイトル </param> 
        /// <param name="replace"> 置き換え文字列 </param> 
        /// <returns> メッセージ内容 </returns>
        public static DialogResult Show(IWin32Window owner, string messageid, string title, params string[] replace)
        {
            // Buttons and icon come from the ID, not from the resolved text, so a missing resource
            // still gets the type implied by its ID.
            MessageType type = GetMessageType(messageid);
            string message = GetMessage(messageid, replace);
            return Show(owner, message, title, type);
        }
        
        /// <summary>
        /// MessageIDに該当するメッセージ内容を返します。
        /// </summary>
        /// <param name="messageid"> メッセージID </param> 
        /// <param name="title"> メッセージタイトル </param> 
        /// <param name="replace"> 置き換え文字列 </param> 
        /// <returns> メッセージ内容 </returns>
        public static DialogResult Show(string messageid, string title, params string[] replace)
        {
            return Show(null, messageid, title, replace);
        }
        
        /// <summary>
        /// メッセージボックスを表示します
        /// </summary>
        /// <param name="owner"> オーナー </param>
        /// <param name="message"> メッセージ内容 </param>
        /// <param name="title"> メッセージタイトル </param>
        /// <param name="type"> メッセージタイプ </param>
        /// <returns> DialogResult </returns>
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageType type)
        {
            MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.None;
            // Each type fixes both the buttons and the icon. Only OKCancel and YesNoCancel can
            // return anything other than OK.
            switch (type)
            {
                case MessageType.Information:
                    button = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Asterisk;
                    break;
                case MessageType.OKCancel:
                    button = MessageBoxButtons.OKCancel;
                    icon = MessageBoxIcon.Question;
                    break;
                case MessageType.YesNoCancel:
                    button = MessageBoxButtons.YesNoCancel;
                    icon = MessageBoxIcon.Question;
                    break;
                case MessageType.Warning:
                    button = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Exclamation;
                    break;
                case MessageType.Error:
                    button = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Error;
                    break;
                default:

                    // An unrecognised type shows no dialog at all and returns None. This means a
                    // message ID without a known letter is silently not displayed.
                    return DialogResult.None;
            }

            // メッセージタイトル桁数チェック

            if (title.Length > 100)
            {
                // A title longer than 100 characters is cut to 100 and "..." is appended, giving
                // 103 characters in total.
                title = title.Substring(0, 100) + "...";
            }

            return ShowMessageBox(owner, message, title, button, icon);
        }
        
        /// <summary>
        /// メッセージボックスを表示します
        /// </summary>
        /// <param name="message"> メッセージ内容 </param>
        /// <param name="title"> メッセージタイトル </param>
        /// <param name="type"> メッセージタイプ </param>
        /// <returns> DialogResult </returns>        
        public static DialogResult Show(string message, string title, MessageType type)
        {
            return Show(null, message, title, type);
        }
        
        /// <summary>
        /// 想定外の例外発生時のメッセージメッセージボックスを表示します
        /// </summary>
        /// <param name="owner"> オーナー </param>
        /// <param name="ex"> 想定外の例外 </param>
        /// <param name="title"> エラーメッセージタイトル </param> 
        public static void Show(IWin32Window owner, Exception ex, string title)
        {
            // The exception is logged before the dialog is shown, because the dialog blocks until
            // the user closes it.
            LogManager.WriteErrorLog(ex);
            // MESSAGE_ERROR carries the letter "E", so this is shown as an error box.
            Show(owner, MESSAGE_ERROR, title);
        }

        /// <summary>
        /// 想定外の例外発生時のメッセージメッセージボックスを表示します
        /// </summary>
        /// <param name="ex"> 想定外の例外 </param>
        /// <param name="title"> エラーメッセージタイトル </param> 
        public static void Show(Exception ex, string title)
        {
            LogManager.WriteErrorLog(ex);
            Show(MESSAGE_ERROR, title);
        }

        /// <summary>
        /// フォーム破棄時に保留する形でメッセージボックスを表示します
        /// </summary>
        /// <param name="owner"> オーナー </param>
        /// <param name="message"> メッセージ内容 </param>
        /// <param name="title"> メッセージタイトル </param>
        /// <param name="type"> メッセージタイプ </param> 
        public static DialogResult ShowAssertive(Form owner, string message, string title, MessageType type)
        {
            bool closePending = false;

            FormClosingEventHandler cancelClose = (s, a) =>
            {
                // Only a close that no other handler has already cancelled is remembered as
                // pending. The close is then cancelled so the form stays open while the dialog is
                // up.
                if (!a.Cancel) closePending = true;
                a.Cancel = true;
            };

            var result = DialogResult.None;

            try
            {
                owner.FormClosing += cancelClose;

                result = Show(owner, message, title, type);
            }
            finally
            {
                // Removed in finally so that later closes are not blocked, even if showing the
                // dialog throws.
                owner.FormClosing -= cancelClose;
            }
            
            // The held-back close is queued with BeginInvoke, so it runs only after this method
            // has returned the dialog result to the caller.
            if (closePending)
                owner.BeginInvoke(new Action(() => owner.Close()));

            return result;
        }

        /// <summary>
        /// メッセージタイプを返します。
        /// </summary>
        /// <param name="messageid"> ＩＤ </param> 
        /// <returns> メッセージタイプ </returns>
        public static MessageType GetMessageType(string messageid)
        {
            // ID中の種別判断文字を取得 
            string type = string.Empty;
            // The type letter is the first character after the last underscore. For example,
            // "MSG_E000" gives "E", which maps to Error.
            int pos = messageid.LastIndexOf("_");
            // pos > 0 rejects an ID that has no underscore or starts with one. pos + 1 < Length
            // requires a character after the underscore. Otherwise the type stays empty and maps
            // to None.
            if (0 < pos && pos + 1 < messageid.Length)
            {
                type = messageid.Substring(pos + 1, 1);
            }
            
            MessageType messagetype;
            switch (type)
            {
                case "I":
                    messagetype = MessageType.Information;
                    break;
                case "C":
                    messagetype = MessageType.OKCancel;
                    break;
                case "Q":
                    messagetype = MessageType.YesNoCancel;
                    break;
                case "W":
                    messagetype = MessageType.Warning;
                    break;
                case "E":
                    messagetype = MessageType.Error;
                    break;
                default:
                    messagetype = MessageType.None;
                    break;
            }
            return messagetype;
        } 
        
        /// <summary>
        /// メッセージタイプ定義
        /// </summary>
        public enum MessageType
        {
            None,        // いずれでもない
            Information,    // 情報
            OKCancel,    // OK、Cancel
            YesNoCancel, // はい、いいえ、キャンセル
            Warning,    // 警告
            Error        // エラー
        };

        /// <summary>
        /// メッセージIDを指定するとメッセージ内容が返ります。
        /// </summary>
        /// <param name="id"> メッセージID </param>
        /// <param name="replace"> 置き換え文字 </param>
        /// <returns> メッセージ内容 </returns>
        public static string GetMessage(string id, params string[] replace)
        {
            // The lookup uses the current UI culture, so the text follows the thread's UI
            // language.
            string message = Properties.ResourceMessage.ResourceManager.GetString(id, Thread.CurrentThread.CurrentUICulture);
            if (message == null)
            {
                // When no resource exists for the ID, a placeholder naming the ID is shown
                // instead, and the replacements are not applied.
                message = string.Format(NOT_FOUND_MESSAGE, id);
            }
            else if (replace.Length > 0)
            {
                // The text is formatted only when replacements are given, so braces in a message
                // shown without replacements stay literal.
                message = string.Format(message, replace);
            }
            return message;
        }

        /// <summary>
        /// メッセージボックスを表示します
        /// </summary>
        /// <param name="owner"> オーナー </param>
        /// <param name="message"> メッセージ内容 </param>
        /// <param name="title"> メッセージタイトル </param>
        /// <param name="button"> メッセージタイプ </param>
        /// <param name="icon"> メッセージタイプ排他 </param>
        /// <returns> DialogResult </returns>
        private static DialogResult ShowMessageBox(IWin32Window owner, string message, string title, MessageBoxButtons button, MessageBoxIcon icon)
        {
            // オーナー設定
            if (owner == null)
            {
                // With no owner given, the active form is used, falling back to the first open
                // form. This owner is used only to find the thread that must show the dialog.
                owner = Form.ActiveForm;

                if ((owner == null) && (Application.OpenForms.Count > 0))
                    owner = Application.OpenForms[0];
            }

            if (owner != null)
            {
                Control ownercontrol = owner as Control;

                // A call from a thread other than the owner's is marshalled to the owner's thread.
                // There InvokeRequired is false, so the recursive call shows the box directly.
                if (ownercontrol != null && ownercontrol.InvokeRequired)
                {
                    // If marshalling fails, the exception is swallowed and the box is shown on the
                    // calling thread instead.
                    try
                    {
                        // 別スレッドでの呼出しだった場合

                        return (DialogResult)ownercontrol.Invoke(new ShowMessageBoxHandler(ShowMessageBox), ownercontrol, message, title, button, icon);
                    }
                    catch (Exception)
                    {
                        // ignore
                    }
                }
            }
            
            return MessageBox.Show(message, title, button, icon);
        }

        /// <summary>
        /// Invoke 関数用にシグネチャが一致する関数を定義 (オーバーロードの回避)
        /// </summary>
        /// <param name="message"> メッセージ内容 </param>
        /// <param name="title"> メッセージタイトル </param>
        /// <param name="button"> メッセージタイプ </param>
        /// <param name="icon"> メッセージタイプ排他 </param>
        /// <returns> DialogResult </returns>
        private static DialogResult ShowMessageBox(string message, string title, MessageBoxButtons button, MessageBoxIcon icon)
        {
            // This overload has the same parameters as the delegate apart from the owner, and
            // passes a null owner to the five-argument version.
            return ShowMessageBox(null, message, title, button, icon);
        }

        /// <summary>
        /// The delegate pins the exact five-parameter overload for Invoke, so the call does not
        /// depend on overload resolution.
        /// </summary>
        private delegate DialogResult ShowMessageBoxHandler(IWin32Window owner, string message, string title, MessageBoxButtons button, MessageBoxIcon icon);
    }
}
