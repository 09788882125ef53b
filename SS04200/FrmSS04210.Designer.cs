namespace CalvaVik.SetupSystem.SS04200
{
    partial class FrmSS04210
    {
        /// <summary> 
        /// 必要なデザイ ナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04210));
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrmSS04210
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmSS04210";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
