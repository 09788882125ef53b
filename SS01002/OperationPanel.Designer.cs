using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01002
{
    partial class OperationPanel
    {
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Dispose method.
        /// </summary>
        /// <param name="disposing">True：资源被释放 False：资源未释放</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计程序生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationPanel));
            this.dLabelLine1 = new System.Windows.Forms.Label();
            this.dLabelLine2 = new System.Windows.Forms.Label();
            this.dLbJogOperation = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dLbPositionOperation = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dLbOriginDetection = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dLbMagneticPole = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dLbEncoderClear = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dLbBrakeControl = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.labelLine3 = new System.Windows.Forms.Label();
            this.dLbEncoderBaudrateSetting = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.SuspendLayout();
            // 
            // dLabelLine1
            // 
            resources.ApplyResources(this.dLabelLine1, "dLabelLine1");
            this.dLabelLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLabelLine1.Name = "dLabelLine1";
            // 
            // dLabelLine2
            // 
            resources.ApplyResources(this.dLabelLine2, "dLabelLine2");
            this.dLabelLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLabelLine2.Name = "dLabelLine2";
            // 
            // dLbJogOperation
            // 
            this.dLbJogOperation.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TrialJogVelocity;
            resources.ApplyResources(this.dLbJogOperation, "dLbJogOperation");
            this.dLbJogOperation.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbJogOperation.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbJogOperation.Name = "dLbJogOperation";
            // 
            // dLbPositionOperation
            // 
            this.dLbPositionOperation.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TrialJogPositioning;
            resources.ApplyResources(this.dLbPositionOperation, "dLbPositionOperation");
            this.dLbPositionOperation.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbPositionOperation.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbPositionOperation.Name = "dLbPositionOperation";
            // 
            // dLbOriginDetection
            // 
            this.dLbOriginDetection.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TrialOrientation;
            resources.ApplyResources(this.dLbOriginDetection, "dLbOriginDetection");
            this.dLbOriginDetection.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbOriginDetection.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbOriginDetection.Name = "dLbOriginDetection";
            // 
            // dLbMagneticPole
            // 
            this.dLbMagneticPole.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TrialMagneticPolePosition;
            resources.ApplyResources(this.dLbMagneticPole, "dLbMagneticPole");
            this.dLbMagneticPole.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbMagneticPole.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbMagneticPole.Name = "dLbMagneticPole";
            // 
            // dLbEncoderClear
            // 
            this.dLbEncoderClear.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TrialEncoderClear;
            resources.ApplyResources(this.dLbEncoderClear, "dLbEncoderClear");
            this.dLbEncoderClear.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbEncoderClear.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbEncoderClear.Name = "dLbEncoderClear";
            // 
            // dLbBrakeControl
            // 
            this.dLbBrakeControl.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TrialBrakeControl;
            resources.ApplyResources(this.dLbBrakeControl, "dLbBrakeControl");
            this.dLbBrakeControl.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbBrakeControl.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbBrakeControl.Name = "dLbBrakeControl";
            // 
            // labelLine3
            // 
            resources.ApplyResources(this.labelLine3, "labelLine3");
            this.labelLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLine3.Name = "labelLine3";
            // 
            // dLbEncoderBaudrateSetting
            // 
            this.dLbEncoderBaudrateSetting.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TrialEncoderBaudrate;
            resources.ApplyResources(this.dLbEncoderBaudrateSetting, "dLbEncoderBaudrateSetting");
            this.dLbEncoderBaudrateSetting.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbEncoderBaudrateSetting.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbEncoderBaudrateSetting.Name = "dLbEncoderBaudrateSetting";
            // 
            // OperationPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dLbEncoderBaudrateSetting);
            this.Controls.Add(this.labelLine3);
            this.Controls.Add(this.dLbBrakeControl);
            this.Controls.Add(this.dLbEncoderClear);
            this.Controls.Add(this.dLabelLine1);
            this.Controls.Add(this.dLbMagneticPole);
            this.Controls.Add(this.dLbOriginDetection);
            this.Controls.Add(this.dLabelLine2);
            this.Controls.Add(this.dLbPositionOperation);
            this.Controls.Add(this.dLbJogOperation);
            this.Name = "OperationPanel";
            this.TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_TestOperation;
            this.Controls.SetChildIndex(this.dLbJogOperation, 0);
            this.Controls.SetChildIndex(this.dLbPositionOperation, 0);
            this.Controls.SetChildIndex(this.dLabelLine2, 0);
            this.Controls.SetChildIndex(this.dLbOriginDetection, 0);
            this.Controls.SetChildIndex(this.dLbMagneticPole, 0);
            this.Controls.SetChildIndex(this.dLabelLine1, 0);
            this.Controls.SetChildIndex(this.dLbEncoderClear, 0);
            this.Controls.SetChildIndex(this.dLbBrakeControl, 0);
            this.Controls.SetChildIndex(this.labelLine3, 0);
            this.Controls.SetChildIndex(this.dLbEncoderBaudrateSetting, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private Label dLabelLine1;
        private Label dLabelLine2;
        private LabelButton dLbJogOperation;
        private LabelButton dLbPositionOperation;
        private LabelButton dLbOriginDetection;
        private LabelButton dLbMagneticPole;
        private LabelButton dLbEncoderClear;
        private LabelButton dLbBrakeControl;
        private Label labelLine3;
        private LabelButton dLbEncoderBaudrateSetting;
    }
}
