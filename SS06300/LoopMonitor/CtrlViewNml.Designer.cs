namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
    partial class CtrlViewNml
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlViewNml));
            this.ctlAnaMonParam1 = new global::CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp();
            this.ctlAnaMonParam2 = new global::CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp();
            this.ctlAnaMonParam3 = new global::CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp();
            this.ctlAnaMonParam4 = new global::CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp();
            this.ctlAnaMonParam5 = new global::CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp();
            this.ctlAnaMonParam6 = new global::CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp();
            this.SuspendLayout();
            // 
            // ctlAnaMonParam1
            // 
            resources.ApplyResources(this.ctlAnaMonParam1, "ctlAnaMonParam1");
            this.ctlAnaMonParam1.MinimumSize = new System.Drawing.Size(0, 36);
            this.ctlAnaMonParam1.Name = "ctlAnaMonParam1";
            this.ctlAnaMonParam1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlAnaMonParam1.Value = null;
            // 
            // ctlAnaMonParam2
            // 
            resources.ApplyResources(this.ctlAnaMonParam2, "ctlAnaMonParam2");
            this.ctlAnaMonParam2.MinimumSize = new System.Drawing.Size(0, 36);
            this.ctlAnaMonParam2.Name = "ctlAnaMonParam2";
            this.ctlAnaMonParam2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlAnaMonParam2.Value = null;
            // 
            // ctlAnaMonParam3
            // 
            resources.ApplyResources(this.ctlAnaMonParam3, "ctlAnaMonParam3");
            this.ctlAnaMonParam3.MinimumSize = new System.Drawing.Size(0, 36);
            this.ctlAnaMonParam3.Name = "ctlAnaMonParam3";
            this.ctlAnaMonParam3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlAnaMonParam3.Value = null;
            // 
            // ctlAnaMonParam4
            // 
            resources.ApplyResources(this.ctlAnaMonParam4, "ctlAnaMonParam4");
            this.ctlAnaMonParam4.MinimumSize = new System.Drawing.Size(0, 36);
            this.ctlAnaMonParam4.Name = "ctlAnaMonParam4";
            this.ctlAnaMonParam4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlAnaMonParam4.Value = null;
            // 
            // ctlAnaMonParam5
            // 
            resources.ApplyResources(this.ctlAnaMonParam5, "ctlAnaMonParam5");
            this.ctlAnaMonParam5.MinimumSize = new System.Drawing.Size(0, 36);
            this.ctlAnaMonParam5.Name = "ctlAnaMonParam5";
            this.ctlAnaMonParam5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlAnaMonParam5.Value = null;
            // 
            // ctlAnaMonParam6
            // 
            resources.ApplyResources(this.ctlAnaMonParam6, "ctlAnaMonParam6");
            this.ctlAnaMonParam6.MinimumSize = new System.Drawing.Size(0, 36);
            this.ctlAnaMonParam6.Name = "ctlAnaMonParam6";
            this.ctlAnaMonParam6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlAnaMonParam6.Value = null;
            // 
            // CtrlViewNml
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlAnaMonParam6);
            this.Controls.Add(this.ctlAnaMonParam5);
            this.Controls.Add(this.ctlAnaMonParam4);
            this.Controls.Add(this.ctlAnaMonParam3);
            this.Controls.Add(this.ctlAnaMonParam2);
            this.Controls.Add(this.ctlAnaMonParam1);
            this.Name = "CtrlViewNml";
            this.ResumeLayout(false);

        }

        #endregion

        private CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp ctlAnaMonParam1;
        private CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp ctlAnaMonParam2;
        private CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp ctlAnaMonParam3;
        private CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp ctlAnaMonParam4;
        private CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp ctlAnaMonParam5;
        private CalvaVik.SetupSystem.SS06300.UIParts.CtrlParameterDisp ctlAnaMonParam6;
    }
}
