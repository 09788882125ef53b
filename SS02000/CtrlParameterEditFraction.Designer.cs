namespace CalvaVik.SetupSystem.SS02000
{
    partial class CtrlParameterEditFraction
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナによって生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterEditFraction));
            this.numNumer = new CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite();
            this.numDenom = new CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNumer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDenom)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.AccessibleDescription = null;
            this.pnlTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.BackgroundImage = null;
            this.pnlTitle.Font = null;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Font = null;
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Font = null;
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Font = null;
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleDescription = null;
            this.lblUnit.AccessibleName = null;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Font = null;
            // 
            // lblRange
            // 
            this.lblRange.AccessibleDescription = null;
            this.lblRange.AccessibleName = null;
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Font = null;
            // 
            // numNumer
            // 
            this.numNumer.AccessibleDescription = null;
            this.numNumer.AccessibleName = null;
            resources.ApplyResources(this.numNumer, "numNumer");
            this.numNumer.Font = null;
            this.numNumer.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numNumer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumer.Name = "numNumer";
            this.numNumer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numDenom
            // 
            this.numDenom.AccessibleDescription = null;
            this.numDenom.AccessibleName = null;
            resources.ApplyResources(this.numDenom, "numDenom");
            this.numDenom.Font = null;
            this.numDenom.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numDenom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDenom.Name = "numDenom";
            this.numDenom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // CtrlParameterEditFraction
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numDenom);
            this.Controls.Add(this.numNumer);
            this.Font = null;
            this.Name = "CtrlParameterEditFraction";
            this.Load += new System.EventHandler(this.CtrlParameterEditFraction_Load);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.numNumer, 0);
            this.Controls.SetChildIndex(this.numDenom, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numNumer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDenom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SS00020.ExtNumericUpDownOverWrite numNumer;
        private SS00020.ExtNumericUpDownOverWrite numDenom;
        private System.Windows.Forms.Label label2;
    }
}
