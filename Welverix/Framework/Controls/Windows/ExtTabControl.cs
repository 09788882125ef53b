/*
 * Extends TabControl with a title label and a slot for any caller object. It keeps every page it
 * holds an ExtTabPage by swapping out other pages as they are added.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 拡張TabControlコントロールクラスです。
    /// </summary>
    public class ExtTabControl : TabControl, IExtControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitleLabel = null;
        private object objSave = null;

        /// <summary>
        /// 拡張TabControlコントロールのコンストラクタです。
        /// </summary>
        public ExtTabControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化を行います。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// タイトルとなるラベルコントロールの取得・設定を行います。
        /// </summary>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public Label ExtTitleLabel
        {
            get { return lblTitleLabel; }
            set { lblTitleLabel = value; }
        }

        /// <summary>
        /// 任意のオブジェクトの取得・設定を行います。
        /// </summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
        {
            get { return objSave; }
            set { objSave = value; }
        }

        /// <summary>
        /// コントロールの追加処理を行います。
        /// </summary>
        /// <param name="e">追加コントロールイベントパラメータ</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // A page of another type is removed and a new, empty ExtTabPage is added in its place,
            // so the removed page's text and child controls do not carry over. Adding the
            // ExtTabPage raises this method again and passes the type test, so the swap happens
            // once. The cast assumes the added control is a TabPage.
            if (!(e.Control is ExtTabPage)) {
                this.TabPages.Remove((TabPage)e.Control);
                this.TabPages.Add(new ExtTabPage());
            }
            // A redraw follows every add, so a swap redraws twice, once in each call.
            this.Refresh();
        }
    }
}
