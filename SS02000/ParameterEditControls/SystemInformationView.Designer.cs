namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    internal partial class SystemInformationView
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemInformationView));
            this.grpSystem = new System.Windows.Forms.GroupBox();
            this.dSysInfoValue4 = new System.Windows.Forms.Label();
            this.dSysInfoLabel4 = new System.Windows.Forms.Label();
            this.dSysInfoValue3 = new System.Windows.Forms.Label();
            this.dSysInfoLabel3 = new System.Windows.Forms.Label();
            this.dSysInfoValue2 = new System.Windows.Forms.Label();
            this.dSysInfoLabel2 = new System.Windows.Forms.Label();
            this.dSysInfoValue1 = new System.Windows.Forms.Label();
            this.dSysInfoLabel1 = new System.Windows.Forms.Label();
            this.grpSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSystem
            // 
            this.grpSystem.Controls.Add(this.dSysInfoValue4);
            this.grpSystem.Controls.Add(this.dSysInfoLabel4);
            this.grpSystem.Controls.Add(this.dSysInfoValue3);
            this.grpSystem.Controls.Add(this.dSysInfoLabel3);
            this.grpSystem.Controls.Add(this.dSysInfoValue2);
            this.grpSystem.Controls.Add(this.dSysInfoLabel2);
            this.grpSystem.Controls.Add(this.dSysInfoValue1);
            this.grpSystem.Controls.Add(this.dSysInfoLabel1);
            resources.ApplyResources(this.grpSystem, "grpSystem");
            this.grpSystem.Name = "grpSystem";
            this.grpSystem.TabStop = false;
            // 
            // dSysInfoValue4
            // 
            this.dSysInfoValue4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dSysInfoValue4, "dSysInfoValue4");
            this.dSysInfoValue4.Name = "dSysInfoValue4";
            // 
            // dSysInfoLabel4
            // 
            resources.ApplyResources(this.dSysInfoLabel4, "dSysInfoLabel4");
            this.dSysInfoLabel4.Name = "dSysInfoLabel4";
            // 
            // dSysInfoValue3
            // 
            this.dSysInfoValue3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dSysInfoValue3, "dSysInfoValue3");
            this.dSysInfoValue3.Name = "dSysInfoValue3";
            // 
            // dSysInfoLabel3
            // 
            resources.ApplyResources(this.dSysInfoLabel3, "dSysInfoLabel3");
            this.dSysInfoLabel3.Name = "dSysInfoLabel3";
            // 
            // dSysInfoValue2
            // 
            this.dSysInfoValue2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dSysInfoValue2, "dSysInfoValue2");
            this.dSysInfoValue2.Name = "dSysInfoValue2";
            // 
            // dSysInfoLabel2
            // 
            resources.ApplyResources(this.dSysInfoLabel2, "dSysInfoLabel2");
            this.dSysInfoLabel2.Name = "dSysInfoLabel2";
            // 
            // dSysInfoValue1
            // 
            this.dSysInfoValue1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dSysInfoValue1, "dSysInfoValue1");
            this.dSysInfoValue1.Name = "dSysInfoValue1";
            // 
            // dSysInfoLabel1
            // 
            resources.ApplyResources(this.dSysInfoLabel1, "dSysInfoLabel1");
            this.dSysInfoLabel1.Name = "dSysInfoLabel1";
            // 
            // SystemInformationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpSystem);
            this.Name = "SystemInformationView";
            this.grpSystem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSystem;
        private System.Windows.Forms.Label dSysInfoValue4;
        private System.Windows.Forms.Label dSysInfoLabel4;
        private System.Windows.Forms.Label dSysInfoLabel1;
        private System.Windows.Forms.Label dSysInfoLabel2;
        private System.Windows.Forms.Label dSysInfoValue3;
        private System.Windows.Forms.Label dSysInfoValue2;
        private System.Windows.Forms.Label dSysInfoValue1;
        private System.Windows.Forms.Label dSysInfoLabel3;
    }
}
