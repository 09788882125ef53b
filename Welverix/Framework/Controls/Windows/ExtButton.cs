/*
 * A Button that stores extra values beside its normal state: a linked title label, an arbitrary
 * saved object, and a division and code pair for text binding. It declares the IExtControl and
 * IExtTextBind interfaces. The class only keeps these values; nothing here reads them or changes
 * the button's Text. The constructor creates a component container, and Dispose releases it.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// Summary description for ExtButton.
	/// </summary>
    public class ExtButton : System.Windows.Forms.Button, IExtControl, IExtTextBind
	{
        /// <summary>
        /// Holds only a reference. The label is not added to this button's Controls and is not
        /// disposed here.
        /// </summary>
        private Label lblTitleLabel = null;
		private object objSave = null;
		/// <summary>
		/// The division and code start as empty strings, not null, so a reader gets "" until they
		/// are set.
		/// </summary>
		private string strTextBindDiv = "";
		private string strTextBindCode = "";

        private System.ComponentModel.IContainer components = null;

		/// <summary>コンストラクタ</summary>
		public ExtButton()
		{
			// This creates the container. Without it, components stays null and Dispose skips it.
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
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose (disposing true), not during
            // finalization, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases so the Button itself frees its own resources.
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
