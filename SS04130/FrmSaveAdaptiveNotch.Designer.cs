namespace CalvaVik.SetupSystem.SS04130 {
	partial class FrmSaveAdaptiveNotch {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSaveAdaptiveNotch));
			this.dParametersPanel = new System.Windows.Forms.Panel();
			this.dMonitorParametersGroup = new System.Windows.Forms.GroupBox();
			this.dMonitorParametersPanel = new System.Windows.Forms.Panel();
			this.dDesignDummyMonitorParam4 = new ParamMonitorControl();
			this.dDesignDummyMonitorParam3 = new ParamMonitorControl();
			this.dDesignDummyMonitorParam2 = new ParamMonitorControl();
			this.dDesignDummyMonitorParam1 = new ParamMonitorControl();
			this.dSettingParametersGroup = new System.Windows.Forms.GroupBox();
			this.dSettingParametersPanel = new System.Windows.Forms.Panel();
			this.dDesignDummySettingParam4 = new ParamMonitorControl();
			this.dDesignDummySettingParam3 = new ParamMonitorControl();
			this.dDesignDummySettingParam2 = new ParamMonitorControl();
			this.dDesignDummySettingParam1 = new ParamMonitorControl();
			this.dSaveParameters = new System.Windows.Forms.Button();
			this.dHeaderPanel = new System.Windows.Forms.Panel();
			this.dExplain = new System.Windows.Forms.Label();
			this.dParamMonitor = new CalvaVik.SetupSystem.SS00100.Utils.AppAddrInfoParamMonitor(this.components);
			this.dOptionPanel = new System.Windows.Forms.Panel();
			this.dOptionGroup = new System.Windows.Forms.GroupBox();
			this.dOptDisableAdaptNotch = new System.Windows.Forms.CheckBox();
			this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
			this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlBase.SuspendLayout();
			this.dParametersPanel.SuspendLayout();
			this.dMonitorParametersGroup.SuspendLayout();
			this.dMonitorParametersPanel.SuspendLayout();
			this.dSettingParametersGroup.SuspendLayout();
			this.dSettingParametersPanel.SuspendLayout();
			this.dHeaderPanel.SuspendLayout();
			this.dOptionPanel.SuspendLayout();
			this.dOptionGroup.SuspendLayout();
			this.dTopMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// ampMotorTypeFlame
			// 
			this.ampMotorTypeFlame.AccessibleDescription = null;
			this.ampMotorTypeFlame.AccessibleName = null;
			resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
			this.ampMotorTypeFlame.BackgroundImage = null;
			this.ampMotorTypeFlame.Font = null;
			// 
			// pnlBase
			// 
			this.pnlBase.AccessibleDescription = null;
			this.pnlBase.AccessibleName = null;
			resources.ApplyResources(this.pnlBase, "pnlBase");
			this.pnlBase.BackgroundImage = null;
			this.pnlBase.Font = null;
			// 
			// dParametersPanel
			// 
			this.dParametersPanel.AccessibleDescription = null;
			this.dParametersPanel.AccessibleName = null;
			resources.ApplyResources(this.dParametersPanel, "dParametersPanel");
			this.dParametersPanel.BackgroundImage = null;
			this.dParametersPanel.Controls.Add(this.dMonitorParametersGroup);
			this.dParametersPanel.Controls.Add(this.dSettingParametersGroup);
			this.dParametersPanel.Controls.Add(this.dSaveParameters);
			this.dParametersPanel.Font = null;
			this.dParametersPanel.Name = "dParametersPanel";
			// 
			// dMonitorParametersGroup
			// 
			this.dMonitorParametersGroup.AccessibleDescription = null;
			this.dMonitorParametersGroup.AccessibleName = null;
			resources.ApplyResources(this.dMonitorParametersGroup, "dMonitorParametersGroup");
			this.dMonitorParametersGroup.BackgroundImage = null;
			this.dMonitorParametersGroup.Controls.Add(this.dMonitorParametersPanel);
			this.dMonitorParametersGroup.Font = null;
			this.dMonitorParametersGroup.MinimumSize = new System.Drawing.Size(280, 0);
			this.dMonitorParametersGroup.Name = "dMonitorParametersGroup";
			this.dMonitorParametersGroup.TabStop = false;
			// 
			// dMonitorParametersPanel
			// 
			this.dMonitorParametersPanel.AccessibleDescription = null;
			this.dMonitorParametersPanel.AccessibleName = null;
			resources.ApplyResources(this.dMonitorParametersPanel, "dMonitorParametersPanel");
			this.dMonitorParametersPanel.BackgroundImage = null;
			this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam4);
			this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam3);
			this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam2);
			this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam1);
			this.dMonitorParametersPanel.Font = null;
			this.dMonitorParametersPanel.Name = "dMonitorParametersPanel";
			// 
			// dDesignDummyMonitorParam4
			// 
			this.dDesignDummyMonitorParam4.AccessibleDescription = null;
			this.dDesignDummyMonitorParam4.AccessibleName = null;
			resources.ApplyResources(this.dDesignDummyMonitorParam4, "dDesignDummyMonitorParam4");
			this.dDesignDummyMonitorParam4.BackgroundImage = null;
			this.dDesignDummyMonitorParam4.Font = null;
			this.dDesignDummyMonitorParam4.Name = "dDesignDummyMonitorParam4";
			// 
			// dDesignDummyMonitorParam3
			// 
			this.dDesignDummyMonitorParam3.AccessibleDescription = null;
			this.dDesignDummyMonitorParam3.AccessibleName = null;
			resources.ApplyResources(this.dDesignDummyMonitorParam3, "dDesignDummyMonitorParam3");
			this.dDesignDummyMonitorParam3.BackgroundImage = null;
			this.dDesignDummyMonitorParam3.Font = null;
			this.dDesignDummyMonitorParam3.Name = "dDesignDummyMonitorParam3";
			// 
			// dDesignDummyMonitorParam2
			// 
			this.dDesignDummyMonitorParam2.AccessibleDescription = null;
			this.dDesignDummyMonitorParam2.AccessibleName = null;
			resources.ApplyResources(this.dDesignDummyMonitorParam2, "dDesignDummyMonitorParam2");
			this.dDesignDummyMonitorParam2.BackgroundImage = null;
			this.dDesignDummyMonitorParam2.Font = null;
			this.dDesignDummyMonitorParam2.Name = "dDesignDummyMonitorParam2";
			// 
			// dDesignDummyMonitorParam1
			// 
			this.dDesignDummyMonitorParam1.AccessibleDescription = null;
			this.dDesignDummyMonitorParam1.AccessibleName = null;
			resources.ApplyResources(this.dDesignDummyMonitorParam1, "dDesignDummyMonitorParam1");
			this.dDesignDummyMonitorParam1.BackgroundImage = null;
			this.dDesignDummyMonitorParam1.Font = null;
			this.dDesignDummyMonitorParam1.Name = "dDesignDummyMonitorParam1";
			// 
			// dSettingParametersGroup
			// 
			this.dSettingParametersGroup.AccessibleDescription = null;
			this.dSettingParametersGroup.AccessibleName = null;
			resources.ApplyResources(this.dSettingParametersGroup, "dSettingParametersGroup");
			this.dSettingParametersGroup.BackgroundImage = null;
			this.dSettingParametersGroup.Controls.Add(this.dSettingParametersPanel);
			this.dSettingParametersGroup.Font = null;
			this.dSettingParametersGroup.MinimumSize = new System.Drawing.Size(280, 0);
			this.dSettingParametersGroup.Name = "dSettingParametersGroup";
			this.dSettingParametersGroup.TabStop = false;
			// 
			// dSettingParametersPanel
			// 
			this.dSettingParametersPanel.AccessibleDescription = null;
			this.dSettingParametersPanel.AccessibleName = null;
			resources.ApplyResources(this.dSettingParametersPanel, "dSettingParametersPanel");
			this.dSettingParametersPanel.BackgroundImage = null;
			this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam4);
			this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam3);
			this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam2);
			this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam1);
			this.dSettingParametersPanel.Font = null;
			this.dSettingParametersPanel.Name = "dSettingParametersPanel";
			// 
			// dDesignDummySettingParam4
			// 
			this.dDesignDummySettingParam4.AccessibleDescription = null;
			this.dDesignDummySettingParam4.AccessibleName = null;
			resources.ApplyResources(this.dDesignDummySettingParam4, "dDesignDummySettingParam4");
			this.dDesignDummySettingParam4.BackgroundImage = null;
			this.dDesignDummySettingParam4.Font = null;
			this.dDesignDummySettingParam4.Name = "dDesignDummySettingParam4";
			// 
			// dDesignDummySettingParam3
			// 
			this.dDesignDummySettingParam3.AccessibleDescription = null;
			this.dDesignDummySettingParam3.AccessibleName = null;
			resources.ApplyResources(this.dDesignDummySettingParam3, "dDesignDummySettingParam3");
			this.dDesignDummySettingParam3.BackgroundImage = null;
			this.dDesignDummySettingParam3.Font = null;
			this.dDesignDummySettingParam3.Name = "dDesignDummySettingParam3";
			// 
			// dDesignDummySettingParam2
			// 
			this.dDesignDummySettingParam2.AccessibleDescription = null;
			this.dDesignDummySettingParam2.AccessibleName = null;
			resources.ApplyResources(this.dDesignDummySettingParam2, "dDesignDummySettingParam2");
			this.dDesignDummySettingParam2.BackgroundImage = null;
			this.dDesignDummySettingParam2.Font = null;
			this.dDesignDummySettingParam2.Name = "dDesignDummySettingParam2";
			// 
			// dDesignDummySettingParam1
			// 
			this.dDesignDummySettingParam1.AccessibleDescription = null;
			this.dDesignDummySettingParam1.AccessibleName = null;
			resources.ApplyResources(this.dDesignDummySettingParam1, "dDesignDummySettingParam1");
			this.dDesignDummySettingParam1.BackgroundImage = null;
			this.dDesignDummySettingParam1.Font = null;
			this.dDesignDummySettingParam1.Name = "dDesignDummySettingParam1";
			// 
			// dSaveParameters
			// 
			this.dSaveParameters.AccessibleDescription = null;
			this.dSaveParameters.AccessibleName = null;
			resources.ApplyResources(this.dSaveParameters, "dSaveParameters");
			this.dSaveParameters.BackgroundImage = null;
			this.dSaveParameters.Font = null;
			this.dSaveParameters.Image = global::CalvaVik.SetupSystem.SS04130.Properties.Resources.Icon_WriteParam;
			this.dSaveParameters.Name = "dSaveParameters";
			this.dSaveParameters.UseVisualStyleBackColor = true;
			// 
			// dHeaderPanel
			// 
			this.dHeaderPanel.AccessibleDescription = null;
			this.dHeaderPanel.AccessibleName = null;
			resources.ApplyResources(this.dHeaderPanel, "dHeaderPanel");
			this.dHeaderPanel.BackgroundImage = null;
			this.dHeaderPanel.Controls.Add(this.dExplain);
			this.dHeaderPanel.Font = null;
			this.dHeaderPanel.Name = "dHeaderPanel";
			// 
			// dExplain
			// 
			this.dExplain.AccessibleDescription = null;
			this.dExplain.AccessibleName = null;
			resources.ApplyResources(this.dExplain, "dExplain");
			this.dExplain.Font = null;
			this.dExplain.Name = "dExplain";
			// 
			// dOptionPanel
			// 
			this.dOptionPanel.AccessibleDescription = null;
			this.dOptionPanel.AccessibleName = null;
			resources.ApplyResources(this.dOptionPanel, "dOptionPanel");
			this.dOptionPanel.BackgroundImage = null;
			this.dOptionPanel.Controls.Add(this.dOptionGroup);
			this.dOptionPanel.Font = null;
			this.dOptionPanel.Name = "dOptionPanel";
			// 
			// dOptionGroup
			// 
			this.dOptionGroup.AccessibleDescription = null;
			this.dOptionGroup.AccessibleName = null;
			resources.ApplyResources(this.dOptionGroup, "dOptionGroup");
			this.dOptionGroup.BackgroundImage = null;
			this.dOptionGroup.Controls.Add(this.dOptDisableAdaptNotch);
			this.dOptionGroup.Font = null;
			this.dOptionGroup.Name = "dOptionGroup";
			this.dOptionGroup.TabStop = false;
			// 
			// dOptDisableAdaptNotch
			// 
			this.dOptDisableAdaptNotch.AccessibleDescription = null;
			this.dOptDisableAdaptNotch.AccessibleName = null;
			resources.ApplyResources(this.dOptDisableAdaptNotch, "dOptDisableAdaptNotch");
			this.dOptDisableAdaptNotch.BackgroundImage = null;
			this.dOptDisableAdaptNotch.Checked = true;
			this.dOptDisableAdaptNotch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dOptDisableAdaptNotch.Font = null;
			this.dOptDisableAdaptNotch.Name = "dOptDisableAdaptNotch";
			this.dOptDisableAdaptNotch.UseVisualStyleBackColor = true;
			// 
			// dTopMenu
			// 
			this.dTopMenu.AccessibleDescription = null;
			this.dTopMenu.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu, "dTopMenu");
			this.dTopMenu.BackgroundImage = null;
			this.dTopMenu.Font = null;
			this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Help});
			this.dTopMenu.Name = "dTopMenu";
			// 
			// dTopMenu_Help
			// 
			this.dTopMenu_Help.AccessibleDescription = null;
			this.dTopMenu_Help.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
			this.dTopMenu_Help.BackgroundImage = null;
			this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
			this.dTopMenu_Help.Name = "dTopMenu_Help";
			this.dTopMenu_Help.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_HelpManual
			// 
			this.dTopMenu_HelpManual.AccessibleDescription = null;
			this.dTopMenu_HelpManual.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
			this.dTopMenu_HelpManual.BackgroundImage = null;
			this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS04130.Properties.Resources.ToolIcon_HelpManual;
			this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
			this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
			// 
			// FrmSaveAdaptiveNotch
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dOptionPanel);
			this.Controls.Add(this.dParametersPanel);
			this.Controls.Add(this.dHeaderPanel);
			this.Controls.Add(this.dTopMenu);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MainMenuStrip = this.dTopMenu;
			this.MaximizeBox = false;
			this.Name = "FrmSaveAdaptiveNotch";
			this.Controls.SetChildIndex(this.dTopMenu, 0);
			this.Controls.SetChildIndex(this.pnlBase, 0);
			this.Controls.SetChildIndex(this.dHeaderPanel, 0);
			this.Controls.SetChildIndex(this.dParametersPanel, 0);
			this.Controls.SetChildIndex(this.dOptionPanel, 0);
			this.pnlBase.ResumeLayout(false);
			this.dParametersPanel.ResumeLayout(false);
			this.dParametersPanel.PerformLayout();
			this.dMonitorParametersGroup.ResumeLayout(false);
			this.dMonitorParametersGroup.PerformLayout();
			this.dMonitorParametersPanel.ResumeLayout(false);
			this.dSettingParametersGroup.ResumeLayout(false);
			this.dSettingParametersGroup.PerformLayout();
			this.dSettingParametersPanel.ResumeLayout(false);
			this.dHeaderPanel.ResumeLayout(false);
			this.dOptionPanel.ResumeLayout(false);
			this.dOptionGroup.ResumeLayout(false);
			this.dOptionGroup.PerformLayout();
			this.dTopMenu.ResumeLayout(false);
			this.dTopMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel dParametersPanel;
		private System.Windows.Forms.GroupBox dMonitorParametersGroup;
		private System.Windows.Forms.Panel dMonitorParametersPanel;
		private ParamMonitorControl dDesignDummyMonitorParam4;
		private ParamMonitorControl dDesignDummyMonitorParam3;
		private ParamMonitorControl dDesignDummyMonitorParam2;
		private ParamMonitorControl dDesignDummyMonitorParam1;
		private System.Windows.Forms.GroupBox dSettingParametersGroup;
		private System.Windows.Forms.Panel dSettingParametersPanel;
		private ParamMonitorControl dDesignDummySettingParam4;
		private ParamMonitorControl dDesignDummySettingParam3;
		private ParamMonitorControl dDesignDummySettingParam2;
		private ParamMonitorControl dDesignDummySettingParam1;
		private System.Windows.Forms.Button dSaveParameters;
		private System.Windows.Forms.Panel dHeaderPanel;
		private System.Windows.Forms.Label dExplain;
		private CalvaVik.SetupSystem.SS00100.Utils.AppAddrInfoParamMonitor dParamMonitor;
		private System.Windows.Forms.Panel dOptionPanel;
		private System.Windows.Forms.CheckBox dOptDisableAdaptNotch;
		private System.Windows.Forms.GroupBox dOptionGroup;
		private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;
	}
}
