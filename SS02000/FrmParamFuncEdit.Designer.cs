using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS02000.Properties;

namespace CalvaVik.SetupSystem.SS02000
{
	partial class FrmParamFuncEdit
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
			if ( disposing && (components != null) )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParamFuncEdit));
			this.dTopMenu = new SetupAppMenuStrip();
			this.dTopMenu_File = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.dTopMenu_FileDataFile = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileAddToProject = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.dTopMenu_FileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_Amplifier = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_AmpRead = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_AmpWrite = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopToolbar = new SetupAppToolStrip();
			this.dTopToolbar_FileOpen = new System.Windows.Forms.ToolStripButton();
			this.dTopToolbar_FileSave = new System.Windows.Forms.ToolStripButton();
			this.dTopToolbar_Separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.dTopToolbar_AmpRead = new System.Windows.Forms.ToolStripButton();
			this.dTopToolbar_AmpWrite = new System.Windows.Forms.ToolStripButton();
			this.dFunctionTree = new System.Windows.Forms.TreeView();
			this.dMainSplitter = new System.Windows.Forms.Splitter();
			this.dModelInfoUpperLine = new StraightLineLabel();
			this.dModelInfoLowerLine = new StraightLineLabel();
			this.dMainContainer = new System.Windows.Forms.Panel();
			this.pnlBase.SuspendLayout();
			this.dTopMenu.SuspendLayout();
			this.dTopToolbar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dModelInfoUpperLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dModelInfoLowerLine)).BeginInit();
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
			// dTopMenu
			// 
			this.dTopMenu.AccessibleDescription = null;
			this.dTopMenu.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu, "dTopMenu");
			this.dTopMenu.BackgroundImage = null;
			this.dTopMenu.Font = null;
			this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_File,
            this.dTopMenu_Amplifier,
            this.dTopMenu_Help});
			this.dTopMenu.Name = "dTopMenu";
			// 
			// dTopMenu_File
			// 
			this.dTopMenu_File.AccessibleDescription = null;
			this.dTopMenu_File.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_File, "dTopMenu_File");
			this.dTopMenu_File.BackgroundImage = null;
			this.dTopMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_FileOpen,
            this.dTopMenu_FileSave,
            this.dTopMenu_FileSaveAs,
            this.dTopMenu_FileSeparator1,
            this.dTopMenu_FileDataFile,
            this.dTopMenu_FileAddToProject,
            this.dTopMenu_FileSeparator2,
            this.dTopMenu_FileClose});
			this.dTopMenu_File.Name = "dTopMenu_File";
			this.dTopMenu_File.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_FileOpen
			// 
			this.dTopMenu_FileOpen.AccessibleDescription = null;
			this.dTopMenu_FileOpen.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileOpen, "dTopMenu_FileOpen");
			this.dTopMenu_FileOpen.BackgroundImage = null;
			this.dTopMenu_FileOpen.Name = "dTopMenu_FileOpen";
			this.dTopMenu_FileOpen.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_FileSave
			// 
			this.dTopMenu_FileSave.AccessibleDescription = null;
			this.dTopMenu_FileSave.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileSave, "dTopMenu_FileSave");
			this.dTopMenu_FileSave.BackgroundImage = null;
			this.dTopMenu_FileSave.Name = "dTopMenu_FileSave";
			this.dTopMenu_FileSave.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_FileSaveAs
			// 
			this.dTopMenu_FileSaveAs.AccessibleDescription = null;
			this.dTopMenu_FileSaveAs.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileSaveAs, "dTopMenu_FileSaveAs");
			this.dTopMenu_FileSaveAs.BackgroundImage = null;
			this.dTopMenu_FileSaveAs.Name = "dTopMenu_FileSaveAs";
			this.dTopMenu_FileSaveAs.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_FileSeparator1
			// 
			this.dTopMenu_FileSeparator1.AccessibleDescription = null;
			this.dTopMenu_FileSeparator1.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileSeparator1, "dTopMenu_FileSeparator1");
			this.dTopMenu_FileSeparator1.Name = "dTopMenu_FileSeparator1";
			// 
			// dTopMenu_FileDataFile
			// 
			this.dTopMenu_FileDataFile.AccessibleDescription = null;
			this.dTopMenu_FileDataFile.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileDataFile, "dTopMenu_FileDataFile");
			this.dTopMenu_FileDataFile.BackgroundImage = null;
			this.dTopMenu_FileDataFile.Name = "dTopMenu_FileDataFile";
			this.dTopMenu_FileDataFile.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_FileAddToProject
			// 
			this.dTopMenu_FileAddToProject.AccessibleDescription = null;
			this.dTopMenu_FileAddToProject.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileAddToProject, "dTopMenu_FileAddToProject");
			this.dTopMenu_FileAddToProject.BackgroundImage = null;
			this.dTopMenu_FileAddToProject.Name = "dTopMenu_FileAddToProject";
			this.dTopMenu_FileAddToProject.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_FileSeparator2
			// 
			this.dTopMenu_FileSeparator2.AccessibleDescription = null;
			this.dTopMenu_FileSeparator2.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileSeparator2, "dTopMenu_FileSeparator2");
			this.dTopMenu_FileSeparator2.Name = "dTopMenu_FileSeparator2";
			// 
			// dTopMenu_FileClose
			// 
			this.dTopMenu_FileClose.AccessibleDescription = null;
			this.dTopMenu_FileClose.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileClose, "dTopMenu_FileClose");
			this.dTopMenu_FileClose.BackgroundImage = null;
			this.dTopMenu_FileClose.Name = "dTopMenu_FileClose";
			this.dTopMenu_FileClose.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_Amplifier
			// 
			this.dTopMenu_Amplifier.AccessibleDescription = null;
			this.dTopMenu_Amplifier.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_Amplifier, "dTopMenu_Amplifier");
			this.dTopMenu_Amplifier.BackgroundImage = null;
			this.dTopMenu_Amplifier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_AmpRead,
            this.dTopMenu_AmpWrite});
			this.dTopMenu_Amplifier.Name = "dTopMenu_Amplifier";
			this.dTopMenu_Amplifier.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_AmpRead
			// 
			this.dTopMenu_AmpRead.AccessibleDescription = null;
			this.dTopMenu_AmpRead.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_AmpRead, "dTopMenu_AmpRead");
			this.dTopMenu_AmpRead.BackgroundImage = null;
			this.dTopMenu_AmpRead.Name = "dTopMenu_AmpRead";
			this.dTopMenu_AmpRead.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_AmpWrite
			// 
			this.dTopMenu_AmpWrite.AccessibleDescription = null;
			this.dTopMenu_AmpWrite.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_AmpWrite, "dTopMenu_AmpWrite");
			this.dTopMenu_AmpWrite.BackgroundImage = null;
			this.dTopMenu_AmpWrite.Name = "dTopMenu_AmpWrite";
			this.dTopMenu_AmpWrite.ShortcutKeyDisplayString = null;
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
			this.dTopMenu_Help.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
			this.dTopMenu_Help.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_HelpManual
			// 
			this.dTopMenu_HelpManual.AccessibleDescription = null;
			this.dTopMenu_HelpManual.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
			this.dTopMenu_HelpManual.BackgroundImage = null;
			this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_HelpManual;
			this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
			this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
			// 
			// dTopToolbar
			// 
			this.dTopToolbar.AccessibleDescription = null;
			this.dTopToolbar.AccessibleName = null;
			resources.ApplyResources(this.dTopToolbar, "dTopToolbar");
			this.dTopToolbar.BackgroundImage = null;
			this.dTopToolbar.Font = null;
			this.dTopToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopToolbar_FileOpen,
            this.dTopToolbar_FileSave,
            this.dTopToolbar_Separator1,
            this.dTopToolbar_AmpRead,
            this.dTopToolbar_AmpWrite});
			this.dTopToolbar.Name = "dTopToolbar";
			// 
			// dTopToolbar_FileOpen
			// 
			this.dTopToolbar_FileOpen.AccessibleDescription = null;
			this.dTopToolbar_FileOpen.AccessibleName = null;
			resources.ApplyResources(this.dTopToolbar_FileOpen, "dTopToolbar_FileOpen");
			this.dTopToolbar_FileOpen.BackgroundImage = null;
			this.dTopToolbar_FileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dTopToolbar_FileOpen.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_FileOpen;
			this.dTopToolbar_FileOpen.Name = "dTopToolbar_FileOpen";
			// 
			// dTopToolbar_FileSave
			// 
			this.dTopToolbar_FileSave.AccessibleDescription = null;
			this.dTopToolbar_FileSave.AccessibleName = null;
			resources.ApplyResources(this.dTopToolbar_FileSave, "dTopToolbar_FileSave");
			this.dTopToolbar_FileSave.BackgroundImage = null;
			this.dTopToolbar_FileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dTopToolbar_FileSave.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_FileSave;
			this.dTopToolbar_FileSave.Name = "dTopToolbar_FileSave";
			// 
			// dTopToolbar_Separator1
			// 
			this.dTopToolbar_Separator1.AccessibleDescription = null;
			this.dTopToolbar_Separator1.AccessibleName = null;
			resources.ApplyResources(this.dTopToolbar_Separator1, "dTopToolbar_Separator1");
			this.dTopToolbar_Separator1.Name = "dTopToolbar_Separator1";
			// 
			// dTopToolbar_AmpRead
			// 
			this.dTopToolbar_AmpRead.AccessibleDescription = null;
			this.dTopToolbar_AmpRead.AccessibleName = null;
			resources.ApplyResources(this.dTopToolbar_AmpRead, "dTopToolbar_AmpRead");
			this.dTopToolbar_AmpRead.BackgroundImage = null;
			this.dTopToolbar_AmpRead.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_ParameterRead;
			this.dTopToolbar_AmpRead.Name = "dTopToolbar_AmpRead";
			// 
			// dTopToolbar_AmpWrite
			// 
			this.dTopToolbar_AmpWrite.AccessibleDescription = null;
			this.dTopToolbar_AmpWrite.AccessibleName = null;
			resources.ApplyResources(this.dTopToolbar_AmpWrite, "dTopToolbar_AmpWrite");
			this.dTopToolbar_AmpWrite.BackgroundImage = null;
			this.dTopToolbar_AmpWrite.Image = global::CalvaVik.SetupSystem.SS02000.Properties.Resources.ToolIcon_ParameterWrite;
			this.dTopToolbar_AmpWrite.Name = "dTopToolbar_AmpWrite";
			// 
			// dFunctionTree
			// 
			this.dFunctionTree.AccessibleDescription = null;
			this.dFunctionTree.AccessibleName = null;
			resources.ApplyResources(this.dFunctionTree, "dFunctionTree");
			this.dFunctionTree.BackgroundImage = null;
			this.dFunctionTree.Font = null;
			this.dFunctionTree.ItemHeight = 23;
			this.dFunctionTree.Name = "dFunctionTree";
			// 
			// dMainSplitter
			// 
			this.dMainSplitter.AccessibleDescription = null;
			this.dMainSplitter.AccessibleName = null;
			resources.ApplyResources(this.dMainSplitter, "dMainSplitter");
			this.dMainSplitter.BackgroundImage = null;
			this.dMainSplitter.Font = null;
			this.dMainSplitter.Name = "dMainSplitter";
			this.dMainSplitter.TabStop = false;
			// 
			// dModelInfoUpperLine
			// 
			this.dModelInfoUpperLine.AccessibleDescription = null;
			this.dModelInfoUpperLine.AccessibleName = null;
			resources.ApplyResources(this.dModelInfoUpperLine, "dModelInfoUpperLine");
			this.dModelInfoUpperLine.BackgroundImage = null;
			this.dModelInfoUpperLine.Font = null;
			this.dModelInfoUpperLine.LineColor = System.Drawing.SystemColors.ControlLight;
			this.dModelInfoUpperLine.Name = "dModelInfoUpperLine";
			// 
			// dModelInfoLowerLine
			// 
			this.dModelInfoLowerLine.AccessibleDescription = null;
			this.dModelInfoLowerLine.AccessibleName = null;
			resources.ApplyResources(this.dModelInfoLowerLine, "dModelInfoLowerLine");
			this.dModelInfoLowerLine.BackgroundImage = null;
			this.dModelInfoLowerLine.Font = null;
			this.dModelInfoLowerLine.LineColor = System.Drawing.SystemColors.ControlLight;
			this.dModelInfoLowerLine.Name = "dModelInfoLowerLine";
			// 
			// dMainContainer
			// 
			this.dMainContainer.AccessibleDescription = null;
			this.dMainContainer.AccessibleName = null;
			resources.ApplyResources(this.dMainContainer, "dMainContainer");
			this.dMainContainer.BackgroundImage = null;
			this.dMainContainer.Font = null;
			this.dMainContainer.Name = "dMainContainer";
			// 
			// FrmParamFuncEdit
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dMainContainer);
			this.Controls.Add(this.dModelInfoLowerLine);
			this.Controls.Add(this.dModelInfoUpperLine);
			this.Controls.Add(this.dMainSplitter);
			this.Controls.Add(this.dFunctionTree);
			this.Controls.Add(this.dTopToolbar);
			this.Controls.Add(this.dTopMenu);
			this.Font = null;
			this.Icon = null;
			this.Name = "FrmParamFuncEdit";
			this.Controls.SetChildIndex(this.dTopMenu, 0);
			this.Controls.SetChildIndex(this.dTopToolbar, 0);
			this.Controls.SetChildIndex(this.dFunctionTree, 0);
			this.Controls.SetChildIndex(this.dMainSplitter, 0);
			this.Controls.SetChildIndex(this.dModelInfoUpperLine, 0);
			this.Controls.SetChildIndex(this.pnlBase, 0);
			this.Controls.SetChildIndex(this.dModelInfoLowerLine, 0);
			this.Controls.SetChildIndex(this.dMainContainer, 0);
			this.pnlBase.ResumeLayout(false);
			this.dTopMenu.ResumeLayout(false);
			this.dTopMenu.PerformLayout();
			this.dTopToolbar.ResumeLayout(false);
			this.dTopToolbar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dModelInfoUpperLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dModelInfoLowerLine)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>メニューストリップクラスのインスタンスを保持します。</summary>
		private SetupAppMenuStrip dTopMenu;

		/// <summary>メニュー「ファイル」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_File;

		/// <summary>メニュー「開く」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_FileOpen;

		/// <summary>メニュー「上書き保存する」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_FileSave;

		/// <summary>メニュー「名前を付けて保存する」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_FileSaveAs;

		/// <summary>ファイルメニュー一番目のセパレータを保持します。</summary>
		private ToolStripSeparator dTopMenu_FileSeparator1;

		/// <summary>メニュー「保存ファイル」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_FileDataFile;

		/// <summary>メニュー「プロジェクトの編集ファイルに登録する」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_FileAddToProject;

		/// <summary>ファイルメニュー二番目のセパレータを保持します。</summary>
		private ToolStripSeparator dTopMenu_FileSeparator2;

		/// <summary>メニュー「閉じる」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_FileClose;

		/// <summary>メニュー「アンプ」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_Amplifier;

		/// <summary>メニュー「アンプ読込」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_AmpRead;

		/// <summary>メニュー「アンプ書込」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_AmpWrite;

		/// <summary>メニュー「ヘルプ」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_Help;

		/// <summary>メニュー「機能別取扱説明書」を保持します。</summary>
		private ToolStripMenuItem dTopMenu_HelpManual;

		/// <summary>ツールストリップクラスのインスタンスを保持します。</summary>
		private SetupAppToolStrip dTopToolbar;

		/// <summary>ツールバー「開く」ボタンを保持します。</summary>
		private ToolStripButton dTopToolbar_FileOpen;

		/// <summary>ツールバー「保存」ボタンを保持します。</summary>
		private ToolStripButton dTopToolbar_FileSave;

		/// <summary>ツールバーのセパレータを保持します。</summary>
		private ToolStripSeparator dTopToolbar_Separator1;

		/// <summary>ツールバー「アンプ読込」ボタンを保持します。</summary>
		private ToolStripButton dTopToolbar_AmpRead;

		/// <summary>ツールバー「アンプ書込」ボタンを保持します。</summary>
		private ToolStripButton dTopToolbar_AmpWrite;

		/// <summary>ツリービュー クラスのインスタンスを保持します。</summary>
		private TreeView dFunctionTree;

		/// <summary>分割バーのインスタンスを保持します。</summary>
		private Splitter dMainSplitter;

		/// <summary>境界線上部描画コントロールを保持します。</summary>
		private StraightLineLabel dModelInfoUpperLine;

		/// <summary>境界線下部描画コントロールを保持します。</summary>
		private StraightLineLabel dModelInfoLowerLine;

		/// <summary>メインパネルコントロールを保持します。</summary>
		private Panel dMainContainer;
	}
}
