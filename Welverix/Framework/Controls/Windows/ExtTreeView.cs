/*
 * Extends TreeView with a title label, a slot for any caller object and a required check.
 * BaseCheck runs only when ExtIsCheck is true. With ExtIsCheckEmpty also set, a tree showing check
 * boxes must have at least one checked node at any depth, found by the recursive
 * HasCheckedTreeNode. A tree without check boxes must have a selected node. A failed check shows a
 * warning and returns false.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 拡張TreeViewコントロールクラスです。
    /// </summary>
    public class ExtTreeView : System.Windows.Forms.TreeView, IExtCheckControl, IExtControl
    {
        /// <summary>
        /// Label whose Text is put into BaseCheck's warnings; when it is null, a warning without a
        /// name is shown.
        /// </summary>
        private Label lblTitleLabel = null;
        private object objSave = null;
        private bool isCheck = false;
        private bool isCheckEmpty = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 拡張TreeViewコントロールのコンストラクタです。
        /// </summary>
        public ExtTreeView()
        {
            InitializeComponent();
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
        /// フレームワーク方式の未選択チェック処理を行います。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool BaseCheck()
        {
            if (!this.isCheck) {
                // チェック処理終了
                return true;
            }

            // 未選択チェック
            if (this.isCheckEmpty) {
                // The CheckBoxes property decides what counts as an answer: ticks when check boxes
                // are shown, selection otherwise. Each mode uses its own pair of messages, the
                // same pair ExtCheckBox or ExtListBox uses for the same kind of failure.
                if (this.CheckBoxes) {
                    if (!HasCheckedTreeNode(this.Nodes)) {
                        // チェックボックスプロパティが設定されている場合
                        if (!CheckUtil.IsNull(this.lblTitleLabel)) {
                            MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W005", this.lblTitleLabel.Text);
                        } else {
                            MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W006");
                        }
                        return false;
                    }
                } else {
                    // In this mode ticks are ignored and only a selected node passes, so an empty
                    // tree always fails.
                    if (CheckUtil.IsNull(this.SelectedNode)) {
                        if (!CheckUtil.IsNull(this.lblTitleLabel)) {
                            MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W003", this.lblTitleLabel.Text);
                        } else {
                            MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W004");
                        }
                        return false;
                    }
                }
            }

            // チェック処理終了
            return true;
        }

        /// <summary>
        /// TreeViewのTreeNodeにチェックが設定されているか判定を行います。
        /// </summary>
        /// <param name="nodeCollection">TreeNode</param>
        /// <returns>結果</returns>
        private bool HasCheckedTreeNode(TreeNodeCollection nodeCollection)
        {
            // A null collection is treated as having no checked node.
            if (CheckUtil.IsNull(nodeCollection)) {
                return false;
            }

            // Depth-first search that stops at the first checked node. Example: with roots A and B
            // and only B's grandchild ticked, it visits A and its subtree, then B and B's child,
            // and returns true at the grandchild. Recursion depth follows tree depth, and an empty
            // collection returns false.
            foreach (TreeNode node in nodeCollection) {
                if (node.Checked) {
                    return true;
                }
                if (node.Nodes.Count > 0) {
                    if (this.HasCheckedTreeNode(node.Nodes)) {
                        return true;
                    }
                }
            }

            // チェック無しの場合
            return false;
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
    }
}
