/*
 * A Label that stores extra values beside its normal state: a linked title label, an arbitrary
 * saved object, and a division and code pair for text binding. It declares the IExtControl and
 * IExtTextBind interfaces. Setting these values here has no side effect on the label's Text or
 * layout. The constructor creates a component container that Dispose releases.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// Summary description for ExtLabel.
    /// </summary>
    public class ExtLabel : System.Windows.Forms.Label, IExtControl, IExtTextBind
	{
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Keeps only a reference to the title label, which is neither parented nor disposed by
        /// this label.
        /// </summary>
        private Label lblTitleLabel = null;
		private object objSave = null;
		private string strTextBindDiv = "";
		private string strTextBindCode = "";

		/// <summary>コンストラクタ</summary>
		public ExtLabel()
		{
			// Sets up components. If it stays null, Dispose simply skips releasing it.
			InitializeComponent();
		}

		/// <summary>タイトルとなるラベルコントロールの取得・設定を行います。</summary>
		[Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
		public Label ExtTitleLabel
		{
			get{return lblTitleLabel;}
			set{lblTitleLabel = value;}
		}
		/// <summary>任意のオブジェクトの取得・設定を行います。</summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
		{
			get{return objSave;}
			set{objSave = value;}
		}
		/// <summary>テキストプロパティに設定する名称の区分の取得・設定を行います。</summary>
		[Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
		public string ExtTextBindDivision
		{
			get{return strTextBindDiv;}
			set{strTextBindDiv = value;}
		}
		/// <summary>テキストプロパティに設定する名称のコードの取得・設定を行います。</summary>
		[Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
		public string ExtTextBindCode
		{
			get{return strTextBindCode;}
			set{strTextBindCode = value;}
        }


        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄する場合 true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the Label's own resources are freed whether or not the container
            // exists.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
