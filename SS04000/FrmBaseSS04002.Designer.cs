namespace CalvaVik.SetupSystem.SS04000
{
    partial class FrmBaseSS04002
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseSS04002));
            this.dStatusbar = new System.Windows.Forms.StatusStrip();
            this.dStatusbar_StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dActionSelectGroup = new System.Windows.Forms.GroupBox();
            this.dEndAlarmGroup = new System.Windows.Forms.GroupBox();
            this.dEndAlarmCase2 = new System.Windows.Forms.RadioButton();
            this.dEndAlarmCase1 = new System.Windows.Forms.RadioButton();
            this.dMonitorGroup = new System.Windows.Forms.GroupBox();
            this.dParamMonitor3 = new CtrlMonitorData();
            this.dParamMonitor2 = new CtrlMonitorData();
            this.dParamMonitor1 = new CtrlMonitorData();
            this.dStatusLampPanel = new System.Windows.Forms.Panel();
            this.dStateLamp1 = new System.Windows.Forms.Label();
            this.dStateName1 = new System.Windows.Forms.Label();
            this.dStateLamp2 = new System.Windows.Forms.Label();
            this.dStateName2 = new System.Windows.Forms.Label();
            this.dStateLamp3 = new System.Windows.Forms.Label();
            this.dStateName3 = new System.Windows.Forms.Label();
            this.dStateLamp4 = new System.Windows.Forms.Label();
            this.dStateName4 = new System.Windows.Forms.Label();
            this.dStateLamp5 = new System.Windows.Forms.Label();
            this.dStateName5 = new System.Windows.Forms.Label();
            this.dStateLamp6 = new System.Windows.Forms.Label();
            this.dStateName6 = new System.Windows.Forms.Label();
            this.dStateLamp7 = new System.Windows.Forms.Label();
            this.dStateName7 = new System.Windows.Forms.Label();
            this.dStateLamp8 = new System.Windows.Forms.Label();
            this.dStateName8 = new System.Windows.Forms.Label();
            this.dMessagePanel = new System.Windows.Forms.Panel();
            this.dAttentionMessage = new System.Windows.Forms.TextBox();
            this.dAttentionPicture = new System.Windows.Forms.PictureBox();
            this.pnlBase.SuspendLayout();
            this.dStatusbar.SuspendLayout();
            this.dActionSelectGroup.SuspendLayout();
            this.dEndAlarmGroup.SuspendLayout();
            this.dMonitorGroup.SuspendLayout();
            this.dStatusLampPanel.SuspendLayout();
            this.dMessagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAttentionPicture)).BeginInit();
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
            this.pnlBase.Controls.Add(this.dMonitorGroup);
            this.pnlBase.Controls.Add(this.dActionSelectGroup);
            this.pnlBase.Controls.Add(this.dMessagePanel);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.dMessagePanel, 0);
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.dActionSelectGroup, 0);
            this.pnlBase.Controls.SetChildIndex(this.dMonitorGroup, 0);
            // 
            // dStatusbar
            // 
            this.dStatusbar.AccessibleDescription = null;
            this.dStatusbar.AccessibleName = null;
            resources.ApplyResources(this.dStatusbar, "dStatusbar");
            this.dStatusbar.BackgroundImage = null;
            this.dStatusbar.Font = null;
            this.dStatusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dStatusbar_StatusLabel});
            this.dStatusbar.Name = "dStatusbar";
            // 
            // dStatusbar_StatusLabel
            // 
            this.dStatusbar_StatusLabel.AccessibleDescription = null;
            this.dStatusbar_StatusLabel.AccessibleName = null;
            resources.ApplyResources(this.dStatusbar_StatusLabel, "dStatusbar_StatusLabel");
            this.dStatusbar_StatusLabel.BackgroundImage = null;
            this.dStatusbar_StatusLabel.Name = "dStatusbar_StatusLabel";
            // 
            // dActionSelectGroup
            // 
            this.dActionSelectGroup.AccessibleDescription = null;
            this.dActionSelectGroup.AccessibleName = null;
            resources.ApplyResources(this.dActionSelectGroup, "dActionSelectGroup");
            this.dActionSelectGroup.BackgroundImage = null;
            this.dActionSelectGroup.Controls.Add(this.dEndAlarmGroup);
            this.dActionSelectGroup.Font = null;
            this.dActionSelectGroup.Name = "dActionSelectGroup";
            this.dActionSelectGroup.TabStop = false;
            // 
            // dEndAlarmGroup
            // 
            this.dEndAlarmGroup.AccessibleDescription = null;
            this.dEndAlarmGroup.AccessibleName = null;
            resources.ApplyResources(this.dEndAlarmGroup, "dEndAlarmGroup");
            this.dEndAlarmGroup.BackgroundImage = null;
            this.dEndAlarmGroup.Controls.Add(this.dEndAlarmCase2);
            this.dEndAlarmGroup.Controls.Add(this.dEndAlarmCase1);
            this.dEndAlarmGroup.Font = null;
            this.dEndAlarmGroup.Name = "dEndAlarmGroup";
            this.dEndAlarmGroup.TabStop = false;
            // 
            // dEndAlarmCase2
            // 
            this.dEndAlarmCase2.AccessibleDescription = null;
            this.dEndAlarmCase2.AccessibleName = null;
            resources.ApplyResources(this.dEndAlarmCase2, "dEndAlarmCase2");
            this.dEndAlarmCase2.BackgroundImage = null;
            this.dEndAlarmCase2.Font = null;
            this.dEndAlarmCase2.Name = "dEndAlarmCase2";
            this.dEndAlarmCase2.UseVisualStyleBackColor = true;
            // 
            // dEndAlarmCase1
            // 
            this.dEndAlarmCase1.AccessibleDescription = null;
            this.dEndAlarmCase1.AccessibleName = null;
            resources.ApplyResources(this.dEndAlarmCase1, "dEndAlarmCase1");
            this.dEndAlarmCase1.BackgroundImage = null;
            this.dEndAlarmCase1.Font = null;
            this.dEndAlarmCase1.Name = "dEndAlarmCase1";
            this.dEndAlarmCase1.UseVisualStyleBackColor = true;
            // 
            // dMonitorGroup
            // 
            this.dMonitorGroup.AccessibleDescription = null;
            this.dMonitorGroup.AccessibleName = null;
            resources.ApplyResources(this.dMonitorGroup, "dMonitorGroup");
            this.dMonitorGroup.BackgroundImage = null;
            this.dMonitorGroup.Controls.Add(this.dParamMonitor3);
            this.dMonitorGroup.Controls.Add(this.dParamMonitor2);
            this.dMonitorGroup.Controls.Add(this.dParamMonitor1);
            this.dMonitorGroup.Controls.Add(this.dStatusLampPanel);
            this.dMonitorGroup.Font = null;
            this.dMonitorGroup.Name = "dMonitorGroup";
            this.dMonitorGroup.TabStop = false;
            // 
            // dParamMonitor3
            // 
            this.dParamMonitor3.AccessibleDescription = null;
            this.dParamMonitor3.AccessibleName = null;
            resources.ApplyResources(this.dParamMonitor3, "dParamMonitor3");
            this.dParamMonitor3.BackgroundImage = null;
            this.dParamMonitor3.DataRow = null;
            this.dParamMonitor3.DecimalPlace = 0;
            this.dParamMonitor3.Font = null;
            this.dParamMonitor3.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dParamMonitor3.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dParamMonitor3.MonitorCommand = null;
            this.dParamMonitor3.Name = "dParamMonitor3";
            this.dParamMonitor3.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dParamMonitor3.RowAmp = null;
            this.dParamMonitor3.TabStop = false;
            this.dParamMonitor3.Unit = "";
            this.dParamMonitor3.Value = "0";
            // 
            // dParamMonitor2
            // 
            this.dParamMonitor2.AccessibleDescription = null;
            this.dParamMonitor2.AccessibleName = null;
            resources.ApplyResources(this.dParamMonitor2, "dParamMonitor2");
            this.dParamMonitor2.BackgroundImage = null;
            this.dParamMonitor2.DataRow = null;
            this.dParamMonitor2.DecimalPlace = 0;
            this.dParamMonitor2.Font = null;
            this.dParamMonitor2.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dParamMonitor2.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dParamMonitor2.MonitorCommand = null;
            this.dParamMonitor2.Name = "dParamMonitor2";
            this.dParamMonitor2.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dParamMonitor2.RowAmp = null;
            this.dParamMonitor2.TabStop = false;
            this.dParamMonitor2.Unit = "";
            this.dParamMonitor2.Value = "0";
            // 
            // dParamMonitor1
            // 
            this.dParamMonitor1.AccessibleDescription = null;
            this.dParamMonitor1.AccessibleName = null;
            resources.ApplyResources(this.dParamMonitor1, "dParamMonitor1");
            this.dParamMonitor1.BackgroundImage = null;
            this.dParamMonitor1.DataRow = null;
            this.dParamMonitor1.DecimalPlace = 0;
            this.dParamMonitor1.Font = null;
            this.dParamMonitor1.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dParamMonitor1.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dParamMonitor1.MonitorCommand = null;
            this.dParamMonitor1.Name = "dParamMonitor1";
            this.dParamMonitor1.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dParamMonitor1.RowAmp = null;
            this.dParamMonitor1.TabStop = false;
            this.dParamMonitor1.Unit = "";
            this.dParamMonitor1.Value = "0";
            // 
            // dStatusLampPanel
            // 
            this.dStatusLampPanel.AccessibleDescription = null;
            this.dStatusLampPanel.AccessibleName = null;
            resources.ApplyResources(this.dStatusLampPanel, "dStatusLampPanel");
            this.dStatusLampPanel.BackgroundImage = null;
            this.dStatusLampPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dStatusLampPanel.Controls.Add(this.dStateLamp1);
            this.dStatusLampPanel.Controls.Add(this.dStateName1);
            this.dStatusLampPanel.Controls.Add(this.dStateLamp2);
            this.dStatusLampPanel.Controls.Add(this.dStateName2);
            this.dStatusLampPanel.Controls.Add(this.dStateLamp3);
            this.dStatusLampPanel.Controls.Add(this.dStateName3);
            this.dStatusLampPanel.Controls.Add(this.dStateLamp4);
            this.dStatusLampPanel.Controls.Add(this.dStateName4);
            this.dStatusLampPanel.Controls.Add(this.dStateLamp5);
            this.dStatusLampPanel.Controls.Add(this.dStateName5);
            this.dStatusLampPanel.Controls.Add(this.dStateLamp6);
            this.dStatusLampPanel.Controls.Add(this.dStateName6);
            this.dStatusLampPanel.Controls.Add(this.dStateLamp7);
            this.dStatusLampPanel.Controls.Add(this.dStateName7);
            this.dStatusLampPanel.Controls.Add(this.dStateLamp8);
            this.dStatusLampPanel.Controls.Add(this.dStateName8);
            this.dStatusLampPanel.Font = null;
            this.dStatusLampPanel.Name = "dStatusLampPanel";
            // 
            // dStateLamp1
            // 
            this.dStateLamp1.AccessibleDescription = null;
            this.dStateLamp1.AccessibleName = null;
            resources.ApplyResources(this.dStateLamp1, "dStateLamp1");
            this.dStateLamp1.Font = null;
            this.dStateLamp1.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Lamp_DesignDummy;
            this.dStateLamp1.Name = "dStateLamp1";
            // 
            // dStateName1
            // 
            this.dStateName1.AccessibleDescription = null;
            this.dStateName1.AccessibleName = null;
            resources.ApplyResources(this.dStateName1, "dStateName1");
            this.dStateName1.Font = null;
            this.dStateName1.Name = "dStateName1";
            // 
            // dStateLamp2
            // 
            this.dStateLamp2.AccessibleDescription = null;
            this.dStateLamp2.AccessibleName = null;
            resources.ApplyResources(this.dStateLamp2, "dStateLamp2");
            this.dStateLamp2.Font = null;
            this.dStateLamp2.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Lamp_DesignDummy;
            this.dStateLamp2.Name = "dStateLamp2";
            // 
            // dStateName2
            // 
            this.dStateName2.AccessibleDescription = null;
            this.dStateName2.AccessibleName = null;
            resources.ApplyResources(this.dStateName2, "dStateName2");
            this.dStateName2.Font = null;
            this.dStateName2.Name = "dStateName2";
            // 
            // dStateLamp3
            // 
            this.dStateLamp3.AccessibleDescription = null;
            this.dStateLamp3.AccessibleName = null;
            resources.ApplyResources(this.dStateLamp3, "dStateLamp3");
            this.dStateLamp3.Font = null;
            this.dStateLamp3.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Lamp_DesignDummy;
            this.dStateLamp3.Name = "dStateLamp3";
            // 
            // dStateName3
            // 
            this.dStateName3.AccessibleDescription = null;
            this.dStateName3.AccessibleName = null;
            resources.ApplyResources(this.dStateName3, "dStateName3");
            this.dStateName3.Font = null;
            this.dStateName3.Name = "dStateName3";
            // 
            // dStateLamp4
            // 
            this.dStateLamp4.AccessibleDescription = null;
            this.dStateLamp4.AccessibleName = null;
            resources.ApplyResources(this.dStateLamp4, "dStateLamp4");
            this.dStateLamp4.Font = null;
            this.dStateLamp4.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Lamp_DesignDummy;
            this.dStateLamp4.Name = "dStateLamp4";
            // 
            // dStateName4
            // 
            this.dStateName4.AccessibleDescription = null;
            this.dStateName4.AccessibleName = null;
            resources.ApplyResources(this.dStateName4, "dStateName4");
            this.dStateName4.Font = null;
            this.dStateName4.Name = "dStateName4";
            // 
            // dStateLamp5
            // 
            this.dStateLamp5.AccessibleDescription = null;
            this.dStateLamp5.AccessibleName = null;
            resources.ApplyResources(this.dStateLamp5, "dStateLamp5");
            this.dStateLamp5.Font = null;
            this.dStateLamp5.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Lamp_DesignDummy;
            this.dStateLamp5.Name = "dStateLamp5";
            // 
            // dStateName5
            // 
            this.dStateName5.AccessibleDescription = null;
            this.dStateName5.AccessibleName = null;
            resources.ApplyResources(this.dStateName5, "dStateName5");
            this.dStateName5.Font = null;
            this.dStateName5.Name = "dStateName5";
            // 
            // dStateLamp6
            // 
            this.dStateLamp6.AccessibleDescription = null;
            this.dStateLamp6.AccessibleName = null;
            resources.ApplyResources(this.dStateLamp6, "dStateLamp6");
            this.dStateLamp6.Font = null;
            this.dStateLamp6.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Lamp_DesignDummy;
            this.dStateLamp6.Name = "dStateLamp6";
            // 
            // dStateName6
            // 
            this.dStateName6.AccessibleDescription = null;
            this.dStateName6.AccessibleName = null;
            resources.ApplyResources(this.dStateName6, "dStateName6");
            this.dStateName6.Font = null;
            this.dStateName6.Name = "dStateName6";
            // 
            // dStateLamp7
            // 
            this.dStateLamp7.AccessibleDescription = null;
            this.dStateLamp7.AccessibleName = null;
            resources.ApplyResources(this.dStateLamp7, "dStateLamp7");
            this.dStateLamp7.Font = null;
            this.dStateLamp7.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Lamp_DesignDummy;
            this.dStateLamp7.Name = "dStateLamp7";
            // 
            // dStateName7
            // 
            this.dStateName7.AccessibleDescription = null;
            this.dStateName7.AccessibleName = null;
            resources.ApplyResources(this.dStateName7, "dStateName7");
            this.dStateName7.Font = null;
            this.dStateName7.Name = "dStateName7";
            // 
            // dStateLamp8
            // 
            this.dStateLamp8.AccessibleDescription = null;
            this.dStateLamp8.AccessibleName = null;
            resources.ApplyResources(this.dStateLamp8, "dStateLamp8");
            this.dStateLamp8.Font = null;
            this.dStateLamp8.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Lamp_DesignDummy;
            this.dStateLamp8.Name = "dStateLamp8";
            // 
            // dStateName8
            // 
            this.dStateName8.AccessibleDescription = null;
            this.dStateName8.AccessibleName = null;
            resources.ApplyResources(this.dStateName8, "dStateName8");
            this.dStateName8.Font = null;
            this.dStateName8.Name = "dStateName8";
            // 
            // dMessagePanel
            // 
            this.dMessagePanel.AccessibleDescription = null;
            this.dMessagePanel.AccessibleName = null;
            resources.ApplyResources(this.dMessagePanel, "dMessagePanel");
            this.dMessagePanel.BackgroundImage = null;
            this.dMessagePanel.Controls.Add(this.dAttentionMessage);
            this.dMessagePanel.Controls.Add(this.dAttentionPicture);
            this.dMessagePanel.Font = null;
            this.dMessagePanel.Name = "dMessagePanel";
            // 
            // dAttentionMessage
            // 
            this.dAttentionMessage.AccessibleDescription = null;
            this.dAttentionMessage.AccessibleName = null;
            resources.ApplyResources(this.dAttentionMessage, "dAttentionMessage");
            this.dAttentionMessage.BackgroundImage = null;
            this.dAttentionMessage.Font = null;
            this.dAttentionMessage.Name = "dAttentionMessage";
            this.dAttentionMessage.ReadOnly = true;
            this.dAttentionMessage.TabStop = false;
            // 
            // dAttentionPicture
            // 
            this.dAttentionPicture.AccessibleDescription = null;
            this.dAttentionPicture.AccessibleName = null;
            resources.ApplyResources(this.dAttentionPicture, "dAttentionPicture");
            this.dAttentionPicture.BackgroundImage = null;
            this.dAttentionPicture.Font = null;
            this.dAttentionPicture.ImageLocation = null;
            this.dAttentionPicture.Name = "dAttentionPicture";
            this.dAttentionPicture.TabStop = false;
            // 
            // FrmBaseSS04002
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dStatusbar);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "FrmBaseSS04002";
            this.Controls.SetChildIndex(this.dStatusbar, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.pnlBase.ResumeLayout(false);
            this.dStatusbar.ResumeLayout(false);
            this.dStatusbar.PerformLayout();
            this.dActionSelectGroup.ResumeLayout(false);
            this.dEndAlarmGroup.ResumeLayout(false);
            this.dEndAlarmGroup.PerformLayout();
            this.dMonitorGroup.ResumeLayout(false);
            this.dStatusLampPanel.ResumeLayout(false);
            this.dMessagePanel.ResumeLayout(false);
            this.dMessagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAttentionPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>動作選択グループ</summary>
        protected System.Windows.Forms.GroupBox dActionSelectGroup;

        /// <summary>モニタグループ</summary>
        protected System.Windows.Forms.GroupBox dMonitorGroup;

        /// <summary>ステータスバー</summary>
        protected System.Windows.Forms.StatusStrip dStatusbar;

        /// <summary>ステータスバーのラベル</summary>
        protected System.Windows.Forms.ToolStripStatusLabel dStatusbar_StatusLabel;

        /// <summary>終了時設定グループ</summary>
        protected System.Windows.Forms.GroupBox dEndAlarmGroup;

        /// <summary>終了時設定2</summary>
        protected System.Windows.Forms.RadioButton dEndAlarmCase2;

        /// <summary>終了時設定1</summary>
        protected System.Windows.Forms.RadioButton dEndAlarmCase1;

        /// <summary>メッセージパネル</summary>
        protected System.Windows.Forms.Panel dMessagePanel;

        /// <summary>注意事項メッセージ</summary>
        protected System.Windows.Forms.TextBox dAttentionMessage;

        /// <summary>注意事項画像</summary>
        protected System.Windows.Forms.PictureBox dAttentionPicture;

        /// <summary>ステータスランプパネル</summary>
        protected System.Windows.Forms.Panel dStatusLampPanel;

        protected System.Windows.Forms.Label dStateLamp1;
        protected System.Windows.Forms.Label dStateName1;
        protected System.Windows.Forms.Label dStateLamp2;
        protected System.Windows.Forms.Label dStateName2;
        protected System.Windows.Forms.Label dStateLamp3;
        protected System.Windows.Forms.Label dStateName3;
        protected System.Windows.Forms.Label dStateLamp4;
        protected System.Windows.Forms.Label dStateName4;
        protected System.Windows.Forms.Label dStateLamp5;
        protected System.Windows.Forms.Label dStateName5;
        protected System.Windows.Forms.Label dStateLamp6;
        protected System.Windows.Forms.Label dStateName6;
        protected System.Windows.Forms.Label dStateLamp7;
        protected System.Windows.Forms.Label dStateName7;
        protected System.Windows.Forms.Label dStateLamp8;
        protected System.Windows.Forms.Label dStateName8;
        protected CtrlMonitorData dParamMonitor1;
        protected CtrlMonitorData dParamMonitor2;
        protected CtrlMonitorData dParamMonitor3;
    }
}
