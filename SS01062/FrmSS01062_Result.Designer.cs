namespace CalvaVik.SetupSystem.SS01062
{
    partial class FrmSS01062_Result
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01062_Result));
            this.resultPageFinish = new CalvaVik.SetupSystem.SS01062.WizardPages.ResultPageFinish();
            this.resultPageError = new CalvaVik.SetupSystem.SS01062.WizardPages.ResultPageError();
            this.SuspendLayout();
            // 
            // resultPageFinish
            // 
            resources.ApplyResources(this.resultPageFinish, "resultPageFinish");
            this.resultPageFinish.Name = "resultPageFinish";
            this.resultPageFinish.NumberOfMeasurements = 0;
            // 
            // resultPageError
            // 
            resources.ApplyResources(this.resultPageError, "resultPageError");
            this.resultPageError.Name = "resultPageError";
            this.resultPageError.NumberOfMeasurements = 0;
            // 
            // FrmSS01062_Result
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.resultPageError);
            this.Controls.Add(this.resultPageFinish);
            this.Name = "FrmSS01062_Result";
            this.ResumeLayout(false);
        }

        #endregion

        private CalvaVik.SetupSystem.SS01062.WizardPages.ResultPageFinish resultPageFinish;
        private CalvaVik.SetupSystem.SS01062.WizardPages.ResultPageError resultPageError;
    }
}
