namespace CalvaVik.SetupSystem.SS04000
{
    partial class FrmSS04061_HoldingBrakeCtrl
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04061_HoldingBrakeCtrl));
            this.dExplain = new System.Windows.Forms.Label();
            this.dCancel = new System.Windows.Forms.Button();
            this.dNote = new System.Windows.Forms.Label();
            this.dReleaseStart = new System.Windows.Forms.Button();
            this.dReleasePressing = new CalvaVik.SetupSystem.SS00020.PressHoldCheckBox();
            this.SuspendLayout();
            // 
            // dExplain
            // 
            this.dExplain.AccessibleDescription = null;
            this.dExplain.AccessibleName = null;
            resources.ApplyResources(this.dExplain, "dExplain");
            this.dExplain.Name = "dExplain";
            // 
            // dCancel
            // 
            this.dCancel.AccessibleDescription = null;
            this.dCancel.AccessibleName = null;
            resources.ApplyResources(this.dCancel, "dCancel");
            this.dCancel.BackgroundImage = null;
            this.dCancel.Font = null;
            this.dCancel.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Icon_OperationCancel;
            this.dCancel.Name = "dCancel";
            this.dCancel.UseVisualStyleBackColor = true;
            // 
            // dNote
            // 
            this.dNote.AccessibleDescription = null;
            this.dNote.AccessibleName = null;
            resources.ApplyResources(this.dNote, "dNote");
            this.dNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dNote.Name = "dNote";
            // 
            // dReleaseStart
            // 
            this.dReleaseStart.AccessibleDescription = null;
            this.dReleaseStart.AccessibleName = null;
            resources.ApplyResources(this.dReleaseStart, "dReleaseStart");
            this.dReleaseStart.AutoEllipsis = true;
            this.dReleaseStart.BackgroundImage = null;
            this.dReleaseStart.Font = null;
            this.dReleaseStart.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Icon_OperationExecute;
            this.dReleaseStart.Name = "dReleaseStart";
            // 
            // dReleasePressing
            // 
            this.dReleasePressing.AccessibleDescription = null;
            this.dReleasePressing.AccessibleName = null;
            resources.ApplyResources(this.dReleasePressing, "dReleasePressing");
            this.dReleasePressing.AutoEllipsis = true;
            this.dReleasePressing.BackgroundImage = null;
            this.dReleasePressing.Font = null;
            this.dReleasePressing.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Icon_OperationExecute;
            this.dReleasePressing.Name = "dReleasePressing";
            // 
            // FrmSS04061_HoldingBrakeCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dNote);
            this.Controls.Add(this.dCancel);
            this.Controls.Add(this.dReleaseStart);
            this.Controls.Add(this.dReleasePressing);
            this.Controls.Add(this.dExplain);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSS04061_HoldingBrakeCtrl";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label dExplain;
        private System.Windows.Forms.Button dCancel;
        private System.Windows.Forms.Label dNote;
        private CalvaVik.SetupSystem.SS00020.PressHoldCheckBox dReleasePressing;
        private System.Windows.Forms.Button dReleaseStart;
    }
}
