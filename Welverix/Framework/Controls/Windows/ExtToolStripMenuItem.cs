/*
 * A ToolStripMenuItem that wraps its click in a cancelable before event and an after event, turns
 * text such as "Ctrl+Shift+S" into ShortcutKeys, and stores settings for other code: a title
 * label, a saved object, a text bind division and code, an action type, an open type, assembly and
 * class names, an argument and an authority code. A click first raises ClickBefore; if a handler
 * cancels, both the base click and ClickAfter are skipped. Otherwise the base OnClick raises Click
 * and ClickAfter follows with the same event arguments. The action and binding settings are only
 * stored in this class.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 機能拡張メニューアイテム
    /// </summary>
    public class ExtToolStripMenuItem : ToolStripMenuItem
        , IExtTextBind
        , IExtControl
    {
        /// <summary>
        /// 拡張機能：前処理時のイベントデリゲートです。
        /// </summary>
        [Description("クリック前処理時のイベント")]
        public event CancelEventHandler ClickBefore;

        /// <summary>
        /// 拡張機能：後処理時のイベントデリゲートです。
        /// </summary>
        [Description("クリック後処理時のイベント")]
        public event EventHandler ClickAfter;

        /// <summary>
        /// Each constructor only forwards to the matching ToolStripMenuItem constructor, and the
        /// extension fields keep their starting values.
        /// </summary>
        public ExtToolStripMenuItem() : base() { }


        public ExtToolStripMenuItem(String text) : base(text) { }

        public ExtToolStripMenuItem(Image image) : base(image) { }

        public ExtToolStripMenuItem(String text, Image image) : base(text, image) { }

        public ExtToolStripMenuItem(String text, Image image, EventHandler onClick) : base(text, image, onClick) { }

        public ExtToolStripMenuItem(String text, Image image, EventHandler onClick, String name) : base(text, image, onClick, name) { }

        public ExtToolStripMenuItem(String text, Image image, EventHandler onClick, Keys shortcutKeys) : base(text, image, onClick, shortcutKeys) { }

        /// <summary>
        /// Stored as given and separate from ShortcutKeys.
        /// </summary>
        private String strAccessKey = "";
        /// <summary>
        /// アクセスキーの取得・設定を行います。
        /// </summary>
        public String ExtAccessKey
        {
            get
            {
                return this.strAccessKey;
            }
            set
            {
                this.strAccessKey = value;
            }
        }

        /// <summary>
        /// ショートカットキー文字列からショートカットキーに変換して設定を行います。
        /// </summary>
        public String ExtShortCutKeyString
        {
            set
            {
                // Write-only: the text is turned into keys and not kept. A null value fails at the
                // first IndexOf.
                string keyText = value;
                Keys keys = Keys.None;
                
                // Modifier names come from the ShowtCutKeyBaseType member names and are matched
                // case-sensitively anywhere in the text. Each name found is removed so that it is
                // not parsed again as the main key.
                if(keyText.IndexOf(ShowtCutKeyBaseType.Ctrl.ToString()) >= 0)
                {
                    keys = keys | Keys.Control;
                    keyText = keyText.Replace(ShowtCutKeyBaseType.Ctrl.ToString(), "");
                }
                
                if(keyText.IndexOf(ShowtCutKeyBaseType.Shift.ToString()) >= 0)
                {
                    keys = keys | Keys.Shift;
                    keyText = keyText.Replace(ShowtCutKeyBaseType.Shift.ToString(), "");
                }
                
                if(keyText.IndexOf(ShowtCutKeyBaseType.Alt.ToString()) >= 0)
                {
                    keys = keys | Keys.Alt;
                    keyText = keyText.Replace(ShowtCutKeyBaseType.Alt.ToString(), "");
                }
                
                // Example: "Ctrl+Shift+S" becomes "+Shift+S" and then "++S", and removing the plus
                // signs leaves "S", so the result is Control | Shift | S. Text with only
                // modifiers, such as "Ctrl", leaves nothing to parse and sets Control alone.
                keyText = keyText.Replace("+", "").Trim();
                if (keyText.Length > 0)
                {
                    // Enum.Parse needs an exact Keys member name and throws ArgumentException
                    // otherwise, before ShortcutKeys is assigned.
                    keys = keys | (Keys)Enum.Parse(typeof(Keys), keyText);
                }
                // Shortcut display is turned on every time, even when the result is Keys.None.
                this.ShortcutKeys = keys;
                this.ShowShortcutKeys = true;
            }
        }


        private System.Windows.Forms.Label lblTitleLabel = null;
        /// <summary>
        /// タイトルとなるラベルコントロールの取得・設定を行います。
        /// </summary>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public System.Windows.Forms.Label ExtTitleLabel
        {
            get
            {
                return this.lblTitleLabel;
            }
            set
            {
                this.lblTitleLabel = value;
            }
        }

        private object objSave = null;
        /// <summary>
        /// 任意のオブジェクトの取得・設定を行います。
        /// </summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
        {
            get
            {
                return this.objSave;
            }
            set
            {
                this.objSave = value;
            }
        }

        private String strTextBindDiv = String.Empty;

        /// <summary>
        /// テキストプロパティに設定する名称の区分の取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
        [Browsable(true)]
        public string ExtTextBindDivision
        {
            get
            {
                return this.strTextBindDiv;
            }
            set
            {
                this.strTextBindDiv = value;
            }
        }

        private String strTextBindCode = String.Empty;

        /// <summary>
        /// テキストプロパティに設定する名称のコードの取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
        [Browsable(true)]
        public string ExtTextBindCode
        {
            get
            {
                return this.strTextBindCode;
            }
            set
            {
                this.strTextBindCode = value;
            }
        }
        

        /// <summary>
        /// The action starts as NoneAction and the open state as Hide.
        /// </summary>
        private MenuActionType enmExtMenuAction = MenuActionType.NoneAction;
        /// <summary>
        /// 拡張機能：メニュークリック時の動作を設定・取得を行います。
        /// </summary>
        public MenuActionType ExtMenuAction
        {
            get
            {
                return this.enmExtMenuAction;
            }
            set
            {
                this.enmExtMenuAction = value;
            }
        }

        private MenuOpenType enmExtMenuOpen = MenuOpenType.Hide;
        /// <summary>
        /// 拡張機能：メニュークリック時の動作が実行形式の場合の、実行していない時のメニューの表示状態を設定・取得を行います。
        /// </summary>
        public MenuOpenType ExtMenuOpen
        {
            get
            {
                return this.enmExtMenuOpen;
            }
            set
            {
                this.enmExtMenuOpen = value;
            }
        }

        /// <summary>
        /// Assembly, class, argument and authority values start empty and are stored as given.
        /// </summary>
        private string strExtAssemblyName = string.Empty;
        /// <summary>
        /// 拡張機能：メニュークリック時のアクションアセンブリ名を設定・取得を行います。
        /// </summary>
        public string ExtAssemblyName
        {
            get
            {
                return this.strExtAssemblyName;
            }
            set
            {
                this.strExtAssemblyName = value;
            }
        }

        private string strExtClassName = string.Empty;
        /// <summary>
        /// 拡張機能：メニュークリック時のアクションクラス名を設定・取得を行います。
        /// </summary>
        public string ExtClassName
        {
            get
            {
                return this.strExtClassName;
            }
            set
            {
                this.strExtClassName = value;
            }
        }

        private string strExtArgument = string.Empty;
        /// <summary>
        /// 拡張機能：メニュークリック時のアクションに引き渡す任意情報を設定・取得を行います。
        /// </summary>
        public string ExtArgument
        {
            get
            {
                return this.strExtArgument;
            }
            set
            {
                this.strExtArgument = value;
            }
        }

        private string strExtAuthorty = string.Empty;
        /// <summary>
        /// 拡張機能：メニュークリック時のアクションに要求する認証区分を設定・取得を行います。
        /// </summary>
        public string ExtAuthorty
        {
            get
            {
                return this.strExtAuthorty;
            }
            set
            {
                this.strExtAuthorty = value;
            }
        }
        
        protected override void OnClick(EventArgs e)
        {
            // All handlers share one CancelEventArgs, so with several subscribers the value left
            // by the last one decides. With no subscribers the click goes ahead.
            if (ClickBefore != null)
            {
                CancelEventArgs ce = new CancelEventArgs();
                ClickBefore(this, ce);
                if (ce.Cancel) { return; }
            }

            // Raises the standard Click event, which happens only when nothing canceled.
            base.OnClick(e);

            if (ClickAfter != null)
            {
                // ClickAfter gets the original event arguments, not the CancelEventArgs.
                ClickAfter(this, e);
            }
        }
    }
}
