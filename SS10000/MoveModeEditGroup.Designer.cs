namespace CalvaVik.SetupSystem.SS10000
{
    partial class MoveModeEditGroup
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveModeEditGroup));
            this.dMoveModeGroup = new System.Windows.Forms.GroupBox();
            this.tblMoveModeAssign = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMoveModeAssign = new System.Windows.Forms.Panel();
            this.pnlMoveMode = new System.Windows.Forms.Panel();
            this.dMoveModeGroup.SuspendLayout();
            this.tblMoveModeAssign.SuspendLayout();
            this.SuspendLayout();
            // 
            // dMoveModeGroup
            // 
            resources.ApplyResources(this.dMoveModeGroup, "dMoveModeGroup");
            this.dMoveModeGroup.Controls.Add(this.tblMoveModeAssign);
            this.dMoveModeGroup.Controls.Add(this.pnlMoveMode);
            this.dMoveModeGroup.Name = "dMoveModeGroup";
            this.dMoveModeGroup.TabStop = false;
            // 
            // tblMoveModeAssign
            // 
            resources.ApplyResources(this.tblMoveModeAssign, "tblMoveModeAssign");
            this.tblMoveModeAssign.Controls.Add(this.pnlMoveModeAssign, 1, 0);
            this.tblMoveModeAssign.Name = "tblMoveModeAssign";
            // 
            // pnlMoveModeAssign
            // 
            resources.ApplyResources(this.pnlMoveModeAssign, "pnlMoveModeAssign");
            this.pnlMoveModeAssign.Name = "pnlMoveModeAssign";
            // 
            // pnlMoveMode
            // 
            resources.ApplyResources(this.pnlMoveMode, "pnlMoveMode");
            this.pnlMoveMode.Name = "pnlMoveMode";
            // 
            // MoveModeEditGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dMoveModeGroup);
            this.Name = "MoveModeEditGroup";
            this.dMoveModeGroup.ResumeLayout(false);
            this.dMoveModeGroup.PerformLayout();
            this.tblMoveModeAssign.ResumeLayout(false);
            this.tblMoveModeAssign.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox dMoveModeGroup;
        private System.Windows.Forms.Panel pnlMoveMode;
        private System.Windows.Forms.Panel pnlMoveModeAssign;
        private System.Windows.Forms.TableLayoutPanel tblMoveModeAssign;
    }
}
