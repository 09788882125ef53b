namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    partial class CompletePage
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
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompletePage));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dExplain = new System.Windows.Forms.Label();
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.pnlOperation = new System.Windows.Forms.Panel();
            this.btnComplete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlExplain = new System.Windows.Forms.Panel();
            this.pnlCaption.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.pnlExplain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            this.dTopCaption.AccessibleDescription = null;
            this.dTopCaption.AccessibleName = null;
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dExplain
            // 
            this.dExplain.AccessibleDescription = null;
            this.dExplain.AccessibleName = null;
            resources.ApplyResources(this.dExplain, "dExplain");
            this.dExplain.AutoEllipsis = true;
            this.dExplain.Name = "dExplain";
            // 
            // pnlCaption
            // 
            this.pnlCaption.AccessibleDescription = null;
            this.pnlCaption.AccessibleName = null;
            resources.ApplyResources(this.pnlCaption, "pnlCaption");
            this.pnlCaption.BackgroundImage = null;
            this.pnlCaption.Controls.Add(this.dTopCaption);
            this.pnlCaption.Font = null;
            this.pnlCaption.Name = "pnlCaption";
            // 
            // pnlOperation
            // 
            this.pnlOperation.AccessibleDescription = null;
            this.pnlOperation.AccessibleName = null;
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.pnlOperation.BackgroundImage = null;
            this.pnlOperation.Controls.Add(this.btnComplete);
            this.pnlOperation.Controls.Add(this.btnCancel);
            this.pnlOperation.Controls.Add(this.btnNext);
            this.pnlOperation.Controls.Add(this.btnBack);
            this.pnlOperation.Font = null;
            this.pnlOperation.Name = "pnlOperation";
            // 
            // btnComplete
            // 
            this.btnComplete.AccessibleDescription = null;
            this.btnComplete.AccessibleName = null;
            resources.ApplyResources(this.btnComplete, "btnComplete");
            this.btnComplete.BackgroundImage = null;
            this.btnComplete.Font = null;
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = null;
            this.btnNext.AccessibleName = null;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = null;
            this.btnNext.Font = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.AccessibleDescription = null;
            this.btnBack.AccessibleName = null;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackgroundImage = null;
            this.btnBack.Font = null;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // pnlExplain
            // 
            this.pnlExplain.AccessibleDescription = null;
            this.pnlExplain.AccessibleName = null;
            resources.ApplyResources(this.pnlExplain, "pnlExplain");
            this.pnlExplain.BackgroundImage = null;
            this.pnlExplain.Controls.Add(this.dExplain);
            this.pnlExplain.Font = null;
            this.pnlExplain.Name = "pnlExplain";
            // 
            // CompletePage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlExplain);
            this.Controls.Add(this.pnlOperation);
            this.Controls.Add(this.pnlCaption);
            this.Font = null;
            this.Name = "CompletePage";
            this.pnlCaption.ResumeLayout(false);
            this.pnlOperation.ResumeLayout(false);
            this.pnlExplain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.Label dExplain;
        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Panel pnlOperation;
        private System.Windows.Forms.Panel pnlExplain;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnComplete;
    }
}
