namespace CalvaVik.SetupSystem.SS01050.WizardPages.Parts
{
    partial class TuningInfoViewPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TuningInfoViewPanel));
            this.dSpecVibrateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dSpecVibrateFrame = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dSpecVibrate_DumpingGroup = new System.Windows.Forms.GroupBox();
            this.dSpecVibrate_Resonance = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dSpecVibrate_Antiresonance = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dSpecMachineResonanceContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dSpecMachineResonanceFrame = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dSpecMachineResonancePanel = new System.Windows.Forms.Panel();
            this.dSpecLoadContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dSpecLoadFrame = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dSpecLoad_Inatia = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dMachineConditionContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dMachineConditionFrame = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dMacCond_InPositionWidth = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dMacCond_RigidityValue = new System.Windows.Forms.Label();
            this.dMacCond_RigidityCaption = new System.Windows.Forms.Label();
            this.dMacCond_OffsetLoadValue = new System.Windows.Forms.Label();
            this.dMacCond_OffsetLoadCaption = new System.Windows.Forms.Label();
            this.dMacCond_ControlValue = new System.Windows.Forms.Label();
            this.dMacCond_ControlCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dSpecVibrateContainer)).BeginInit();
            this.dSpecVibrateContainer.ContainerPanel.SuspendLayout();
            this.dSpecVibrateContainer.SuspendLayout();
            this.dSpecVibrateFrame.SuspendLayout();
            this.dSpecVibrate_DumpingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSpecMachineResonanceContainer)).BeginInit();
            this.dSpecMachineResonanceContainer.ContainerPanel.SuspendLayout();
            this.dSpecMachineResonanceContainer.SuspendLayout();
            this.dSpecMachineResonanceFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSpecLoadContainer)).BeginInit();
            this.dSpecLoadContainer.ContainerPanel.SuspendLayout();
            this.dSpecLoadContainer.SuspendLayout();
            this.dSpecLoadFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMachineConditionContainer)).BeginInit();
            this.dMachineConditionContainer.ContainerPanel.SuspendLayout();
            this.dMachineConditionContainer.SuspendLayout();
            this.dMachineConditionFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSpecVibrateContainer
            // 
            this.dSpecVibrateContainer.AccessibleDescription = null;
            this.dSpecVibrateContainer.AccessibleName = null;
            resources.ApplyResources(this.dSpecVibrateContainer, "dSpecVibrateContainer");
            this.dSpecVibrateContainer.BackgroundImage = null;
            // 
            // dSpecVibrateContainer.ContainerPanel
            // 
            this.dSpecVibrateContainer.ContainerPanel.AccessibleDescription = null;
            this.dSpecVibrateContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dSpecVibrateContainer.ContainerPanel, "dSpecVibrateContainer.ContainerPanel");
            this.dSpecVibrateContainer.ContainerPanel.BackgroundImage = null;
            this.dSpecVibrateContainer.ContainerPanel.Controls.Add(this.dSpecVibrateFrame);
            this.dSpecVibrateContainer.ContainerPanel.Font = null;
            this.dSpecVibrateContainer.Font = null;
            this.dSpecVibrateContainer.FullHeight = 130;
            this.dSpecVibrateContainer.FullSize = new System.Drawing.Size(540, 130);
            this.dSpecVibrateContainer.FullWidth = 540;
            this.dSpecVibrateContainer.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dSpecVibrateContainer.HeaderClickElasticity = false;
            this.dSpecVibrateContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dSpecVibrateContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dSpecVibrateContainer.HeaderHoverEnabled = false;
            this.dSpecVibrateContainer.HeaderImage = null;
            this.dSpecVibrateContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dSpecVibrateContainer.Name = "dSpecVibrateContainer";
            // 
            // dSpecVibrateFrame
            // 
            this.dSpecVibrateFrame.AccessibleDescription = null;
            this.dSpecVibrateFrame.AccessibleName = null;
            resources.ApplyResources(this.dSpecVibrateFrame, "dSpecVibrateFrame");
            this.dSpecVibrateFrame.BackgroundImage = null;
            this.dSpecVibrateFrame.Controls.Add(this.dSpecVibrate_DumpingGroup);
            this.dSpecVibrateFrame.Font = null;
            this.dSpecVibrateFrame.FrameColor = System.Drawing.Color.DodgerBlue;
            this.dSpecVibrateFrame.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dSpecVibrateFrame.FrameWidth = 2;
            this.dSpecVibrateFrame.Name = "dSpecVibrateFrame";
            this.dSpecVibrateFrame.TitleText = null;
            // 
            // dSpecVibrate_DumpingGroup
            // 
            this.dSpecVibrate_DumpingGroup.AccessibleDescription = null;
            this.dSpecVibrate_DumpingGroup.AccessibleName = null;
            resources.ApplyResources(this.dSpecVibrate_DumpingGroup, "dSpecVibrate_DumpingGroup");
            this.dSpecVibrate_DumpingGroup.BackgroundImage = null;
            this.dSpecVibrate_DumpingGroup.Controls.Add(this.dSpecVibrate_Resonance);
            this.dSpecVibrate_DumpingGroup.Controls.Add(this.dSpecVibrate_Antiresonance);
            this.dSpecVibrate_DumpingGroup.Font = null;
            this.dSpecVibrate_DumpingGroup.Name = "dSpecVibrate_DumpingGroup";
            this.dSpecVibrate_DumpingGroup.TabStop = false;
            // 
            // dSpecVibrate_Resonance
            // 
            this.dSpecVibrate_Resonance.AccessibleDescription = null;
            this.dSpecVibrate_Resonance.AccessibleName = null;
            resources.ApplyResources(this.dSpecVibrate_Resonance, "dSpecVibrate_Resonance");
            this.dSpecVibrate_Resonance.BackgroundImage = null;
            this.dSpecVibrate_Resonance.Font = null;
            this.dSpecVibrate_Resonance.Name = "dSpecVibrate_Resonance";
            this.dSpecVibrate_Resonance.RangeVisible = false;
            this.dSpecVibrate_Resonance.ReadOnly = true;
            this.dSpecVibrate_Resonance.ValueEnabled = true;
            // 
            // dSpecVibrate_Antiresonance
            // 
            this.dSpecVibrate_Antiresonance.AccessibleDescription = null;
            this.dSpecVibrate_Antiresonance.AccessibleName = null;
            resources.ApplyResources(this.dSpecVibrate_Antiresonance, "dSpecVibrate_Antiresonance");
            this.dSpecVibrate_Antiresonance.BackgroundImage = null;
            this.dSpecVibrate_Antiresonance.Font = null;
            this.dSpecVibrate_Antiresonance.Name = "dSpecVibrate_Antiresonance";
            this.dSpecVibrate_Antiresonance.RangeVisible = false;
            this.dSpecVibrate_Antiresonance.ReadOnly = true;
            this.dSpecVibrate_Antiresonance.ValueEnabled = true;
            // 
            // dSpecMachineResonanceContainer
            // 
            this.dSpecMachineResonanceContainer.AccessibleDescription = null;
            this.dSpecMachineResonanceContainer.AccessibleName = null;
            resources.ApplyResources(this.dSpecMachineResonanceContainer, "dSpecMachineResonanceContainer");
            this.dSpecMachineResonanceContainer.BackgroundImage = null;
            // 
            // dSpecMachineResonanceContainer.ContainerPanel
            // 
            this.dSpecMachineResonanceContainer.ContainerPanel.AccessibleDescription = null;
            this.dSpecMachineResonanceContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dSpecMachineResonanceContainer.ContainerPanel, "dSpecMachineResonanceContainer.ContainerPanel");
            this.dSpecMachineResonanceContainer.ContainerPanel.BackgroundImage = null;
            this.dSpecMachineResonanceContainer.ContainerPanel.Controls.Add(this.dSpecMachineResonanceFrame);
            this.dSpecMachineResonanceContainer.ContainerPanel.Font = null;
            this.dSpecMachineResonanceContainer.Font = null;
            this.dSpecMachineResonanceContainer.FullHeight = 71;
            this.dSpecMachineResonanceContainer.FullSize = new System.Drawing.Size(540, 71);
            this.dSpecMachineResonanceContainer.FullWidth = 540;
            this.dSpecMachineResonanceContainer.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dSpecMachineResonanceContainer.HeaderClickElasticity = false;
            this.dSpecMachineResonanceContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dSpecMachineResonanceContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dSpecMachineResonanceContainer.HeaderHoverEnabled = false;
            this.dSpecMachineResonanceContainer.HeaderImage = null;
            this.dSpecMachineResonanceContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dSpecMachineResonanceContainer.Name = "dSpecMachineResonanceContainer";
            // 
            // dSpecMachineResonanceFrame
            // 
            this.dSpecMachineResonanceFrame.AccessibleDescription = null;
            this.dSpecMachineResonanceFrame.AccessibleName = null;
            resources.ApplyResources(this.dSpecMachineResonanceFrame, "dSpecMachineResonanceFrame");
            this.dSpecMachineResonanceFrame.BackgroundImage = null;
            this.dSpecMachineResonanceFrame.Controls.Add(this.dSpecMachineResonancePanel);
            this.dSpecMachineResonanceFrame.Font = null;
            this.dSpecMachineResonanceFrame.FrameColor = System.Drawing.Color.DodgerBlue;
            this.dSpecMachineResonanceFrame.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dSpecMachineResonanceFrame.FrameWidth = 2;
            this.dSpecMachineResonanceFrame.Name = "dSpecMachineResonanceFrame";
            this.dSpecMachineResonanceFrame.TitleText = null;
            // 
            // dSpecMachineResonancePanel
            // 
            this.dSpecMachineResonancePanel.AccessibleDescription = null;
            this.dSpecMachineResonancePanel.AccessibleName = null;
            resources.ApplyResources(this.dSpecMachineResonancePanel, "dSpecMachineResonancePanel");
            this.dSpecMachineResonancePanel.BackgroundImage = null;
            this.dSpecMachineResonancePanel.Font = null;
            this.dSpecMachineResonancePanel.Name = "dSpecMachineResonancePanel";
            // 
            // dSpecLoadContainer
            // 
            this.dSpecLoadContainer.AccessibleDescription = null;
            this.dSpecLoadContainer.AccessibleName = null;
            resources.ApplyResources(this.dSpecLoadContainer, "dSpecLoadContainer");
            this.dSpecLoadContainer.BackgroundImage = null;
            // 
            // dSpecLoadContainer.ContainerPanel
            // 
            this.dSpecLoadContainer.ContainerPanel.AccessibleDescription = null;
            this.dSpecLoadContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dSpecLoadContainer.ContainerPanel, "dSpecLoadContainer.ContainerPanel");
            this.dSpecLoadContainer.ContainerPanel.BackgroundImage = null;
            this.dSpecLoadContainer.ContainerPanel.Controls.Add(this.dSpecLoadFrame);
            this.dSpecLoadContainer.ContainerPanel.Font = null;
            this.dSpecLoadContainer.Font = null;
            this.dSpecLoadContainer.FullHeight = 72;
            this.dSpecLoadContainer.FullSize = new System.Drawing.Size(540, 72);
            this.dSpecLoadContainer.FullWidth = 540;
            this.dSpecLoadContainer.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dSpecLoadContainer.HeaderClickElasticity = false;
            this.dSpecLoadContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dSpecLoadContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dSpecLoadContainer.HeaderHoverEnabled = false;
            this.dSpecLoadContainer.HeaderImage = null;
            this.dSpecLoadContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dSpecLoadContainer.Name = "dSpecLoadContainer";
            // 
            // dSpecLoadFrame
            // 
            this.dSpecLoadFrame.AccessibleDescription = null;
            this.dSpecLoadFrame.AccessibleName = null;
            resources.ApplyResources(this.dSpecLoadFrame, "dSpecLoadFrame");
            this.dSpecLoadFrame.BackgroundImage = null;
            this.dSpecLoadFrame.Controls.Add(this.dSpecLoad_Inatia);
            this.dSpecLoadFrame.Font = null;
            this.dSpecLoadFrame.FrameColor = System.Drawing.Color.DodgerBlue;
            this.dSpecLoadFrame.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dSpecLoadFrame.FrameWidth = 2;
            this.dSpecLoadFrame.Name = "dSpecLoadFrame";
            this.dSpecLoadFrame.TitleText = null;
            // 
            // dSpecLoad_Inatia
            // 
            this.dSpecLoad_Inatia.AccessibleDescription = null;
            this.dSpecLoad_Inatia.AccessibleName = null;
            resources.ApplyResources(this.dSpecLoad_Inatia, "dSpecLoad_Inatia");
            this.dSpecLoad_Inatia.BackgroundImage = null;
            this.dSpecLoad_Inatia.Font = null;
            this.dSpecLoad_Inatia.Name = "dSpecLoad_Inatia";
            this.dSpecLoad_Inatia.RangeVisible = false;
            this.dSpecLoad_Inatia.ReadOnly = true;
            this.dSpecLoad_Inatia.ValueEnabled = true;
            // 
            // dMachineConditionContainer
            // 
            this.dMachineConditionContainer.AccessibleDescription = null;
            this.dMachineConditionContainer.AccessibleName = null;
            resources.ApplyResources(this.dMachineConditionContainer, "dMachineConditionContainer");
            this.dMachineConditionContainer.BackgroundImage = null;
            // 
            // dMachineConditionContainer.ContainerPanel
            // 
            this.dMachineConditionContainer.ContainerPanel.AccessibleDescription = null;
            this.dMachineConditionContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dMachineConditionContainer.ContainerPanel, "dMachineConditionContainer.ContainerPanel");
            this.dMachineConditionContainer.ContainerPanel.BackgroundImage = null;
            this.dMachineConditionContainer.ContainerPanel.Controls.Add(this.dMachineConditionFrame);
            this.dMachineConditionContainer.ContainerPanel.Font = null;
            this.dMachineConditionContainer.Font = null;
            this.dMachineConditionContainer.FullHeight = 155;
            this.dMachineConditionContainer.FullSize = new System.Drawing.Size(540, 155);
            this.dMachineConditionContainer.FullWidth = 540;
            this.dMachineConditionContainer.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dMachineConditionContainer.HeaderBackGradientCoeff = 0.7;
            this.dMachineConditionContainer.HeaderClickElasticity = false;
            this.dMachineConditionContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dMachineConditionContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dMachineConditionContainer.HeaderHoverEnabled = false;
            this.dMachineConditionContainer.HeaderImage = null;
            this.dMachineConditionContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dMachineConditionContainer.Name = "dMachineConditionContainer";
            // 
            // dMachineConditionFrame
            // 
            this.dMachineConditionFrame.AccessibleDescription = null;
            this.dMachineConditionFrame.AccessibleName = null;
            resources.ApplyResources(this.dMachineConditionFrame, "dMachineConditionFrame");
            this.dMachineConditionFrame.BackgroundImage = null;
            this.dMachineConditionFrame.Controls.Add(this.dMacCond_InPositionWidth);
            this.dMachineConditionFrame.Controls.Add(this.dMacCond_RigidityValue);
            this.dMachineConditionFrame.Controls.Add(this.dMacCond_RigidityCaption);
            this.dMachineConditionFrame.Controls.Add(this.dMacCond_OffsetLoadValue);
            this.dMachineConditionFrame.Controls.Add(this.dMacCond_OffsetLoadCaption);
            this.dMachineConditionFrame.Controls.Add(this.dMacCond_ControlValue);
            this.dMachineConditionFrame.Controls.Add(this.dMacCond_ControlCaption);
            this.dMachineConditionFrame.Font = null;
            this.dMachineConditionFrame.FrameColor = System.Drawing.Color.DodgerBlue;
            this.dMachineConditionFrame.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dMachineConditionFrame.FrameWidth = 2;
            this.dMachineConditionFrame.Name = "dMachineConditionFrame";
            this.dMachineConditionFrame.TitleText = null;
            // 
            // dMacCond_InPositionWidth
            // 
            this.dMacCond_InPositionWidth.AccessibleDescription = null;
            this.dMacCond_InPositionWidth.AccessibleName = null;
            resources.ApplyResources(this.dMacCond_InPositionWidth, "dMacCond_InPositionWidth");
            this.dMacCond_InPositionWidth.BackgroundImage = null;
            this.dMacCond_InPositionWidth.Font = null;
            this.dMacCond_InPositionWidth.Name = "dMacCond_InPositionWidth";
            this.dMacCond_InPositionWidth.RangeVisible = false;
            this.dMacCond_InPositionWidth.ReadOnly = true;
            this.dMacCond_InPositionWidth.ValueEnabled = true;
            // 
            // dMacCond_RigidityValue
            // 
            this.dMacCond_RigidityValue.AccessibleDescription = null;
            this.dMacCond_RigidityValue.AccessibleName = null;
            resources.ApplyResources(this.dMacCond_RigidityValue, "dMacCond_RigidityValue");
            this.dMacCond_RigidityValue.AutoEllipsis = true;
            this.dMacCond_RigidityValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dMacCond_RigidityValue.Font = null;
            this.dMacCond_RigidityValue.Name = "dMacCond_RigidityValue";
            // 
            // dMacCond_RigidityCaption
            // 
            this.dMacCond_RigidityCaption.AccessibleDescription = null;
            this.dMacCond_RigidityCaption.AccessibleName = null;
            resources.ApplyResources(this.dMacCond_RigidityCaption, "dMacCond_RigidityCaption");
            this.dMacCond_RigidityCaption.AutoEllipsis = true;
            this.dMacCond_RigidityCaption.Font = null;
            this.dMacCond_RigidityCaption.Name = "dMacCond_RigidityCaption";
            // 
            // dMacCond_OffsetLoadValue
            // 
            this.dMacCond_OffsetLoadValue.AccessibleDescription = null;
            this.dMacCond_OffsetLoadValue.AccessibleName = null;
            resources.ApplyResources(this.dMacCond_OffsetLoadValue, "dMacCond_OffsetLoadValue");
            this.dMacCond_OffsetLoadValue.AutoEllipsis = true;
            this.dMacCond_OffsetLoadValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dMacCond_OffsetLoadValue.Font = null;
            this.dMacCond_OffsetLoadValue.Name = "dMacCond_OffsetLoadValue";
            // 
            // dMacCond_OffsetLoadCaption
            // 
            this.dMacCond_OffsetLoadCaption.AccessibleDescription = null;
            this.dMacCond_OffsetLoadCaption.AccessibleName = null;
            resources.ApplyResources(this.dMacCond_OffsetLoadCaption, "dMacCond_OffsetLoadCaption");
            this.dMacCond_OffsetLoadCaption.AutoEllipsis = true;
            this.dMacCond_OffsetLoadCaption.Font = null;
            this.dMacCond_OffsetLoadCaption.Name = "dMacCond_OffsetLoadCaption";
            // 
            // dMacCond_ControlValue
            // 
            this.dMacCond_ControlValue.AccessibleDescription = null;
            this.dMacCond_ControlValue.AccessibleName = null;
            resources.ApplyResources(this.dMacCond_ControlValue, "dMacCond_ControlValue");
            this.dMacCond_ControlValue.AutoEllipsis = true;
            this.dMacCond_ControlValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dMacCond_ControlValue.Font = null;
            this.dMacCond_ControlValue.Name = "dMacCond_ControlValue";
            // 
            // dMacCond_ControlCaption
            // 
            this.dMacCond_ControlCaption.AccessibleDescription = null;
            this.dMacCond_ControlCaption.AccessibleName = null;
            resources.ApplyResources(this.dMacCond_ControlCaption, "dMacCond_ControlCaption");
            this.dMacCond_ControlCaption.AutoEllipsis = true;
            this.dMacCond_ControlCaption.Font = null;
            this.dMacCond_ControlCaption.Name = "dMacCond_ControlCaption";
            // 
            // TuningInfoViewPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dSpecVibrateContainer);
            this.Controls.Add(this.dSpecMachineResonanceContainer);
            this.Controls.Add(this.dSpecLoadContainer);
            this.Controls.Add(this.dMachineConditionContainer);
            this.Font = null;
            this.Name = "TuningInfoViewPanel";
            this.dSpecVibrateContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dSpecVibrateContainer)).EndInit();
            this.dSpecVibrateContainer.ResumeLayout(false);
            this.dSpecVibrateFrame.ResumeLayout(false);
            this.dSpecVibrate_DumpingGroup.ResumeLayout(false);
            this.dSpecMachineResonanceContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dSpecMachineResonanceContainer)).EndInit();
            this.dSpecMachineResonanceContainer.ResumeLayout(false);
            this.dSpecMachineResonanceFrame.ResumeLayout(false);
            this.dSpecMachineResonanceFrame.PerformLayout();
            this.dSpecLoadContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dSpecLoadContainer)).EndInit();
            this.dSpecLoadContainer.ResumeLayout(false);
            this.dSpecLoadFrame.ResumeLayout(false);
            this.dMachineConditionContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dMachineConditionContainer)).EndInit();
            this.dMachineConditionContainer.ResumeLayout(false);
            this.dMachineConditionFrame.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CalvaVik.SetupSystem.SS00020.CompactableContainer dSpecVibrateContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dSpecVibrateFrame;
        private System.Windows.Forms.GroupBox dSpecVibrate_DumpingGroup;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dSpecVibrate_Resonance;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dSpecVibrate_Antiresonance;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dSpecMachineResonanceContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dSpecMachineResonanceFrame;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dSpecLoadContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dSpecLoadFrame;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dSpecLoad_Inatia;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dMachineConditionContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dMachineConditionFrame;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dMacCond_InPositionWidth;
        private System.Windows.Forms.Label dMacCond_RigidityValue;
        private System.Windows.Forms.Label dMacCond_OffsetLoadValue;
        private System.Windows.Forms.Label dMacCond_RigidityCaption;
        private System.Windows.Forms.Label dMacCond_OffsetLoadCaption;
        private System.Windows.Forms.Label dMacCond_ControlValue;
        private System.Windows.Forms.Label dMacCond_ControlCaption;
        private System.Windows.Forms.Panel dSpecMachineResonancePanel;
    }
}
