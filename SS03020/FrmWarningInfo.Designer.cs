namespace CalvaVik.SetupSystem.SS03020
{
    partial class FrmWarningInfo
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 警報状態表示コントロールを格納するコントロール
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel dWarningStatusPanel;

        /// <summary>
        /// 補正量欄
        /// </summary>
        private System.Windows.Forms.Panel dWarningExplainPanel;

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private System.Windows.Forms.Button dCloseButton;

        /// <summary>
        /// ランプ説明
        /// </summary>
        private System.Windows.Forms.Label dLampExplain;

        /// <summary>
        /// 補正量見出し
        /// </summary>
        private System.Windows.Forms.Label dWarningExplainCaption;

        /// <summary>
        /// 補正量
        /// </summary>
        private System.Windows.Forms.Label dWarningExplain;

        /// <summary>
        /// 警報状態表示の上の線
        /// </summary>
        private System.Windows.Forms.Label dStatusUpperLine;

        /// <summary>
        /// 警報状態表示の下の線
        /// </summary>
        private System.Windows.Forms.Label dStatusLowerLine;

        /// <summary>
        /// 共通メニューストリップ
        /// </summary>
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;

        /// <summary>
        /// ヘルプメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;

        /// <summary>
        /// マニュアルメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;

        /// <summary>
        /// 補正量見出し用パネル
        /// </summary>
        private System.Windows.Forms.Panel dPnlExplainCaption;

        /// <summary>
        /// 補正量説明用パネル
        /// </summary>
        private System.Windows.Forms.Panel dPnlExplain;

        /// <summary>
        /// 閉じるボタン用パネル
        /// </summary>
        private System.Windows.Forms.Panel dPnlControll;

        /// <summary>
        /// 説明欄
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.ParameterExplain dCorrectionExplain;

        /// <summary>
        /// 説明欄格納用パネル
        /// </summary>
        private System.Windows.Forms.Panel pnlCorrectionExplain;

        /// <summary>
        /// ステータスコントロール群と説明欄を分けるスプリッタ
        /// </summary>
        private System.Windows.Forms.SplitContainer dSplitterWarningExplain;

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWarningInfo));
            this.dWarningStatusPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dWarningExplainPanel = new System.Windows.Forms.Panel();
            this.pnlCorrectionExplain = new System.Windows.Forms.Panel();
            this.dCorrectionExplain = new CalvaVik.SetupSystem.SS00020.ParameterExplain();
            this.dPnlExplain = new System.Windows.Forms.Panel();
            this.dWarningExplain = new System.Windows.Forms.Label();
            this.dPnlExplainCaption = new System.Windows.Forms.Panel();
            this.dWarningExplainCaption = new System.Windows.Forms.Label();
            this.dCloseButton = new System.Windows.Forms.Button();
            this.dLampExplain = new System.Windows.Forms.Label();
            this.dStatusUpperLine = new System.Windows.Forms.Label();
            this.dStatusLowerLine = new System.Windows.Forms.Label();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dPnlControll = new System.Windows.Forms.Panel();
            this.dSplitterWarningExplain = new System.Windows.Forms.SplitContainer();
            this.pnlBase.SuspendLayout();
            this.dWarningExplainPanel.SuspendLayout();
            this.pnlCorrectionExplain.SuspendLayout();
            this.dPnlExplain.SuspendLayout();
            this.dPnlExplainCaption.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.dPnlControll.SuspendLayout();
            this.dSplitterWarningExplain.Panel1.SuspendLayout();
            this.dSplitterWarningExplain.Panel2.SuspendLayout();
            this.dSplitterWarningExplain.SuspendLayout();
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
            this.pnlBase.Controls.Add(this.dLampExplain);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.dLampExplain, 0);
            // 
            // dWarningStatusPanel
            // 
            this.dWarningStatusPanel.AccessibleDescription = null;
            this.dWarningStatusPanel.AccessibleName = null;
            resources.ApplyResources(this.dWarningStatusPanel, "dWarningStatusPanel");
            this.dWarningStatusPanel.BackgroundImage = null;
            this.dWarningStatusPanel.Font = null;
            this.dWarningStatusPanel.Name = "dWarningStatusPanel";
            // 
            // dWarningExplainPanel
            // 
            this.dWarningExplainPanel.AccessibleDescription = null;
            this.dWarningExplainPanel.AccessibleName = null;
            resources.ApplyResources(this.dWarningExplainPanel, "dWarningExplainPanel");
            this.dWarningExplainPanel.BackgroundImage = null;
            this.dWarningExplainPanel.Controls.Add(this.pnlCorrectionExplain);
            this.dWarningExplainPanel.Controls.Add(this.dPnlExplain);
            this.dWarningExplainPanel.Controls.Add(this.dPnlExplainCaption);
            this.dWarningExplainPanel.Font = null;
            this.dWarningExplainPanel.Name = "dWarningExplainPanel";
            // 
            // pnlCorrectionExplain
            // 
            this.pnlCorrectionExplain.AccessibleDescription = null;
            this.pnlCorrectionExplain.AccessibleName = null;
            resources.ApplyResources(this.pnlCorrectionExplain, "pnlCorrectionExplain");
            this.pnlCorrectionExplain.BackgroundImage = null;
            this.pnlCorrectionExplain.Controls.Add(this.dCorrectionExplain);
            this.pnlCorrectionExplain.Font = null;
            this.pnlCorrectionExplain.Name = "pnlCorrectionExplain";
            // 
            // dCorrectionExplain
            // 
            this.dCorrectionExplain.AccessibleDescription = null;
            this.dCorrectionExplain.AccessibleName = null;
            resources.ApplyResources(this.dCorrectionExplain, "dCorrectionExplain");
            this.dCorrectionExplain.BackgroundImage = null;
            this.dCorrectionExplain.Font = null;
            this.dCorrectionExplain.HelpImage = null;
            this.dCorrectionExplain.HelpText = null;
            this.dCorrectionExplain.ImageDispose = false;
            this.dCorrectionExplain.Name = "dCorrectionExplain";
            // 
            // dPnlExplain
            // 
            this.dPnlExplain.AccessibleDescription = null;
            this.dPnlExplain.AccessibleName = null;
            resources.ApplyResources(this.dPnlExplain, "dPnlExplain");
            this.dPnlExplain.BackColor = System.Drawing.Color.GhostWhite;
            this.dPnlExplain.BackgroundImage = null;
            this.dPnlExplain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dPnlExplain.Controls.Add(this.dWarningExplain);
            this.dPnlExplain.Font = null;
            this.dPnlExplain.Name = "dPnlExplain";
            // 
            // dWarningExplain
            // 
            this.dWarningExplain.AccessibleDescription = null;
            this.dWarningExplain.AccessibleName = null;
            resources.ApplyResources(this.dWarningExplain, "dWarningExplain");
            this.dWarningExplain.BackColor = System.Drawing.Color.GhostWhite;
            this.dWarningExplain.Font = null;
            this.dWarningExplain.Name = "dWarningExplain";
            // 
            // dPnlExplainCaption
            // 
            this.dPnlExplainCaption.AccessibleDescription = null;
            this.dPnlExplainCaption.AccessibleName = null;
            resources.ApplyResources(this.dPnlExplainCaption, "dPnlExplainCaption");
            this.dPnlExplainCaption.BackgroundImage = null;
            this.dPnlExplainCaption.Controls.Add(this.dWarningExplainCaption);
            this.dPnlExplainCaption.Font = null;
            this.dPnlExplainCaption.Name = "dPnlExplainCaption";
            // 
            // dWarningExplainCaption
            // 
            this.dWarningExplainCaption.AccessibleDescription = null;
            this.dWarningExplainCaption.AccessibleName = null;
            resources.ApplyResources(this.dWarningExplainCaption, "dWarningExplainCaption");
            this.dWarningExplainCaption.Font = null;
            this.dWarningExplainCaption.Name = "dWarningExplainCaption";
            // 
            // dCloseButton
            // 
            this.dCloseButton.AccessibleDescription = null;
            this.dCloseButton.AccessibleName = null;
            resources.ApplyResources(this.dCloseButton, "dCloseButton");
            this.dCloseButton.BackgroundImage = null;
            this.dCloseButton.Font = null;
            this.dCloseButton.Name = "dCloseButton";
            this.dCloseButton.UseVisualStyleBackColor = true;
            // 
            // dLampExplain
            // 
            this.dLampExplain.AccessibleDescription = null;
            this.dLampExplain.AccessibleName = null;
            resources.ApplyResources(this.dLampExplain, "dLampExplain");
            this.dLampExplain.Font = null;
            this.dLampExplain.Name = "dLampExplain";
            // 
            // dStatusUpperLine
            // 
            this.dStatusUpperLine.AccessibleDescription = null;
            this.dStatusUpperLine.AccessibleName = null;
            resources.ApplyResources(this.dStatusUpperLine, "dStatusUpperLine");
            this.dStatusUpperLine.BackColor = System.Drawing.Color.Gainsboro;
            this.dStatusUpperLine.Font = null;
            this.dStatusUpperLine.Name = "dStatusUpperLine";
            // 
            // dStatusLowerLine
            // 
            this.dStatusLowerLine.AccessibleDescription = null;
            this.dStatusLowerLine.AccessibleName = null;
            resources.ApplyResources(this.dStatusLowerLine, "dStatusLowerLine");
            this.dStatusLowerLine.BackColor = System.Drawing.Color.Gainsboro;
            this.dStatusLowerLine.Font = null;
            this.dStatusLowerLine.Name = "dStatusLowerLine";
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
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS03020.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
            // 
            // dPnlControll
            // 
            this.dPnlControll.AccessibleDescription = null;
            this.dPnlControll.AccessibleName = null;
            resources.ApplyResources(this.dPnlControll, "dPnlControll");
            this.dPnlControll.BackgroundImage = null;
            this.dPnlControll.Controls.Add(this.dCloseButton);
            this.dPnlControll.Font = null;
            this.dPnlControll.Name = "dPnlControll";
            // 
            // dSplitterWarningExplain
            // 
            this.dSplitterWarningExplain.AccessibleDescription = null;
            this.dSplitterWarningExplain.AccessibleName = null;
            resources.ApplyResources(this.dSplitterWarningExplain, "dSplitterWarningExplain");
            this.dSplitterWarningExplain.BackgroundImage = null;
            this.dSplitterWarningExplain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dSplitterWarningExplain.Font = null;
            this.dSplitterWarningExplain.Name = "dSplitterWarningExplain";
            // 
            // dSplitterWarningExplain.Panel1
            // 
            this.dSplitterWarningExplain.Panel1.AccessibleDescription = null;
            this.dSplitterWarningExplain.Panel1.AccessibleName = null;
            resources.ApplyResources(this.dSplitterWarningExplain.Panel1, "dSplitterWarningExplain.Panel1");
            this.dSplitterWarningExplain.Panel1.BackgroundImage = null;
            this.dSplitterWarningExplain.Panel1.Controls.Add(this.dWarningStatusPanel);
            this.dSplitterWarningExplain.Panel1.Font = null;
            // 
            // dSplitterWarningExplain.Panel2
            // 
            this.dSplitterWarningExplain.Panel2.AccessibleDescription = null;
            this.dSplitterWarningExplain.Panel2.AccessibleName = null;
            resources.ApplyResources(this.dSplitterWarningExplain.Panel2, "dSplitterWarningExplain.Panel2");
            this.dSplitterWarningExplain.Panel2.BackgroundImage = null;
            this.dSplitterWarningExplain.Panel2.Controls.Add(this.dWarningExplainPanel);
            this.dSplitterWarningExplain.Panel2.Font = null;
            // 
            // FrmWarningInfo
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dPnlControll);
            this.Controls.Add(this.dStatusLowerLine);
            this.Controls.Add(this.dSplitterWarningExplain);
            this.Controls.Add(this.dStatusUpperLine);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmWarningInfo";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.dStatusUpperLine, 0);
            this.Controls.SetChildIndex(this.dSplitterWarningExplain, 0);
            this.Controls.SetChildIndex(this.dStatusLowerLine, 0);
            this.Controls.SetChildIndex(this.dPnlControll, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.dWarningExplainPanel.ResumeLayout(false);
            this.dWarningExplainPanel.PerformLayout();
            this.pnlCorrectionExplain.ResumeLayout(false);
            this.pnlCorrectionExplain.PerformLayout();
            this.dPnlExplain.ResumeLayout(false);
            this.dPnlExplainCaption.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dPnlControll.ResumeLayout(false);
            this.dSplitterWarningExplain.Panel1.ResumeLayout(false);
            this.dSplitterWarningExplain.Panel2.ResumeLayout(false);
            this.dSplitterWarningExplain.Panel2.PerformLayout();
            this.dSplitterWarningExplain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
