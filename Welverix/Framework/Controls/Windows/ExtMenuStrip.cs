using System.Windows.Forms;
using System.ComponentModel;


namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    ///  MenuStrip を拡張したクラス。
    /// </summary>
    public class ExtMenuStrip : MenuStrip
    {
        /// <summary>
        /// The empty InitializeComponent never assigns this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public ExtMenuStrip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not from the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
        }	

    }
}
