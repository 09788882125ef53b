namespace CalvaVik.SetupSystem.SS02000
{
    partial class CtrlEditRowBase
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlEditRowBase));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNowValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblStandardValue = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grpBase = new System.Windows.Forms.GroupBox();
            this.pnlEditControl = new System.Windows.Forms.Panel();
            this.pnlName = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpBase.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.lblNowValue);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.label5);
            this.splitContainer2.Panel2.Controls.Add(this.lblStandardValue);
            this.splitContainer2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblNowValue
            // 
            resources.ApplyResources(this.lblNowValue, "lblNowValue");
            this.lblNowValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNowValue.Name = "lblNowValue";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblStandardValue
            // 
            resources.ApplyResources(this.lblStandardValue, "lblStandardValue");
            this.lblStandardValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStandardValue.Name = "lblStandardValue";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblAddress);
            this.splitContainer1.Panel1.Controls.Add(this.lblGroup);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblSymbol);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.TabStop = false;
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            // 
            // lblGroup
            // 
            resources.ApplyResources(this.lblGroup, "lblGroup");
            this.lblGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGroup.Name = "lblGroup";
            // 
            // lblSymbol
            // 
            resources.ApplyResources(this.lblSymbol, "lblSymbol");
            this.lblSymbol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSymbol.Name = "lblSymbol";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // grpBase
            // 
            this.grpBase.Controls.Add(this.pnlEditControl);
            this.grpBase.Controls.Add(this.splitContainer2);
            this.grpBase.Controls.Add(this.pnlName);
            this.grpBase.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.grpBase, "grpBase");
            this.grpBase.Name = "grpBase";
            this.grpBase.TabStop = false;
            // 
            // pnlEditControl
            // 
            resources.ApplyResources(this.pnlEditControl, "pnlEditControl");
            this.pnlEditControl.Name = "pnlEditControl";
            this.pnlEditControl.TabStop = true;
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.label2);
            this.pnlName.Controls.Add(this.lblName);
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Name = "pnlName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblName.Name = "lblName";
            // 
            // CtrlEditRowBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBase);
            this.Name = "CtrlEditRowBase";
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.grpBase.ResumeLayout(false);
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBase;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblNowValue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblStandardValue;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Panel pnlEditControl;
    }
}
