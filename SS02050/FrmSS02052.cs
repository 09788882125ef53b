/*
 * Sets up the base test-operation dialog for recovery by returning the RECOVER module name, its
 * own confirmation message code and the Recover service type. The base form's handshake, polling
 * and teardown do all the work.
 */
using System.ComponentModel;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS02050
{
    public class FrmSS02052 : FrmBaseSS02050
    {
        public FrmSS02052()
        {
            InitializeComponent();
        }

        protected override string WindowName
        {
            get
            {
                // Used in the window title and in the {0} placeholders of the form's messages.
                return SystemConstant.GetModuleName(
                    SystemConstant.Module_Type.RECOVER);
            }
        }
        protected override string ExecConfirmCode
        {
            get
            {
                // Shown by the base form before each handshake attempt. Anything other than OK
                // closes the window.
                return "MSG_02050_C002";
            }
        }
        protected override TestOperationTuningService.TestOperationTuningType
            ServiceCode
        {
            get
            {
                // Sent in every request's service string and used to parse Continue responses.
                return TestOperationTuningService.TestOperationTuningType.Recover;
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS02052));
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // FrmSS02052
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmSS02052";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
