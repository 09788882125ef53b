namespace CalvaVik.SetupSystem.SS03050.MonitorIOSignal
{
    partial class MonitorIOSignal
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorIOSignal));
            this.layoutMonitorIOSignal = new System.Windows.Forms.TableLayoutPanel();
            this.monitorInputSignal = new CalvaVik.SetupSystem.SS03050.MonitorIOSignal.MonitorInputSignal();
            this.monitorOutputSignal = new CalvaVik.SetupSystem.SS03050.MonitorIOSignal.MonitorOutputSignal();
            this.pnlMonitorIOSignal = new System.Windows.Forms.Panel();
            this.layoutMonitorIOSignal.SuspendLayout();
            this.pnlMonitorIOSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutMonitorIOSignal
            // 
            this.layoutMonitorIOSignal.AccessibleDescription = null;
            this.layoutMonitorIOSignal.AccessibleName = null;
            resources.ApplyResources(this.layoutMonitorIOSignal, "layoutMonitorIOSignal");
            this.layoutMonitorIOSignal.BackColor = System.Drawing.SystemColors.Window;
            this.layoutMonitorIOSignal.BackgroundImage = null;
            this.layoutMonitorIOSignal.Controls.Add(this.monitorInputSignal, 0, 0);
            this.layoutMonitorIOSignal.Controls.Add(this.monitorOutputSignal, 1, 0);
            this.layoutMonitorIOSignal.Font = null;
            this.layoutMonitorIOSignal.Name = "layoutMonitorIOSignal";
            // 
            // monitorInputSignal
            // 
            this.monitorInputSignal.AccessibleDescription = null;
            this.monitorInputSignal.AccessibleName = null;
            resources.ApplyResources(this.monitorInputSignal, "monitorInputSignal");
            this.monitorInputSignal.BackColor = System.Drawing.SystemColors.Control;
            this.monitorInputSignal.BackgroundImage = null;
            this.monitorInputSignal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.monitorInputSignal.Font = null;
            this.monitorInputSignal.Name = "monitorInputSignal";
            this.monitorInputSignal.TabStop = false;
            // 
            // monitorOutputSignal
            // 
            this.monitorOutputSignal.AccessibleDescription = null;
            this.monitorOutputSignal.AccessibleName = null;
            resources.ApplyResources(this.monitorOutputSignal, "monitorOutputSignal");
            this.monitorOutputSignal.BackColor = System.Drawing.SystemColors.Control;
            this.monitorOutputSignal.BackgroundImage = null;
            this.monitorOutputSignal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.monitorOutputSignal.Font = null;
            this.monitorOutputSignal.Name = "monitorOutputSignal";
            // 
            // pnlMonitorIOSignal
            // 
            this.pnlMonitorIOSignal.AccessibleDescription = null;
            this.pnlMonitorIOSignal.AccessibleName = null;
            resources.ApplyResources(this.pnlMonitorIOSignal, "pnlMonitorIOSignal");
            this.pnlMonitorIOSignal.BackgroundImage = null;
            this.pnlMonitorIOSignal.Controls.Add(this.layoutMonitorIOSignal);
            this.pnlMonitorIOSignal.Font = null;
            this.pnlMonitorIOSignal.Name = "pnlMonitorIOSignal";
            // 
            // MonitorIOSignal
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlMonitorIOSignal);
            this.Font = null;
            this.Name = "MonitorIOSignal";
            this.layoutMonitorIOSignal.ResumeLayout(false);
            this.pnlMonitorIOSignal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutMonitorIOSignal;
        private  MonitorInputSignal monitorInputSignal;
        private  MonitorOutputSignal monitorOutputSignal;
        private System.Windows.Forms.Panel pnlMonitorIOSignal;
    }
}
