namespace CalvaVik.SetupSystem.SS06300.UIParts
{
    partial class CtrlParameterDisp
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterDisp));
            this.layoutCtrlParameterDisp = new System.Windows.Forms.TableLayoutPanel();
            this.pnlParamName = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblParameterName = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSetValue = new System.Windows.Forms.TextBox();
            this.pnlUnit = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.layoutCtrlParameterDisp.SuspendLayout();
            this.pnlParamName.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutCtrlParameterDisp
            // 
            resources.ApplyResources(this.layoutCtrlParameterDisp, "layoutCtrlParameterDisp");
            this.layoutCtrlParameterDisp.Controls.Add(this.pnlParamName, 0, 0);
            this.layoutCtrlParameterDisp.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.layoutCtrlParameterDisp.Controls.Add(this.pnlUnit, 2, 0);
            this.layoutCtrlParameterDisp.Name = "layoutCtrlParameterDisp";
            // 
            // pnlParamName
            // 
            this.pnlParamName.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.pnlParamName, "pnlParamName");
            this.pnlParamName.Name = "pnlParamName";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblParameterName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSymbol, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblParameterName
            // 
            this.lblParameterName.AutoEllipsis = true;
            resources.ApplyResources(this.lblParameterName, "lblParameterName");
            this.lblParameterName.Name = "lblParameterName";
            // 
            // lblSymbol
            // 
            resources.ApplyResources(this.lblSymbol, "lblSymbol");
            this.lblSymbol.Name = "lblSymbol";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.txtSetValue, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txtSetValue
            // 
            resources.ApplyResources(this.txtSetValue, "txtSetValue");
            this.txtSetValue.Name = "txtSetValue";
            this.txtSetValue.ReadOnly = true;
            this.txtSetValue.TabStop = false;
            // 
            // pnlUnit
            // 
            resources.ApplyResources(this.pnlUnit, "pnlUnit");
            this.pnlUnit.Controls.Add(this.lblUnit);
            this.pnlUnit.Name = "pnlUnit";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // CtrlParameterDisp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutCtrlParameterDisp);
            this.MinimumSize = new System.Drawing.Size(0, 36);
            this.Name = "CtrlParameterDisp";
            this.layoutCtrlParameterDisp.ResumeLayout(false);
            this.layoutCtrlParameterDisp.PerformLayout();
            this.pnlParamName.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pnlUnit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutCtrlParameterDisp;
        private System.Windows.Forms.Panel pnlParamName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Label lblParameterName;
        public System.Windows.Forms.Label lblSymbol;
        public System.Windows.Forms.TextBox txtSetValue;
        private System.Windows.Forms.Panel pnlUnit;
        public System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
