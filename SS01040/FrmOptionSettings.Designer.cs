namespace CalvaVik.SetupSystem.SS01040
{
    partial class FrmOptionSettings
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOptionSettings));
            this.dDisplayGroup = new System.Windows.Forms.GroupBox();
            this.dDisplayGroupHelp = new System.Windows.Forms.PictureBox();
            this.dDisplayUiLangAttention = new System.Windows.Forms.Label();
            this.dDisplayUiLangSelect = new System.Windows.Forms.ComboBox();
            this.dDisplayUiLangCaption = new System.Windows.Forms.Label();
            this.dOperationLevelGroup = new System.Windows.Forms.GroupBox();
            this.dOperationLevelGroupHelp = new System.Windows.Forms.PictureBox();
            this.dOpLevelValueSelect = new System.Windows.Forms.ComboBox();
            this.dOpLevelValueCaption = new System.Windows.Forms.Label();
            this.dOpLevelAuthoritySelect = new System.Windows.Forms.ComboBox();
            this.dOpLevelAuthorityCaption = new System.Windows.Forms.Label();
            this.dStartupProcessGroup = new System.Windows.Forms.GroupBox();
            this.dStartupProcessGroupHelp = new System.Windows.Forms.PictureBox();
            this.dStartupOptCommSetting = new System.Windows.Forms.CheckBox();
            this.dStartupOptUsbAutoAssign = new System.Windows.Forms.CheckBox();
            this.dStartupOptPrevProject = new System.Windows.Forms.CheckBox();
            this.dAutoConnectStartupOption = new System.Windows.Forms.CheckBox();
            this.dOkButton = new System.Windows.Forms.Button();
            this.dCancelButton = new System.Windows.Forms.Button();
            this.dAutoSearchComGroup = new System.Windows.Forms.GroupBox();
            this.dAutoSearchComGroupHelp = new System.Windows.Forms.PictureBox();
            this.dAutoSearchItemDown = new System.Windows.Forms.Button();
            this.dAutoSearchItemUp = new System.Windows.Forms.Button();
            this.dAutoSearchBaudrates = new System.Windows.Forms.CheckedListBox();
            this.dAutoSearchBauratesExplain = new System.Windows.Forms.Label();
            this.dAutoConnectionGroup = new System.Windows.Forms.GroupBox();
            this.dAutoConnectionGroupHelp = new System.Windows.Forms.PictureBox();
            this.dAutoConnectProjectOpenOption = new System.Windows.Forms.CheckBox();
            this.dHelpTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.dBehaviorGroupHelp = new System.Windows.Forms.PictureBox();
            this.dDatabaseGroupHelp = new System.Windows.Forms.PictureBox();
            this.dAutoSearchNetworkGroupHelp = new System.Windows.Forms.PictureBox();
            this.dBehaviorGroup = new System.Windows.Forms.GroupBox();
            this.dBehaviorToolbarClickDirect = new System.Windows.Forms.CheckBox();
            this.dDatabaseGroup = new System.Windows.Forms.GroupBox();
            this.dUserDatabaseFileAttention = new System.Windows.Forms.Label();
            this.dUserDatabaseFilePath = new CalvaVik.SetupSystem.SS00020.PathLabel();
            this.dUserDatabaseFileClear = new System.Windows.Forms.Button();
            this.dUserDatabaseFileRefer = new System.Windows.Forms.Button();
            this.dUserDatabaseFileCaption = new System.Windows.Forms.Label();
            this.dAutoSearchNetworkGroup = new System.Windows.Forms.GroupBox();
            this.dAutoSerchEndPort = new System.Windows.Forms.NumericUpDown();
            this.dAutoSerchSeparateLabel2 = new System.Windows.Forms.Label();
            this.dAutoSerchStartPort = new System.Windows.Forms.NumericUpDown();
            this.dAutoSerchEndIPAddress = new System.Windows.Forms.TextBox();
            this.dAutoSerchSeparateLabel1 = new System.Windows.Forms.Label();
            this.dAutoSerchStartIPAddress = new System.Windows.Forms.TextBox();
            this.dAutoSearchNetworkTargetPortTitle = new System.Windows.Forms.Label();
            this.dAutoSearchNetworkTargetIPAddressTitle = new System.Windows.Forms.Label();
            this.dAutoSearchNetworkTargetLabel = new System.Windows.Forms.Label();
            this.dAutoSearchNetworkUseIPAddressSelect = new System.Windows.Forms.ComboBox();
            this.dAutoSearchNetworkUseIPAddressLabel = new System.Windows.Forms.Label();
            this.dAutoSearchNetworkExplain = new System.Windows.Forms.Label();
            this.dDisplayGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDisplayGroupHelp)).BeginInit();
            this.dOperationLevelGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dOperationLevelGroupHelp)).BeginInit();
            this.dStartupProcessGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dStartupProcessGroupHelp)).BeginInit();
            this.dAutoSearchComGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoSearchComGroupHelp)).BeginInit();
            this.dAutoConnectionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoConnectionGroupHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBehaviorGroupHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDatabaseGroupHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoSearchNetworkGroupHelp)).BeginInit();
            this.dBehaviorGroup.SuspendLayout();
            this.dDatabaseGroup.SuspendLayout();
            this.dAutoSearchNetworkGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoSerchEndPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoSerchStartPort)).BeginInit();
            this.SuspendLayout();
            // 
            // dDisplayGroup
            // 
            this.dDisplayGroup.AccessibleDescription = null;
            this.dDisplayGroup.AccessibleName = null;
            resources.ApplyResources(this.dDisplayGroup, "dDisplayGroup");
            this.dDisplayGroup.BackgroundImage = null;
            this.dDisplayGroup.Controls.Add(this.dDisplayGroupHelp);
            this.dDisplayGroup.Controls.Add(this.dDisplayUiLangAttention);
            this.dDisplayGroup.Controls.Add(this.dDisplayUiLangSelect);
            this.dDisplayGroup.Controls.Add(this.dDisplayUiLangCaption);
            this.dDisplayGroup.Font = null;
            this.dDisplayGroup.Name = "dDisplayGroup";
            this.dDisplayGroup.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dDisplayGroup, resources.GetString("dDisplayGroup.ToolTip"));
            // 
            // dDisplayGroupHelp
            // 
            this.dDisplayGroupHelp.AccessibleDescription = null;
            this.dDisplayGroupHelp.AccessibleName = null;
            resources.ApplyResources(this.dDisplayGroupHelp, "dDisplayGroupHelp");
            this.dDisplayGroupHelp.BackgroundImage = null;
            this.dDisplayGroupHelp.Font = null;
            this.dDisplayGroupHelp.Image = global::CalvaVik.SetupSystem.SS01040.Properties.Resources.HelpIcon;
            this.dDisplayGroupHelp.ImageLocation = null;
            this.dDisplayGroupHelp.Name = "dDisplayGroupHelp";
            this.dDisplayGroupHelp.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dDisplayGroupHelp, resources.GetString("dDisplayGroupHelp.ToolTip"));
            // 
            // dDisplayUiLangAttention
            // 
            this.dDisplayUiLangAttention.AccessibleDescription = null;
            this.dDisplayUiLangAttention.AccessibleName = null;
            resources.ApplyResources(this.dDisplayUiLangAttention, "dDisplayUiLangAttention");
            this.dDisplayUiLangAttention.Font = null;
            this.dDisplayUiLangAttention.ForeColor = System.Drawing.Color.Blue;
            this.dDisplayUiLangAttention.Name = "dDisplayUiLangAttention";
            this.dHelpTooltip.SetToolTip(this.dDisplayUiLangAttention, resources.GetString("dDisplayUiLangAttention.ToolTip"));
            // 
            // dDisplayUiLangSelect
            // 
            this.dDisplayUiLangSelect.AccessibleDescription = null;
            this.dDisplayUiLangSelect.AccessibleName = null;
            resources.ApplyResources(this.dDisplayUiLangSelect, "dDisplayUiLangSelect");
            this.dDisplayUiLangSelect.BackgroundImage = null;
            this.dDisplayUiLangSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dDisplayUiLangSelect.Font = null;
            this.dDisplayUiLangSelect.FormattingEnabled = true;
            this.dDisplayUiLangSelect.Name = "dDisplayUiLangSelect";
            this.dHelpTooltip.SetToolTip(this.dDisplayUiLangSelect, resources.GetString("dDisplayUiLangSelect.ToolTip"));
            // 
            // dDisplayUiLangCaption
            // 
            this.dDisplayUiLangCaption.AccessibleDescription = null;
            this.dDisplayUiLangCaption.AccessibleName = null;
            resources.ApplyResources(this.dDisplayUiLangCaption, "dDisplayUiLangCaption");
            this.dDisplayUiLangCaption.Font = null;
            this.dDisplayUiLangCaption.Name = "dDisplayUiLangCaption";
            this.dHelpTooltip.SetToolTip(this.dDisplayUiLangCaption, resources.GetString("dDisplayUiLangCaption.ToolTip"));
            // 
            // dOperationLevelGroup
            // 
            this.dOperationLevelGroup.AccessibleDescription = null;
            this.dOperationLevelGroup.AccessibleName = null;
            resources.ApplyResources(this.dOperationLevelGroup, "dOperationLevelGroup");
            this.dOperationLevelGroup.BackgroundImage = null;
            this.dOperationLevelGroup.Controls.Add(this.dOperationLevelGroupHelp);
            this.dOperationLevelGroup.Controls.Add(this.dOpLevelValueSelect);
            this.dOperationLevelGroup.Controls.Add(this.dOpLevelValueCaption);
            this.dOperationLevelGroup.Controls.Add(this.dOpLevelAuthoritySelect);
            this.dOperationLevelGroup.Controls.Add(this.dOpLevelAuthorityCaption);
            this.dOperationLevelGroup.Font = null;
            this.dOperationLevelGroup.Name = "dOperationLevelGroup";
            this.dOperationLevelGroup.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dOperationLevelGroup, resources.GetString("dOperationLevelGroup.ToolTip"));
            // 
            // dOperationLevelGroupHelp
            // 
            this.dOperationLevelGroupHelp.AccessibleDescription = null;
            this.dOperationLevelGroupHelp.AccessibleName = null;
            resources.ApplyResources(this.dOperationLevelGroupHelp, "dOperationLevelGroupHelp");
            this.dOperationLevelGroupHelp.BackgroundImage = null;
            this.dOperationLevelGroupHelp.Font = null;
            this.dOperationLevelGroupHelp.Image = global::CalvaVik.SetupSystem.SS01040.Properties.Resources.HelpIcon;
            this.dOperationLevelGroupHelp.ImageLocation = null;
            this.dOperationLevelGroupHelp.Name = "dOperationLevelGroupHelp";
            this.dOperationLevelGroupHelp.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dOperationLevelGroupHelp, resources.GetString("dOperationLevelGroupHelp.ToolTip"));
            // 
            // dOpLevelValueSelect
            // 
            this.dOpLevelValueSelect.AccessibleDescription = null;
            this.dOpLevelValueSelect.AccessibleName = null;
            resources.ApplyResources(this.dOpLevelValueSelect, "dOpLevelValueSelect");
            this.dOpLevelValueSelect.BackgroundImage = null;
            this.dOpLevelValueSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dOpLevelValueSelect.Font = null;
            this.dOpLevelValueSelect.FormattingEnabled = true;
            this.dOpLevelValueSelect.Name = "dOpLevelValueSelect";
            this.dHelpTooltip.SetToolTip(this.dOpLevelValueSelect, resources.GetString("dOpLevelValueSelect.ToolTip"));
            // 
            // dOpLevelValueCaption
            // 
            this.dOpLevelValueCaption.AccessibleDescription = null;
            this.dOpLevelValueCaption.AccessibleName = null;
            resources.ApplyResources(this.dOpLevelValueCaption, "dOpLevelValueCaption");
            this.dOpLevelValueCaption.Font = null;
            this.dOpLevelValueCaption.Name = "dOpLevelValueCaption";
            this.dHelpTooltip.SetToolTip(this.dOpLevelValueCaption, resources.GetString("dOpLevelValueCaption.ToolTip"));
            // 
            // dOpLevelAuthoritySelect
            // 
            this.dOpLevelAuthoritySelect.AccessibleDescription = null;
            this.dOpLevelAuthoritySelect.AccessibleName = null;
            resources.ApplyResources(this.dOpLevelAuthoritySelect, "dOpLevelAuthoritySelect");
            this.dOpLevelAuthoritySelect.BackgroundImage = null;
            this.dOpLevelAuthoritySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dOpLevelAuthoritySelect.Font = null;
            this.dOpLevelAuthoritySelect.FormattingEnabled = true;
            this.dOpLevelAuthoritySelect.Name = "dOpLevelAuthoritySelect";
            this.dHelpTooltip.SetToolTip(this.dOpLevelAuthoritySelect, resources.GetString("dOpLevelAuthoritySelect.ToolTip"));
            // 
            // dOpLevelAuthorityCaption
            // 
            this.dOpLevelAuthorityCaption.AccessibleDescription = null;
            this.dOpLevelAuthorityCaption.AccessibleName = null;
            resources.ApplyResources(this.dOpLevelAuthorityCaption, "dOpLevelAuthorityCaption");
            this.dOpLevelAuthorityCaption.Font = null;
            this.dOpLevelAuthorityCaption.Name = "dOpLevelAuthorityCaption";
            this.dHelpTooltip.SetToolTip(this.dOpLevelAuthorityCaption, resources.GetString("dOpLevelAuthorityCaption.ToolTip"));
            // 
            // dStartupProcessGroup
            // 
            this.dStartupProcessGroup.AccessibleDescription = null;
            this.dStartupProcessGroup.AccessibleName = null;
            resources.ApplyResources(this.dStartupProcessGroup, "dStartupProcessGroup");
            this.dStartupProcessGroup.BackgroundImage = null;
            this.dStartupProcessGroup.Controls.Add(this.dStartupProcessGroupHelp);
            this.dStartupProcessGroup.Controls.Add(this.dStartupOptCommSetting);
            this.dStartupProcessGroup.Controls.Add(this.dStartupOptUsbAutoAssign);
            this.dStartupProcessGroup.Controls.Add(this.dStartupOptPrevProject);
            this.dStartupProcessGroup.Font = null;
            this.dStartupProcessGroup.Name = "dStartupProcessGroup";
            this.dStartupProcessGroup.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dStartupProcessGroup, resources.GetString("dStartupProcessGroup.ToolTip"));
            // 
            // dStartupProcessGroupHelp
            // 
            this.dStartupProcessGroupHelp.AccessibleDescription = null;
            this.dStartupProcessGroupHelp.AccessibleName = null;
            resources.ApplyResources(this.dStartupProcessGroupHelp, "dStartupProcessGroupHelp");
            this.dStartupProcessGroupHelp.BackgroundImage = null;
            this.dStartupProcessGroupHelp.Font = null;
            this.dStartupProcessGroupHelp.Image = global::CalvaVik.SetupSystem.SS01040.Properties.Resources.HelpIcon;
            this.dStartupProcessGroupHelp.ImageLocation = null;
            this.dStartupProcessGroupHelp.Name = "dStartupProcessGroupHelp";
            this.dStartupProcessGroupHelp.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dStartupProcessGroupHelp, resources.GetString("dStartupProcessGroupHelp.ToolTip"));
            // 
            // dStartupOptCommSetting
            // 
            this.dStartupOptCommSetting.AccessibleDescription = null;
            this.dStartupOptCommSetting.AccessibleName = null;
            resources.ApplyResources(this.dStartupOptCommSetting, "dStartupOptCommSetting");
            this.dStartupOptCommSetting.BackgroundImage = null;
            this.dStartupOptCommSetting.Font = null;
            this.dStartupOptCommSetting.Name = "dStartupOptCommSetting";
            this.dHelpTooltip.SetToolTip(this.dStartupOptCommSetting, resources.GetString("dStartupOptCommSetting.ToolTip"));
            this.dStartupOptCommSetting.UseVisualStyleBackColor = true;
            // 
            // dStartupOptUsbAutoAssign
            // 
            this.dStartupOptUsbAutoAssign.AccessibleDescription = null;
            this.dStartupOptUsbAutoAssign.AccessibleName = null;
            resources.ApplyResources(this.dStartupOptUsbAutoAssign, "dStartupOptUsbAutoAssign");
            this.dStartupOptUsbAutoAssign.BackgroundImage = null;
            this.dStartupOptUsbAutoAssign.Font = null;
            this.dStartupOptUsbAutoAssign.Name = "dStartupOptUsbAutoAssign";
            this.dHelpTooltip.SetToolTip(this.dStartupOptUsbAutoAssign, resources.GetString("dStartupOptUsbAutoAssign.ToolTip"));
            this.dStartupOptUsbAutoAssign.UseVisualStyleBackColor = true;
            // 
            // dStartupOptPrevProject
            // 
            this.dStartupOptPrevProject.AccessibleDescription = null;
            this.dStartupOptPrevProject.AccessibleName = null;
            resources.ApplyResources(this.dStartupOptPrevProject, "dStartupOptPrevProject");
            this.dStartupOptPrevProject.BackgroundImage = null;
            this.dStartupOptPrevProject.Font = null;
            this.dStartupOptPrevProject.Name = "dStartupOptPrevProject";
            this.dHelpTooltip.SetToolTip(this.dStartupOptPrevProject, resources.GetString("dStartupOptPrevProject.ToolTip"));
            this.dStartupOptPrevProject.UseVisualStyleBackColor = true;
            // 
            // dAutoConnectStartupOption
            // 
            this.dAutoConnectStartupOption.AccessibleDescription = null;
            this.dAutoConnectStartupOption.AccessibleName = null;
            resources.ApplyResources(this.dAutoConnectStartupOption, "dAutoConnectStartupOption");
            this.dAutoConnectStartupOption.BackgroundImage = null;
            this.dAutoConnectStartupOption.Font = null;
            this.dAutoConnectStartupOption.Name = "dAutoConnectStartupOption";
            this.dHelpTooltip.SetToolTip(this.dAutoConnectStartupOption, resources.GetString("dAutoConnectStartupOption.ToolTip"));
            this.dAutoConnectStartupOption.UseVisualStyleBackColor = true;
            // 
            // dOkButton
            // 
            this.dOkButton.AccessibleDescription = null;
            this.dOkButton.AccessibleName = null;
            resources.ApplyResources(this.dOkButton, "dOkButton");
            this.dOkButton.BackgroundImage = null;
            this.dOkButton.Font = null;
            this.dOkButton.Name = "dOkButton";
            this.dHelpTooltip.SetToolTip(this.dOkButton, resources.GetString("dOkButton.ToolTip"));
            // 
            // dCancelButton
            // 
            this.dCancelButton.AccessibleDescription = null;
            this.dCancelButton.AccessibleName = null;
            resources.ApplyResources(this.dCancelButton, "dCancelButton");
            this.dCancelButton.BackgroundImage = null;
            this.dCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dCancelButton.Font = null;
            this.dCancelButton.Name = "dCancelButton";
            this.dHelpTooltip.SetToolTip(this.dCancelButton, resources.GetString("dCancelButton.ToolTip"));
            this.dCancelButton.UseVisualStyleBackColor = true;
            // 
            // dAutoSearchComGroup
            // 
            this.dAutoSearchComGroup.AccessibleDescription = null;
            this.dAutoSearchComGroup.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchComGroup, "dAutoSearchComGroup");
            this.dAutoSearchComGroup.BackgroundImage = null;
            this.dAutoSearchComGroup.Controls.Add(this.dAutoSearchComGroupHelp);
            this.dAutoSearchComGroup.Controls.Add(this.dAutoSearchItemDown);
            this.dAutoSearchComGroup.Controls.Add(this.dAutoSearchItemUp);
            this.dAutoSearchComGroup.Controls.Add(this.dAutoSearchBaudrates);
            this.dAutoSearchComGroup.Controls.Add(this.dAutoSearchBauratesExplain);
            this.dAutoSearchComGroup.Font = null;
            this.dAutoSearchComGroup.Name = "dAutoSearchComGroup";
            this.dAutoSearchComGroup.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dAutoSearchComGroup, resources.GetString("dAutoSearchComGroup.ToolTip"));
            // 
            // dAutoSearchComGroupHelp
            // 
            this.dAutoSearchComGroupHelp.AccessibleDescription = null;
            this.dAutoSearchComGroupHelp.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchComGroupHelp, "dAutoSearchComGroupHelp");
            this.dAutoSearchComGroupHelp.BackgroundImage = null;
            this.dAutoSearchComGroupHelp.Font = null;
            this.dAutoSearchComGroupHelp.Image = global::CalvaVik.SetupSystem.SS01040.Properties.Resources.HelpIcon;
            this.dAutoSearchComGroupHelp.ImageLocation = null;
            this.dAutoSearchComGroupHelp.Name = "dAutoSearchComGroupHelp";
            this.dAutoSearchComGroupHelp.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dAutoSearchComGroupHelp, resources.GetString("dAutoSearchComGroupHelp.ToolTip"));
            // 
            // dAutoSearchItemDown
            // 
            this.dAutoSearchItemDown.AccessibleDescription = null;
            this.dAutoSearchItemDown.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchItemDown, "dAutoSearchItemDown");
            this.dAutoSearchItemDown.BackgroundImage = null;
            this.dAutoSearchItemDown.Name = "dAutoSearchItemDown";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchItemDown, resources.GetString("dAutoSearchItemDown.ToolTip"));
            this.dAutoSearchItemDown.UseVisualStyleBackColor = true;
            // 
            // dAutoSearchItemUp
            // 
            this.dAutoSearchItemUp.AccessibleDescription = null;
            this.dAutoSearchItemUp.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchItemUp, "dAutoSearchItemUp");
            this.dAutoSearchItemUp.BackgroundImage = null;
            this.dAutoSearchItemUp.Name = "dAutoSearchItemUp";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchItemUp, resources.GetString("dAutoSearchItemUp.ToolTip"));
            this.dAutoSearchItemUp.UseVisualStyleBackColor = true;
            // 
            // dAutoSearchBaudrates
            // 
            this.dAutoSearchBaudrates.AccessibleDescription = null;
            this.dAutoSearchBaudrates.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchBaudrates, "dAutoSearchBaudrates");
            this.dAutoSearchBaudrates.BackgroundImage = null;
            this.dAutoSearchBaudrates.Font = null;
            this.dAutoSearchBaudrates.FormattingEnabled = true;
            this.dAutoSearchBaudrates.Items.AddRange(new object[] {
            resources.GetString("dAutoSearchBaudrates.Items"),
            resources.GetString("dAutoSearchBaudrates.Items1"),
            resources.GetString("dAutoSearchBaudrates.Items2"),
            resources.GetString("dAutoSearchBaudrates.Items3"),
            resources.GetString("dAutoSearchBaudrates.Items4"),
            resources.GetString("dAutoSearchBaudrates.Items5"),
            resources.GetString("dAutoSearchBaudrates.Items6")});
            this.dAutoSearchBaudrates.Name = "dAutoSearchBaudrates";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchBaudrates, resources.GetString("dAutoSearchBaudrates.ToolTip"));
            // 
            // dAutoSearchBauratesExplain
            // 
            this.dAutoSearchBauratesExplain.AccessibleDescription = null;
            this.dAutoSearchBauratesExplain.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchBauratesExplain, "dAutoSearchBauratesExplain");
            this.dAutoSearchBauratesExplain.Font = null;
            this.dAutoSearchBauratesExplain.Name = "dAutoSearchBauratesExplain";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchBauratesExplain, resources.GetString("dAutoSearchBauratesExplain.ToolTip"));
            // 
            // dAutoConnectionGroup
            // 
            this.dAutoConnectionGroup.AccessibleDescription = null;
            this.dAutoConnectionGroup.AccessibleName = null;
            resources.ApplyResources(this.dAutoConnectionGroup, "dAutoConnectionGroup");
            this.dAutoConnectionGroup.BackgroundImage = null;
            this.dAutoConnectionGroup.Controls.Add(this.dAutoConnectionGroupHelp);
            this.dAutoConnectionGroup.Controls.Add(this.dAutoConnectProjectOpenOption);
            this.dAutoConnectionGroup.Controls.Add(this.dAutoConnectStartupOption);
            this.dAutoConnectionGroup.Font = null;
            this.dAutoConnectionGroup.Name = "dAutoConnectionGroup";
            this.dAutoConnectionGroup.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dAutoConnectionGroup, resources.GetString("dAutoConnectionGroup.ToolTip"));
            // 
            // dAutoConnectionGroupHelp
            // 
            this.dAutoConnectionGroupHelp.AccessibleDescription = null;
            this.dAutoConnectionGroupHelp.AccessibleName = null;
            resources.ApplyResources(this.dAutoConnectionGroupHelp, "dAutoConnectionGroupHelp");
            this.dAutoConnectionGroupHelp.BackgroundImage = null;
            this.dAutoConnectionGroupHelp.Font = null;
            this.dAutoConnectionGroupHelp.Image = global::CalvaVik.SetupSystem.SS01040.Properties.Resources.HelpIcon;
            this.dAutoConnectionGroupHelp.ImageLocation = null;
            this.dAutoConnectionGroupHelp.Name = "dAutoConnectionGroupHelp";
            this.dAutoConnectionGroupHelp.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dAutoConnectionGroupHelp, resources.GetString("dAutoConnectionGroupHelp.ToolTip"));
            // 
            // dAutoConnectProjectOpenOption
            // 
            this.dAutoConnectProjectOpenOption.AccessibleDescription = null;
            this.dAutoConnectProjectOpenOption.AccessibleName = null;
            resources.ApplyResources(this.dAutoConnectProjectOpenOption, "dAutoConnectProjectOpenOption");
            this.dAutoConnectProjectOpenOption.BackgroundImage = null;
            this.dAutoConnectProjectOpenOption.Font = null;
            this.dAutoConnectProjectOpenOption.Name = "dAutoConnectProjectOpenOption";
            this.dHelpTooltip.SetToolTip(this.dAutoConnectProjectOpenOption, resources.GetString("dAutoConnectProjectOpenOption.ToolTip"));
            this.dAutoConnectProjectOpenOption.UseVisualStyleBackColor = true;
            // 
            // dHelpTooltip
            // 
            this.dHelpTooltip.AutomaticDelay = 2000;
            this.dHelpTooltip.AutoPopDelay = 20000;
            this.dHelpTooltip.InitialDelay = 500;
            this.dHelpTooltip.ReshowDelay = 100;
            // 
            // dBehaviorGroupHelp
            // 
            this.dBehaviorGroupHelp.AccessibleDescription = null;
            this.dBehaviorGroupHelp.AccessibleName = null;
            resources.ApplyResources(this.dBehaviorGroupHelp, "dBehaviorGroupHelp");
            this.dBehaviorGroupHelp.BackgroundImage = null;
            this.dBehaviorGroupHelp.Font = null;
            this.dBehaviorGroupHelp.Image = global::CalvaVik.SetupSystem.SS01040.Properties.Resources.HelpIcon;
            this.dBehaviorGroupHelp.ImageLocation = null;
            this.dBehaviorGroupHelp.Name = "dBehaviorGroupHelp";
            this.dBehaviorGroupHelp.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dBehaviorGroupHelp, resources.GetString("dBehaviorGroupHelp.ToolTip"));
            // 
            // dDatabaseGroupHelp
            // 
            this.dDatabaseGroupHelp.AccessibleDescription = null;
            this.dDatabaseGroupHelp.AccessibleName = null;
            resources.ApplyResources(this.dDatabaseGroupHelp, "dDatabaseGroupHelp");
            this.dDatabaseGroupHelp.BackgroundImage = null;
            this.dDatabaseGroupHelp.Font = null;
            this.dDatabaseGroupHelp.Image = global::CalvaVik.SetupSystem.SS01040.Properties.Resources.HelpIcon;
            this.dDatabaseGroupHelp.ImageLocation = null;
            this.dDatabaseGroupHelp.Name = "dDatabaseGroupHelp";
            this.dDatabaseGroupHelp.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dDatabaseGroupHelp, resources.GetString("dDatabaseGroupHelp.ToolTip"));
            // 
            // dAutoSearchNetworkGroupHelp
            // 
            this.dAutoSearchNetworkGroupHelp.AccessibleDescription = null;
            this.dAutoSearchNetworkGroupHelp.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchNetworkGroupHelp, "dAutoSearchNetworkGroupHelp");
            this.dAutoSearchNetworkGroupHelp.BackgroundImage = null;
            this.dAutoSearchNetworkGroupHelp.Font = null;
            this.dAutoSearchNetworkGroupHelp.Image = global::CalvaVik.SetupSystem.SS01040.Properties.Resources.HelpIcon;
            this.dAutoSearchNetworkGroupHelp.ImageLocation = null;
            this.dAutoSearchNetworkGroupHelp.Name = "dAutoSearchNetworkGroupHelp";
            this.dAutoSearchNetworkGroupHelp.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dAutoSearchNetworkGroupHelp, resources.GetString("dAutoSearchNetworkGroupHelp.ToolTip"));
            // 
            // dBehaviorGroup
            // 
            this.dBehaviorGroup.AccessibleDescription = null;
            this.dBehaviorGroup.AccessibleName = null;
            resources.ApplyResources(this.dBehaviorGroup, "dBehaviorGroup");
            this.dBehaviorGroup.BackgroundImage = null;
            this.dBehaviorGroup.Controls.Add(this.dBehaviorGroupHelp);
            this.dBehaviorGroup.Controls.Add(this.dBehaviorToolbarClickDirect);
            this.dBehaviorGroup.Font = null;
            this.dBehaviorGroup.Name = "dBehaviorGroup";
            this.dBehaviorGroup.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dBehaviorGroup, resources.GetString("dBehaviorGroup.ToolTip"));
            // 
            // dBehaviorToolbarClickDirect
            // 
            this.dBehaviorToolbarClickDirect.AccessibleDescription = null;
            this.dBehaviorToolbarClickDirect.AccessibleName = null;
            resources.ApplyResources(this.dBehaviorToolbarClickDirect, "dBehaviorToolbarClickDirect");
            this.dBehaviorToolbarClickDirect.BackgroundImage = null;
            this.dBehaviorToolbarClickDirect.Font = null;
            this.dBehaviorToolbarClickDirect.Name = "dBehaviorToolbarClickDirect";
            this.dHelpTooltip.SetToolTip(this.dBehaviorToolbarClickDirect, resources.GetString("dBehaviorToolbarClickDirect.ToolTip"));
            this.dBehaviorToolbarClickDirect.UseVisualStyleBackColor = true;
            // 
            // dDatabaseGroup
            // 
            this.dDatabaseGroup.AccessibleDescription = null;
            this.dDatabaseGroup.AccessibleName = null;
            resources.ApplyResources(this.dDatabaseGroup, "dDatabaseGroup");
            this.dDatabaseGroup.BackgroundImage = null;
            this.dDatabaseGroup.Controls.Add(this.dDatabaseGroupHelp);
            this.dDatabaseGroup.Controls.Add(this.dUserDatabaseFileAttention);
            this.dDatabaseGroup.Controls.Add(this.dUserDatabaseFilePath);
            this.dDatabaseGroup.Controls.Add(this.dUserDatabaseFileClear);
            this.dDatabaseGroup.Controls.Add(this.dUserDatabaseFileRefer);
            this.dDatabaseGroup.Controls.Add(this.dUserDatabaseFileCaption);
            this.dDatabaseGroup.Font = null;
            this.dDatabaseGroup.Name = "dDatabaseGroup";
            this.dDatabaseGroup.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dDatabaseGroup, resources.GetString("dDatabaseGroup.ToolTip"));
            // 
            // dUserDatabaseFileAttention
            // 
            this.dUserDatabaseFileAttention.AccessibleDescription = null;
            this.dUserDatabaseFileAttention.AccessibleName = null;
            resources.ApplyResources(this.dUserDatabaseFileAttention, "dUserDatabaseFileAttention");
            this.dUserDatabaseFileAttention.Font = null;
            this.dUserDatabaseFileAttention.ForeColor = System.Drawing.Color.Blue;
            this.dUserDatabaseFileAttention.Name = "dUserDatabaseFileAttention";
            this.dHelpTooltip.SetToolTip(this.dUserDatabaseFileAttention, resources.GetString("dUserDatabaseFileAttention.ToolTip"));
            // 
            // dUserDatabaseFilePath
            // 
            this.dUserDatabaseFilePath.AccessibleDescription = null;
            this.dUserDatabaseFilePath.AccessibleName = null;
            resources.ApplyResources(this.dUserDatabaseFilePath, "dUserDatabaseFilePath");
            this.dUserDatabaseFilePath.AutoEllipsis = true;
            this.dUserDatabaseFilePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dUserDatabaseFilePath.Font = null;
            this.dUserDatabaseFilePath.Name = "dUserDatabaseFilePath";
            this.dHelpTooltip.SetToolTip(this.dUserDatabaseFilePath, resources.GetString("dUserDatabaseFilePath.ToolTip"));
            // 
            // dUserDatabaseFileClear
            // 
            this.dUserDatabaseFileClear.AccessibleDescription = null;
            this.dUserDatabaseFileClear.AccessibleName = null;
            resources.ApplyResources(this.dUserDatabaseFileClear, "dUserDatabaseFileClear");
            this.dUserDatabaseFileClear.BackgroundImage = null;
            this.dUserDatabaseFileClear.Font = null;
            this.dUserDatabaseFileClear.Name = "dUserDatabaseFileClear";
            this.dHelpTooltip.SetToolTip(this.dUserDatabaseFileClear, resources.GetString("dUserDatabaseFileClear.ToolTip"));
            this.dUserDatabaseFileClear.UseVisualStyleBackColor = true;
            // 
            // dUserDatabaseFileRefer
            // 
            this.dUserDatabaseFileRefer.AccessibleDescription = null;
            this.dUserDatabaseFileRefer.AccessibleName = null;
            resources.ApplyResources(this.dUserDatabaseFileRefer, "dUserDatabaseFileRefer");
            this.dUserDatabaseFileRefer.BackgroundImage = null;
            this.dUserDatabaseFileRefer.Font = null;
            this.dUserDatabaseFileRefer.Name = "dUserDatabaseFileRefer";
            this.dHelpTooltip.SetToolTip(this.dUserDatabaseFileRefer, resources.GetString("dUserDatabaseFileRefer.ToolTip"));
            this.dUserDatabaseFileRefer.UseVisualStyleBackColor = true;
            // 
            // dUserDatabaseFileCaption
            // 
            this.dUserDatabaseFileCaption.AccessibleDescription = null;
            this.dUserDatabaseFileCaption.AccessibleName = null;
            resources.ApplyResources(this.dUserDatabaseFileCaption, "dUserDatabaseFileCaption");
            this.dUserDatabaseFileCaption.Font = null;
            this.dUserDatabaseFileCaption.Name = "dUserDatabaseFileCaption";
            this.dHelpTooltip.SetToolTip(this.dUserDatabaseFileCaption, resources.GetString("dUserDatabaseFileCaption.ToolTip"));
            // 
            // dAutoSearchNetworkGroup
            // 
            this.dAutoSearchNetworkGroup.AccessibleDescription = null;
            this.dAutoSearchNetworkGroup.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchNetworkGroup, "dAutoSearchNetworkGroup");
            this.dAutoSearchNetworkGroup.BackgroundImage = null;
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSerchEndPort);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSerchSeparateLabel2);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSerchStartPort);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSerchEndIPAddress);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSerchSeparateLabel1);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSerchStartIPAddress);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSearchNetworkTargetPortTitle);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSearchNetworkTargetIPAddressTitle);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSearchNetworkTargetLabel);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSearchNetworkUseIPAddressSelect);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSearchNetworkUseIPAddressLabel);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSearchNetworkGroupHelp);
            this.dAutoSearchNetworkGroup.Controls.Add(this.dAutoSearchNetworkExplain);
            this.dAutoSearchNetworkGroup.Font = null;
            this.dAutoSearchNetworkGroup.Name = "dAutoSearchNetworkGroup";
            this.dAutoSearchNetworkGroup.TabStop = false;
            this.dHelpTooltip.SetToolTip(this.dAutoSearchNetworkGroup, resources.GetString("dAutoSearchNetworkGroup.ToolTip"));
            // 
            // dAutoSerchEndPort
            // 
            this.dAutoSerchEndPort.AccessibleDescription = null;
            this.dAutoSerchEndPort.AccessibleName = null;
            resources.ApplyResources(this.dAutoSerchEndPort, "dAutoSerchEndPort");
            this.dAutoSerchEndPort.Font = null;
            this.dAutoSerchEndPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.dAutoSerchEndPort.Name = "dAutoSerchEndPort";
            this.dHelpTooltip.SetToolTip(this.dAutoSerchEndPort, resources.GetString("dAutoSerchEndPort.ToolTip"));
            this.dAutoSerchEndPort.Value = new decimal(new int[] {
            60015,
            0,
            0,
            0});
            // 
            // dAutoSerchSeparateLabel2
            // 
            this.dAutoSerchSeparateLabel2.AccessibleDescription = null;
            this.dAutoSerchSeparateLabel2.AccessibleName = null;
            resources.ApplyResources(this.dAutoSerchSeparateLabel2, "dAutoSerchSeparateLabel2");
            this.dAutoSerchSeparateLabel2.Font = null;
            this.dAutoSerchSeparateLabel2.Name = "dAutoSerchSeparateLabel2";
            this.dHelpTooltip.SetToolTip(this.dAutoSerchSeparateLabel2, resources.GetString("dAutoSerchSeparateLabel2.ToolTip"));
            // 
            // dAutoSerchStartPort
            // 
            this.dAutoSerchStartPort.AccessibleDescription = null;
            this.dAutoSerchStartPort.AccessibleName = null;
            resources.ApplyResources(this.dAutoSerchStartPort, "dAutoSerchStartPort");
            this.dAutoSerchStartPort.Font = null;
            this.dAutoSerchStartPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.dAutoSerchStartPort.Name = "dAutoSerchStartPort";
            this.dHelpTooltip.SetToolTip(this.dAutoSerchStartPort, resources.GetString("dAutoSerchStartPort.ToolTip"));
            this.dAutoSerchStartPort.Value = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            // 
            // dAutoSerchEndIPAddress
            // 
            this.dAutoSerchEndIPAddress.AccessibleDescription = null;
            this.dAutoSerchEndIPAddress.AccessibleName = null;
            resources.ApplyResources(this.dAutoSerchEndIPAddress, "dAutoSerchEndIPAddress");
            this.dAutoSerchEndIPAddress.BackgroundImage = null;
            this.dAutoSerchEndIPAddress.Font = null;
            this.dAutoSerchEndIPAddress.Name = "dAutoSerchEndIPAddress";
            this.dHelpTooltip.SetToolTip(this.dAutoSerchEndIPAddress, resources.GetString("dAutoSerchEndIPAddress.ToolTip"));
            // 
            // dAutoSerchSeparateLabel1
            // 
            this.dAutoSerchSeparateLabel1.AccessibleDescription = null;
            this.dAutoSerchSeparateLabel1.AccessibleName = null;
            resources.ApplyResources(this.dAutoSerchSeparateLabel1, "dAutoSerchSeparateLabel1");
            this.dAutoSerchSeparateLabel1.Font = null;
            this.dAutoSerchSeparateLabel1.Name = "dAutoSerchSeparateLabel1";
            this.dHelpTooltip.SetToolTip(this.dAutoSerchSeparateLabel1, resources.GetString("dAutoSerchSeparateLabel1.ToolTip"));
            // 
            // dAutoSerchStartIPAddress
            // 
            this.dAutoSerchStartIPAddress.AccessibleDescription = null;
            this.dAutoSerchStartIPAddress.AccessibleName = null;
            resources.ApplyResources(this.dAutoSerchStartIPAddress, "dAutoSerchStartIPAddress");
            this.dAutoSerchStartIPAddress.BackgroundImage = null;
            this.dAutoSerchStartIPAddress.Font = null;
            this.dAutoSerchStartIPAddress.Name = "dAutoSerchStartIPAddress";
            this.dHelpTooltip.SetToolTip(this.dAutoSerchStartIPAddress, resources.GetString("dAutoSerchStartIPAddress.ToolTip"));
            // 
            // dAutoSearchNetworkTargetPortTitle
            // 
            this.dAutoSearchNetworkTargetPortTitle.AccessibleDescription = null;
            this.dAutoSearchNetworkTargetPortTitle.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchNetworkTargetPortTitle, "dAutoSearchNetworkTargetPortTitle");
            this.dAutoSearchNetworkTargetPortTitle.Font = null;
            this.dAutoSearchNetworkTargetPortTitle.Name = "dAutoSearchNetworkTargetPortTitle";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchNetworkTargetPortTitle, resources.GetString("dAutoSearchNetworkTargetPortTitle.ToolTip"));
            // 
            // dAutoSearchNetworkTargetIPAddressTitle
            // 
            this.dAutoSearchNetworkTargetIPAddressTitle.AccessibleDescription = null;
            this.dAutoSearchNetworkTargetIPAddressTitle.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchNetworkTargetIPAddressTitle, "dAutoSearchNetworkTargetIPAddressTitle");
            this.dAutoSearchNetworkTargetIPAddressTitle.Font = null;
            this.dAutoSearchNetworkTargetIPAddressTitle.Name = "dAutoSearchNetworkTargetIPAddressTitle";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchNetworkTargetIPAddressTitle, resources.GetString("dAutoSearchNetworkTargetIPAddressTitle.ToolTip"));
            // 
            // dAutoSearchNetworkTargetLabel
            // 
            this.dAutoSearchNetworkTargetLabel.AccessibleDescription = null;
            this.dAutoSearchNetworkTargetLabel.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchNetworkTargetLabel, "dAutoSearchNetworkTargetLabel");
            this.dAutoSearchNetworkTargetLabel.Font = null;
            this.dAutoSearchNetworkTargetLabel.Name = "dAutoSearchNetworkTargetLabel";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchNetworkTargetLabel, resources.GetString("dAutoSearchNetworkTargetLabel.ToolTip"));
            // 
            // dAutoSearchNetworkUseIPAddressSelect
            // 
            this.dAutoSearchNetworkUseIPAddressSelect.AccessibleDescription = null;
            this.dAutoSearchNetworkUseIPAddressSelect.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchNetworkUseIPAddressSelect, "dAutoSearchNetworkUseIPAddressSelect");
            this.dAutoSearchNetworkUseIPAddressSelect.BackgroundImage = null;
            this.dAutoSearchNetworkUseIPAddressSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dAutoSearchNetworkUseIPAddressSelect.Font = null;
            this.dAutoSearchNetworkUseIPAddressSelect.FormattingEnabled = true;
            this.dAutoSearchNetworkUseIPAddressSelect.Name = "dAutoSearchNetworkUseIPAddressSelect";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchNetworkUseIPAddressSelect, resources.GetString("dAutoSearchNetworkUseIPAddressSelect.ToolTip"));
            // 
            // dAutoSearchNetworkUseIPAddressLabel
            // 
            this.dAutoSearchNetworkUseIPAddressLabel.AccessibleDescription = null;
            this.dAutoSearchNetworkUseIPAddressLabel.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchNetworkUseIPAddressLabel, "dAutoSearchNetworkUseIPAddressLabel");
            this.dAutoSearchNetworkUseIPAddressLabel.Font = null;
            this.dAutoSearchNetworkUseIPAddressLabel.Name = "dAutoSearchNetworkUseIPAddressLabel";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchNetworkUseIPAddressLabel, resources.GetString("dAutoSearchNetworkUseIPAddressLabel.ToolTip"));
            // 
            // dAutoSearchNetworkExplain
            // 
            this.dAutoSearchNetworkExplain.AccessibleDescription = null;
            this.dAutoSearchNetworkExplain.AccessibleName = null;
            resources.ApplyResources(this.dAutoSearchNetworkExplain, "dAutoSearchNetworkExplain");
            this.dAutoSearchNetworkExplain.Font = null;
            this.dAutoSearchNetworkExplain.Name = "dAutoSearchNetworkExplain";
            this.dHelpTooltip.SetToolTip(this.dAutoSearchNetworkExplain, resources.GetString("dAutoSearchNetworkExplain.ToolTip"));
            // 
            // FrmOptionSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.dCancelButton;
            this.Controls.Add(this.dCancelButton);
            this.Controls.Add(this.dOkButton);
            this.Controls.Add(this.dAutoConnectionGroup);
            this.Controls.Add(this.dAutoSearchNetworkGroup);
            this.Controls.Add(this.dAutoSearchComGroup);
            this.Controls.Add(this.dDatabaseGroup);
            this.Controls.Add(this.dStartupProcessGroup);
            this.Controls.Add(this.dBehaviorGroup);
            this.Controls.Add(this.dOperationLevelGroup);
            this.Controls.Add(this.dDisplayGroup);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptionSettings";
            this.ShowInTaskbar = false;
            this.dHelpTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.dDisplayGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dDisplayGroupHelp)).EndInit();
            this.dOperationLevelGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dOperationLevelGroupHelp)).EndInit();
            this.dStartupProcessGroup.ResumeLayout(false);
            this.dStartupProcessGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dStartupProcessGroupHelp)).EndInit();
            this.dAutoSearchComGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dAutoSearchComGroupHelp)).EndInit();
            this.dAutoConnectionGroup.ResumeLayout(false);
            this.dAutoConnectionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoConnectionGroupHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBehaviorGroupHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDatabaseGroupHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoSearchNetworkGroupHelp)).EndInit();
            this.dBehaviorGroup.ResumeLayout(false);
            this.dBehaviorGroup.PerformLayout();
            this.dDatabaseGroup.ResumeLayout(false);
            this.dAutoSearchNetworkGroup.ResumeLayout(false);
            this.dAutoSearchNetworkGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoSerchEndPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dAutoSerchStartPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox dDisplayGroup;
        private System.Windows.Forms.Label dDisplayUiLangAttention;
        private System.Windows.Forms.ComboBox dDisplayUiLangSelect;
        private System.Windows.Forms.Label dDisplayUiLangCaption;
        private System.Windows.Forms.GroupBox dOperationLevelGroup;
        private System.Windows.Forms.ComboBox dOpLevelValueSelect;
        private System.Windows.Forms.Label dOpLevelValueCaption;
        private System.Windows.Forms.ComboBox dOpLevelAuthoritySelect;
        private System.Windows.Forms.Label dOpLevelAuthorityCaption;
        private System.Windows.Forms.GroupBox dStartupProcessGroup;
        private System.Windows.Forms.Button dOkButton;
        private System.Windows.Forms.Button dCancelButton;
        private System.Windows.Forms.GroupBox dAutoSearchComGroup;
        private System.Windows.Forms.Label dAutoSearchBauratesExplain;
        private System.Windows.Forms.CheckedListBox dAutoSearchBaudrates;
        private System.Windows.Forms.Button dAutoSearchItemDown;
        private System.Windows.Forms.Button dAutoSearchItemUp;
        private System.Windows.Forms.CheckBox dAutoConnectStartupOption;
        private System.Windows.Forms.GroupBox dAutoConnectionGroup;
        private System.Windows.Forms.CheckBox dAutoConnectProjectOpenOption;
        private System.Windows.Forms.PictureBox dDisplayGroupHelp;
        private System.Windows.Forms.ToolTip dHelpTooltip;
        private System.Windows.Forms.PictureBox dOperationLevelGroupHelp;
        private System.Windows.Forms.PictureBox dStartupProcessGroupHelp;
        private System.Windows.Forms.PictureBox dAutoSearchComGroupHelp;
        private System.Windows.Forms.PictureBox dAutoConnectionGroupHelp;
        private System.Windows.Forms.CheckBox dStartupOptCommSetting;
        private System.Windows.Forms.CheckBox dStartupOptUsbAutoAssign;
        private System.Windows.Forms.CheckBox dStartupOptPrevProject;
        private System.Windows.Forms.GroupBox dBehaviorGroup;
        private System.Windows.Forms.CheckBox dBehaviorToolbarClickDirect;
        private System.Windows.Forms.PictureBox dBehaviorGroupHelp;
        private System.Windows.Forms.GroupBox dDatabaseGroup;
        private SS00020.PathLabel dUserDatabaseFilePath;
        private System.Windows.Forms.Label dUserDatabaseFileCaption;
        private System.Windows.Forms.PictureBox dDatabaseGroupHelp;
        private System.Windows.Forms.Label dUserDatabaseFileAttention;
        private System.Windows.Forms.Button dUserDatabaseFileClear;
        private System.Windows.Forms.Button dUserDatabaseFileRefer;
        private System.Windows.Forms.GroupBox dAutoSearchNetworkGroup;
        private System.Windows.Forms.PictureBox dAutoSearchNetworkGroupHelp;
        private System.Windows.Forms.Label dAutoSearchNetworkExplain;
        private System.Windows.Forms.Label dAutoSearchNetworkUseIPAddressLabel;
        private System.Windows.Forms.ComboBox dAutoSearchNetworkUseIPAddressSelect;
        private System.Windows.Forms.Label dAutoSearchNetworkTargetLabel;
        private System.Windows.Forms.Label dAutoSearchNetworkTargetIPAddressTitle;
        private System.Windows.Forms.Label dAutoSearchNetworkTargetPortTitle;
        private System.Windows.Forms.Label dAutoSerchSeparateLabel1;
        private System.Windows.Forms.Label dAutoSerchSeparateLabel2;
        private System.Windows.Forms.NumericUpDown dAutoSerchEndPort;
        private System.Windows.Forms.NumericUpDown dAutoSerchStartPort;
        private System.Windows.Forms.TextBox dAutoSerchEndIPAddress;
        private System.Windows.Forms.TextBox dAutoSerchStartIPAddress;
    }
}
