namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    partial class BaseCtrlOperation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseCtrlOperation));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlOptParameter = new System.Windows.Forms.Panel();
            this.pnlParamMonGroup = new System.Windows.Forms.Panel();
            this.grpParameterMonitor = new CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup();
            this.pnlParamSetGroup = new System.Windows.Forms.Panel();
            this.grpParameterSetting = new CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup();
            this.pnlOptOperation = new System.Windows.Forms.Panel();
            this.pnlServoOnOffHandshake = new System.Windows.Forms.Panel();
            this.dHandshakeGroup = new System.Windows.Forms.GroupBox();
            this.chkMFIN = new System.Windows.Forms.CheckBox();
            this.lblMSTR = new System.Windows.Forms.Label();
            this.stateLampMSTR = new System.Windows.Forms.Label();
            this.dServoOnOffGroup = new System.Windows.Forms.GroupBox();
            this.rbServoOffCase = new System.Windows.Forms.RadioButton();
            this.rbServoOnCase = new System.Windows.Forms.RadioButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlParamMonGroup.SuspendLayout();
            this.pnlParamSetGroup.SuspendLayout();
            this.pnlServoOnOffHandshake.SuspendLayout();
            this.dHandshakeGroup.SuspendLayout();
            this.dServoOnOffGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.pnlOptParameter);
            this.splitContainer1.Panel1.Controls.Add(this.pnlParamMonGroup);
            this.splitContainer1.Panel1.Controls.Add(this.pnlParamSetGroup);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.pnlOptOperation);
            this.splitContainer1.Panel2.Controls.Add(this.pnlServoOnOffHandshake);
            this.splitContainer1.Panel2.Font = null;
            // 
            // pnlOptParameter
            // 
            this.pnlOptParameter.AccessibleDescription = null;
            this.pnlOptParameter.AccessibleName = null;
            resources.ApplyResources(this.pnlOptParameter, "pnlOptParameter");
            this.pnlOptParameter.BackgroundImage = null;
            this.pnlOptParameter.Font = null;
            this.pnlOptParameter.Name = "pnlOptParameter";
            // 
            // pnlParamMonGroup
            // 
            this.pnlParamMonGroup.AccessibleDescription = null;
            this.pnlParamMonGroup.AccessibleName = null;
            resources.ApplyResources(this.pnlParamMonGroup, "pnlParamMonGroup");
            this.pnlParamMonGroup.BackgroundImage = null;
            this.pnlParamMonGroup.Controls.Add(this.grpParameterMonitor);
            this.pnlParamMonGroup.Font = null;
            this.pnlParamMonGroup.MinimumSize = new System.Drawing.Size(474, 84);
            this.pnlParamMonGroup.Name = "pnlParamMonGroup";
            // 
            // grpParameterMonitor
            // 
            this.grpParameterMonitor.AccessibleDescription = null;
            this.grpParameterMonitor.AccessibleName = null;
            resources.ApplyResources(this.grpParameterMonitor, "grpParameterMonitor");
            this.grpParameterMonitor.BackgroundImage = null;
            this.grpParameterMonitor.Font = null;
            this.grpParameterMonitor.GroupTitle = null;
            this.grpParameterMonitor.InfoEnabled = false;
            this.grpParameterMonitor.MiniSizeChangeable = false;
            this.grpParameterMonitor.Name = "grpParameterMonitor";
            // 
            // pnlParamSetGroup
            // 
            this.pnlParamSetGroup.AccessibleDescription = null;
            this.pnlParamSetGroup.AccessibleName = null;
            resources.ApplyResources(this.pnlParamSetGroup, "pnlParamSetGroup");
            this.pnlParamSetGroup.BackgroundImage = null;
            this.pnlParamSetGroup.Controls.Add(this.grpParameterSetting);
            this.pnlParamSetGroup.Font = null;
            this.pnlParamSetGroup.MinimumSize = new System.Drawing.Size(474, 84);
            this.pnlParamSetGroup.Name = "pnlParamSetGroup";
            // 
            // grpParameterSetting
            // 
            this.grpParameterSetting.AccessibleDescription = null;
            this.grpParameterSetting.AccessibleName = null;
            resources.ApplyResources(this.grpParameterSetting, "grpParameterSetting");
            this.grpParameterSetting.BackgroundImage = null;
            this.grpParameterSetting.Font = null;
            this.grpParameterSetting.GroupTitle = null;
            this.grpParameterSetting.InfoEnabled = false;
            this.grpParameterSetting.MiniSizeChangeable = false;
            this.grpParameterSetting.Name = "grpParameterSetting";
            // 
            // pnlOptOperation
            // 
            this.pnlOptOperation.AccessibleDescription = null;
            this.pnlOptOperation.AccessibleName = null;
            resources.ApplyResources(this.pnlOptOperation, "pnlOptOperation");
            this.pnlOptOperation.BackgroundImage = null;
            this.pnlOptOperation.Font = null;
            this.pnlOptOperation.Name = "pnlOptOperation";
            // 
            // pnlServoOnOffHandshake
            // 
            this.pnlServoOnOffHandshake.AccessibleDescription = null;
            this.pnlServoOnOffHandshake.AccessibleName = null;
            resources.ApplyResources(this.pnlServoOnOffHandshake, "pnlServoOnOffHandshake");
            this.pnlServoOnOffHandshake.BackgroundImage = null;
            this.pnlServoOnOffHandshake.Controls.Add(this.dHandshakeGroup);
            this.pnlServoOnOffHandshake.Controls.Add(this.dServoOnOffGroup);
            this.pnlServoOnOffHandshake.Font = null;
            this.pnlServoOnOffHandshake.Name = "pnlServoOnOffHandshake";
            // 
            // dHandshakeGroup
            // 
            this.dHandshakeGroup.AccessibleDescription = null;
            this.dHandshakeGroup.AccessibleName = null;
            resources.ApplyResources(this.dHandshakeGroup, "dHandshakeGroup");
            this.dHandshakeGroup.BackgroundImage = null;
            this.dHandshakeGroup.Controls.Add(this.chkMFIN);
            this.dHandshakeGroup.Controls.Add(this.lblMSTR);
            this.dHandshakeGroup.Controls.Add(this.stateLampMSTR);
            this.dHandshakeGroup.Font = null;
            this.dHandshakeGroup.Name = "dHandshakeGroup";
            this.dHandshakeGroup.TabStop = false;
            // 
            // chkMFIN
            // 
            this.chkMFIN.AccessibleDescription = null;
            this.chkMFIN.AccessibleName = null;
            resources.ApplyResources(this.chkMFIN, "chkMFIN");
            this.chkMFIN.BackgroundImage = null;
            this.chkMFIN.Font = null;
            this.chkMFIN.Name = "chkMFIN";
            this.chkMFIN.UseVisualStyleBackColor = true;
            // 
            // lblMSTR
            // 
            this.lblMSTR.AccessibleDescription = null;
            this.lblMSTR.AccessibleName = null;
            resources.ApplyResources(this.lblMSTR, "lblMSTR");
            this.lblMSTR.Font = null;
            this.lblMSTR.Name = "lblMSTR";
            // 
            // stateLampMSTR
            // 
            this.stateLampMSTR.AccessibleDescription = null;
            this.stateLampMSTR.AccessibleName = null;
            resources.ApplyResources(this.stateLampMSTR, "stateLampMSTR");
            this.stateLampMSTR.Font = null;
            this.stateLampMSTR.Image = global::CalvaVik.SetupSystem.SS10000.Properties.Resources.Icon_StatusInactive;
            this.stateLampMSTR.Name = "stateLampMSTR";
            // 
            // dServoOnOffGroup
            // 
            this.dServoOnOffGroup.AccessibleDescription = null;
            this.dServoOnOffGroup.AccessibleName = null;
            resources.ApplyResources(this.dServoOnOffGroup, "dServoOnOffGroup");
            this.dServoOnOffGroup.BackgroundImage = null;
            this.dServoOnOffGroup.Controls.Add(this.rbServoOffCase);
            this.dServoOnOffGroup.Controls.Add(this.rbServoOnCase);
            this.dServoOnOffGroup.Font = null;
            this.dServoOnOffGroup.Name = "dServoOnOffGroup";
            this.dServoOnOffGroup.TabStop = false;
            // 
            // rbServoOffCase
            // 
            this.rbServoOffCase.AccessibleDescription = null;
            this.rbServoOffCase.AccessibleName = null;
            resources.ApplyResources(this.rbServoOffCase, "rbServoOffCase");
            this.rbServoOffCase.BackgroundImage = null;
            this.rbServoOffCase.Font = null;
            this.rbServoOffCase.Name = "rbServoOffCase";
            this.rbServoOffCase.TabStop = true;
            this.rbServoOffCase.UseVisualStyleBackColor = true;
            // 
            // rbServoOnCase
            // 
            this.rbServoOnCase.AccessibleDescription = null;
            this.rbServoOnCase.AccessibleName = null;
            resources.ApplyResources(this.rbServoOnCase, "rbServoOnCase");
            this.rbServoOnCase.BackgroundImage = null;
            this.rbServoOnCase.Font = null;
            this.rbServoOnCase.Name = "rbServoOnCase";
            this.rbServoOnCase.TabStop = true;
            this.rbServoOnCase.UseVisualStyleBackColor = true;
            // 
            // BaseCtrlOperation
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.Font = null;
            this.Name = "BaseCtrlOperation";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlParamMonGroup.ResumeLayout(false);
            this.pnlParamMonGroup.PerformLayout();
            this.pnlParamSetGroup.ResumeLayout(false);
            this.pnlParamSetGroup.PerformLayout();
            this.pnlServoOnOffHandshake.ResumeLayout(false);
            this.dHandshakeGroup.ResumeLayout(false);
            this.dServoOnOffGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlParamMonGroup;
        private CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup grpParameterMonitor;
        private System.Windows.Forms.Panel pnlParamSetGroup;
        private CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup grpParameterSetting;
        private System.Windows.Forms.GroupBox dServoOnOffGroup;
        private System.Windows.Forms.RadioButton rbServoOffCase;
        private System.Windows.Forms.RadioButton rbServoOnCase;
        private System.Windows.Forms.GroupBox dHandshakeGroup;
        protected System.Windows.Forms.Label lblMSTR;
        protected System.Windows.Forms.CheckBox chkMFIN;
        protected System.Windows.Forms.Label stateLampMSTR;
        protected System.Windows.Forms.Panel pnlOptOperation;
        protected System.Windows.Forms.Panel pnlOptParameter;
        protected System.Windows.Forms.Panel pnlServoOnOffHandshake;
    }
}
