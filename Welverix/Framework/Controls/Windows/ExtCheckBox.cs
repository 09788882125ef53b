/*
 * Extends CheckBox with a title label, a slot for any caller object, a text-bind division and
 * code, and a required check run through BaseCheck. BaseCheck does nothing unless ExtIsCheck is
 * true. With ExtIsCheckEmpty also set, it passes only when some CheckBox directly in the same
 * parent is checked; otherwise it shows a warning and returns false. The container made in
 * InitializeComponent is disposed together with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// チェックボックスコントロールクラスです。
    /// </summary>
    public class ExtCheckBox : CheckBox, IExtCheckControl, IExtControl, IExtTextBind
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Label whose Text is passed into the warning that BaseCheck shows; when it is null, the
        /// warning without a name is used instead.
        /// </summary>
        private Label lblTitleLabel = null;
        private object objSave = null;
        /// <summary>
        /// Master switch for BaseCheck; while it is false the check returns true whatever
        /// ExtIsCheckEmpty says.
        /// </summary>
        private bool isCheck = false;
        private bool isCheckEmpty = false;
        private string strTextBindDiv = "";
        private string strTextBindCode = "";

        /// <summary>
        /// 拡張チェックボックスコントロールのコンストラクタです。
        /// </summary>
        public ExtCheckBox()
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

        #region -- インターフェース IExtCheckControl 実装メソッド --

        /// <summary>
        /// フレームワーク方式の
        /// 必須未入力
        /// の基本チェック処理を行います。
        /// </summary>
        public bool BaseCheck()
        {

            if (!this.isCheck) {
                // チェック処理終了
                return true;
            }

            if (this.isCheckEmpty) {
                // 画面上の部品チェック
                bool isChecked = false;
                // The scan covers every CheckBox directly in the parent, this one included, so the
                // rule is that at least one box in the group is ticked, not this particular box.
                // Boxes nested inside child containers are not seen. The check reads Parent, so
                // the box must sit in a container when it runs. Example: three boxes in one panel
                // with only the second ticked pass for all three.
                foreach (Control ctrl in this.Parent.Controls) {
                    if (ctrl is CheckBox && ((CheckBox)ctrl).Checked) {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked) {
                    // チェックボックスプロパティが設定されている場合
                    if (!CheckUtil.IsNull(this.lblTitleLabel)) {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W005", this.lblTitleLabel.Text);
                    } else {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W006");
                    }
                    return false;
                }
            }

            // チェック処理終了
            return true;
        }

        #endregion -- インターフェース IExtCheckControl 実装メソッド --

        /// <summary>
        /// バインド用区分設定の取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
        public string ExtTextBindDivision
        {
            get { return this.strTextBindDiv; }
            set { this.strTextBindDiv = value; }
        }

        /// <summary>
        /// バインド用区分名称CD設定の取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
        public string ExtTextBindCode
        {
            get { return this.strTextBindCode; }
            set { this.strTextBindCode = value; }
        }
    }
}
