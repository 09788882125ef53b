namespace CalvaVik.SetupSystem.SS02100
{
    partial class ParameterConversionSrc
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterConversionSrc));
            this.dConversionSrcGroup = new System.Windows.Forms.GroupBox();
            this.dSrcLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dSrcFileSelector = new CalvaVik.SetupSystem.SS00020.FileSelector();
            this.dSrcFilePathTitle = new System.Windows.Forms.Label();
            this.dSrcAmpTypeTitle = new System.Windows.Forms.Label();
            this.dSrcAmpTypeLbl = new System.Windows.Forms.Label();
            this.dConversionSrcGroup.SuspendLayout();
            this.dSrcLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // dConversionSrcGroup
            // 
            this.dConversionSrcGroup.AccessibleDescription = null;
            this.dConversionSrcGroup.AccessibleName = null;
            resources.ApplyResources(this.dConversionSrcGroup, "dConversionSrcGroup");
            this.dConversionSrcGroup.BackgroundImage = null;
            this.dConversionSrcGroup.Controls.Add(this.dSrcLayout);
            this.dConversionSrcGroup.Font = null;
            this.dConversionSrcGroup.Name = "dConversionSrcGroup";
            this.dConversionSrcGroup.TabStop = false;
            // 
            // dSrcLayout
            // 
            this.dSrcLayout.AccessibleDescription = null;
            this.dSrcLayout.AccessibleName = null;
            resources.ApplyResources(this.dSrcLayout, "dSrcLayout");
            this.dSrcLayout.BackgroundImage = null;
            this.dSrcLayout.Controls.Add(this.dSrcFileSelector, 1, 0);
            this.dSrcLayout.Controls.Add(this.dSrcFilePathTitle, 0, 0);
            this.dSrcLayout.Controls.Add(this.dSrcAmpTypeTitle, 0, 1);
            this.dSrcLayout.Controls.Add(this.dSrcAmpTypeLbl, 1, 1);
            this.dSrcLayout.Font = null;
            this.dSrcLayout.Name = "dSrcLayout";
            // 
            // dSrcFileSelector
            // 
            this.dSrcFileSelector.AccessibleDescription = null;
            this.dSrcFileSelector.AccessibleName = null;
            resources.ApplyResources(this.dSrcFileSelector, "dSrcFileSelector");
            this.dSrcFileSelector.BackgroundImage = null;
            this.dSrcFileSelector.Font = null;
            this.dSrcFileSelector.Name = "dSrcFileSelector";
            // 
            // dSrcFilePathTitle
            // 
            this.dSrcFilePathTitle.AccessibleDescription = null;
            this.dSrcFilePathTitle.AccessibleName = null;
            resources.ApplyResources(this.dSrcFilePathTitle, "dSrcFilePathTitle");
            this.dSrcFilePathTitle.Font = null;
            this.dSrcFilePathTitle.Name = "dSrcFilePathTitle";
            // 
            // dSrcAmpTypeTitle
            // 
            this.dSrcAmpTypeTitle.AccessibleDescription = null;
            this.dSrcAmpTypeTitle.AccessibleName = null;
            resources.ApplyResources(this.dSrcAmpTypeTitle, "dSrcAmpTypeTitle");
            this.dSrcAmpTypeTitle.Font = null;
            this.dSrcAmpTypeTitle.Name = "dSrcAmpTypeTitle";
            // 
            // dSrcAmpTypeLbl
            // 
            this.dSrcAmpTypeLbl.AccessibleDescription = null;
            this.dSrcAmpTypeLbl.AccessibleName = null;
            resources.ApplyResources(this.dSrcAmpTypeLbl, "dSrcAmpTypeLbl");
            this.dSrcAmpTypeLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dSrcAmpTypeLbl.Font = null;
            this.dSrcAmpTypeLbl.MaximumSize = new System.Drawing.Size(200, 20);
            this.dSrcAmpTypeLbl.MinimumSize = new System.Drawing.Size(200, 20);
            this.dSrcAmpTypeLbl.Name = "dSrcAmpTypeLbl";
            // 
            // ParameterConversionSrc
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dConversionSrcGroup);
            this.Font = null;
            this.Name = "ParameterConversionSrc";
            this.dConversionSrcGroup.ResumeLayout(false);
            this.dSrcLayout.ResumeLayout(false);
            this.dSrcLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox dConversionSrcGroup;
        private CalvaVik.SetupSystem.SS00020.FileSelector dSrcFileSelector;
        private System.Windows.Forms.Label dSrcFilePathTitle;
        private System.Windows.Forms.TableLayoutPanel dSrcLayout;
        private System.Windows.Forms.Label dSrcAmpTypeTitle;
        private System.Windows.Forms.Label dSrcAmpTypeLbl;
    }
}
