namespace CalvaVik.SetupSystem.SS04000
{
    partial class FrmSS04070_EncoderBaudrateSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04070_EncoderBaudrateSetting));
            this.lblExplain = new System.Windows.Forms.Label();
            this.pnlCondition = new System.Windows.Forms.Panel();
            this.ctrlConditionEdit2 = new CalvaVik.SetupSystem.SS04000.EncoderBaudrateSetting.CtrlConditionEdit();
            this.ctrlConditionEdit1 = new CalvaVik.SetupSystem.SS04000.EncoderBaudrateSetting.CtrlConditionEdit();
            this.pnlbtn = new System.Windows.Forms.Panel();
            this.btnExecute = new System.Windows.Forms.Button();
            this.pnlBase.SuspendLayout();
            this.pnlCondition.SuspendLayout();
            this.pnlbtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Font = null;
            // 
            // lblExplain
            // 
            this.lblExplain.AccessibleDescription = null;
            this.lblExplain.AccessibleName = null;
            resources.ApplyResources(this.lblExplain, "lblExplain");
            this.lblExplain.BackColor = System.Drawing.SystemColors.Control;
            this.lblExplain.Font = null;
            this.lblExplain.Name = "lblExplain";
            // 
            // pnlCondition
            // 
            this.pnlCondition.AccessibleDescription = null;
            this.pnlCondition.AccessibleName = null;
            resources.ApplyResources(this.pnlCondition, "pnlCondition");
            this.pnlCondition.BackgroundImage = null;
            this.pnlCondition.Controls.Add(this.ctrlConditionEdit2);
            this.pnlCondition.Controls.Add(this.ctrlConditionEdit1);
            this.pnlCondition.Font = null;
            this.pnlCondition.Name = "pnlCondition";
            // 
            // ctrlConditionEdit2
            // 
            this.ctrlConditionEdit2.AccessibleDescription = null;
            this.ctrlConditionEdit2.AccessibleName = null;
            resources.ApplyResources(this.ctrlConditionEdit2, "ctrlConditionEdit2");
            this.ctrlConditionEdit2.BackgroundImage = null;
            this.ctrlConditionEdit2.Font = null;
            this.ctrlConditionEdit2.MinimumSize = new System.Drawing.Size(380, 0);
            this.ctrlConditionEdit2.Name = "ctrlConditionEdit2";
            this.ctrlConditionEdit2.SelectedTableValue = null;
            // 
            // ctrlConditionEdit1
            // 
            this.ctrlConditionEdit1.AccessibleDescription = null;
            this.ctrlConditionEdit1.AccessibleName = null;
            resources.ApplyResources(this.ctrlConditionEdit1, "ctrlConditionEdit1");
            this.ctrlConditionEdit1.BackgroundImage = null;
            this.ctrlConditionEdit1.Font = null;
            this.ctrlConditionEdit1.MinimumSize = new System.Drawing.Size(380, 0);
            this.ctrlConditionEdit1.Name = "ctrlConditionEdit1";
            this.ctrlConditionEdit1.SelectedTableValue = null;
            // 
            // pnlbtn
            // 
            this.pnlbtn.AccessibleDescription = null;
            this.pnlbtn.AccessibleName = null;
            resources.ApplyResources(this.pnlbtn, "pnlbtn");
            this.pnlbtn.BackgroundImage = null;
            this.pnlbtn.Controls.Add(this.btnExecute);
            this.pnlbtn.Font = null;
            this.pnlbtn.Name = "pnlbtn";
            // 
            // btnExecute
            // 
            this.btnExecute.AccessibleDescription = null;
            this.btnExecute.AccessibleName = null;
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.BackgroundImage = null;
            this.btnExecute.Font = null;
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            // 
            // FrmSS04070_EncoderBaudrateSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlbtn);
            this.Controls.Add(this.pnlCondition);
            this.Controls.Add(this.lblExplain);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSS04070_EncoderBaudrateSetting";
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.lblExplain, 0);
            this.Controls.SetChildIndex(this.pnlCondition, 0);
            this.Controls.SetChildIndex(this.pnlbtn, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlCondition.ResumeLayout(false);
            this.pnlCondition.PerformLayout();
            this.pnlbtn.ResumeLayout(false);
            this.pnlbtn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblExplain;
        private System.Windows.Forms.Panel pnlCondition;
        private CalvaVik.SetupSystem.SS04000.EncoderBaudrateSetting.CtrlConditionEdit ctrlConditionEdit2;
        private CalvaVik.SetupSystem.SS04000.EncoderBaudrateSetting.CtrlConditionEdit ctrlConditionEdit1;
        private System.Windows.Forms.Panel pnlbtn;
        private System.Windows.Forms.Button btnExecute;
    }
}
