namespace CalvaVik.SetupSystem.SS05000
{
    partial class FrmFFT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFFT));
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenuItem_FileDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FileAddProject = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenuItem_FilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FileCopyClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_FileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenuItem_FileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_View = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewPreProc = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewPreProc_None = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewPreProc_CutDownStationary = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewWndFunc = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewWndFunc_Rctangular = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewWndFunc_Hanning = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewWndFunc_Hamming = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewAlgorithm = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2 = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolbar = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dToolbar_FileOpen = new System.Windows.Forms.ToolStripButton();
            this.dToolbar_FileSave = new System.Windows.Forms.ToolStripButton();
            this.dToolbar_FileAddProject = new System.Windows.Forms.ToolStripButton();
            this.dToolbar_Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dToolbar_FilePrintPreview = new System.Windows.Forms.ToolStripButton();
            this.dToolbar_FilePrint = new System.Windows.Forms.ToolStripButton();
            this.dToolbar_FileCopyClipboard = new System.Windows.Forms.ToolStripButton();
            this.dToolbar_Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dToolbar_InfoPane = new System.Windows.Forms.ToolStripButton();
            this.dCursorGroup = new System.Windows.Forms.GroupBox();
            this.dCursor2_PowerValue = new System.Windows.Forms.TextBox();
            this.dCursor2_FreqValue = new System.Windows.Forms.TextBox();
            this.dCursor2_Move = new System.Windows.Forms.HScrollBar();
            this.dCursor2_Caption = new System.Windows.Forms.Label();
            this.dCursor2_ColorLegend = new System.Windows.Forms.Label();
            this.dCursor_PowerUnit = new System.Windows.Forms.Label();
            this.dCursor1_PowerValue = new System.Windows.Forms.TextBox();
            this.dCursor_FreqUnit = new System.Windows.Forms.Label();
            this.dCursor1_FreqValue = new System.Windows.Forms.TextBox();
            this.dCursor1_Move = new System.Windows.Forms.HScrollBar();
            this.dCursor1_Caption = new System.Windows.Forms.Label();
            this.dCursor1_ColorLegend = new System.Windows.Forms.Label();
            this.dCursorEnable = new System.Windows.Forms.CheckBox();
            this.dGraphColorLegend = new System.Windows.Forms.Label();
            this.dGraphRangeCaption = new System.Windows.Forms.Label();
            this.dGraphRangeSelect = new System.Windows.Forms.ComboBox();
            this.dGraphRangeUnit = new System.Windows.Forms.Label();
            this.dGraphRangeAuto = new System.Windows.Forms.Button();
            this.dGraphCtrlPanel = new System.Windows.Forms.Panel();
            this.dGraphOffsetUnit = new System.Windows.Forms.Label();
            this.dGraphOffsetValue = new System.Windows.Forms.NumericUpDown();
            this.dGraphOffsetCaption = new System.Windows.Forms.Label();
            this.dGraphCtrlGroup = new System.Windows.Forms.GroupBox();
            this.dInformationGroup = new System.Windows.Forms.GroupBox();
            this.dInfoCommentCaption = new System.Windows.Forms.Label();
            this.dInfoCommentText = new System.Windows.Forms.TextBox();
            this.dSourceInfoGroup = new System.Windows.Forms.GroupBox();
            this.dSrcInfoDataPointsValue = new System.Windows.Forms.TextBox();
            this.dSrcInfoDataPointsCaption = new System.Windows.Forms.Label();
            this.dSrcInfoSamplePeriodValue = new System.Windows.Forms.TextBox();
            this.dSrcInfoSamplePeriodCaption = new System.Windows.Forms.Label();
            this.dSrcInfoDataNameValue = new System.Windows.Forms.TextBox();
            this.dSrcInfoDataNameCaption = new System.Windows.Forms.Label();
            this.dInformationPane = new System.Windows.Forms.Panel();
            this.dStateInfoLabel = new System.Windows.Forms.Label();
            this.dBottomPanel = new System.Windows.Forms.Panel();
            this.dAttentionPicture = new System.Windows.Forms.PictureBox();
            this.dAttentionMessage = new System.Windows.Forms.Label();
            this.dGraphPanel = new System.Windows.Forms.Panel();
            this.dFFTGraph = new CalvaVik.SetupSystem.SS05000.GraphFFT();
            this.dGraphAreaCursorPanel = new System.Windows.Forms.Panel();
            this.dGraphAreaCursor2Panel = new System.Windows.Forms.Panel();
            this.dGraphAreaCursor2_PowerUnit = new System.Windows.Forms.Label();
            this.dGraphAreaCursor2_PowerValue = new System.Windows.Forms.TextBox();
            this.dGraphAreaCursor2_FreqUnit = new System.Windows.Forms.Label();
            this.dGraphAreaCursor2_FreqValue = new System.Windows.Forms.TextBox();
            this.dGraphAreaCursor2_ColoeLegend = new System.Windows.Forms.Label();
            this.dGraphAreaCursor1Panel = new System.Windows.Forms.Panel();
            this.dGraphAreaCursor1_PowerUnit = new System.Windows.Forms.Label();
            this.dGraphAreaCursor1_PowerValue = new System.Windows.Forms.TextBox();
            this.dGraphAreaCursor1_FreqUnit = new System.Windows.Forms.Label();
            this.dGraphAreaCursor1_FreqValue = new System.Windows.Forms.TextBox();
            this.dGraphAreaCursor1_ColoeLegend = new System.Windows.Forms.Label();
            this.pnlBase.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.dToolbar.SuspendLayout();
            this.dCursorGroup.SuspendLayout();
            this.dGraphCtrlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGraphOffsetValue)).BeginInit();
            this.dGraphCtrlGroup.SuspendLayout();
            this.dInformationGroup.SuspendLayout();
            this.dSourceInfoGroup.SuspendLayout();
            this.dInformationPane.SuspendLayout();
            this.dBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAttentionPicture)).BeginInit();
            this.dGraphPanel.SuspendLayout();
            this.dGraphAreaCursorPanel.SuspendLayout();
            this.dGraphAreaCursor2Panel.SuspendLayout();
            this.dGraphAreaCursor1Panel.SuspendLayout();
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
            this.dTopMenuItem_File,
            this.dTopMenuItem_View});
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenuItem_File
            // 
            this.dTopMenuItem_File.AccessibleDescription = null;
            this.dTopMenuItem_File.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_File, "dTopMenuItem_File");
            this.dTopMenuItem_File.BackgroundImage = null;
            this.dTopMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_FileOpen,
            this.dTopMenuItem_FileSave,
            this.dTopMenuItem_FileSaveAs,
            this.dTopMenuItem_FileSeparator1,
            this.dTopMenuItem_FileDataFile,
            this.dTopMenuItem_FileAddProject,
            this.dTopMenuItem_FileSeparator2,
            this.dTopMenuItem_FilePageSetup,
            this.dTopMenuItem_FilePrintPreview,
            this.dTopMenuItem_FilePrint,
            this.dTopMenuItem_FileCopyClipboard,
            this.dTopMenuItem_FileSeparator3,
            this.dTopMenuItem_FileClose});
            this.dTopMenuItem_File.Name = "dTopMenuItem_File";
            this.dTopMenuItem_File.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FileOpen
            // 
            this.dTopMenuItem_FileOpen.AccessibleDescription = null;
            this.dTopMenuItem_FileOpen.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileOpen, "dTopMenuItem_FileOpen");
            this.dTopMenuItem_FileOpen.BackgroundImage = null;
            this.dTopMenuItem_FileOpen.Name = "dTopMenuItem_FileOpen";
            this.dTopMenuItem_FileOpen.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FileSave
            // 
            this.dTopMenuItem_FileSave.AccessibleDescription = null;
            this.dTopMenuItem_FileSave.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileSave, "dTopMenuItem_FileSave");
            this.dTopMenuItem_FileSave.BackgroundImage = null;
            this.dTopMenuItem_FileSave.Name = "dTopMenuItem_FileSave";
            this.dTopMenuItem_FileSave.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FileSaveAs
            // 
            this.dTopMenuItem_FileSaveAs.AccessibleDescription = null;
            this.dTopMenuItem_FileSaveAs.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileSaveAs, "dTopMenuItem_FileSaveAs");
            this.dTopMenuItem_FileSaveAs.BackgroundImage = null;
            this.dTopMenuItem_FileSaveAs.Name = "dTopMenuItem_FileSaveAs";
            this.dTopMenuItem_FileSaveAs.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FileSeparator1
            // 
            this.dTopMenuItem_FileSeparator1.AccessibleDescription = null;
            this.dTopMenuItem_FileSeparator1.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileSeparator1, "dTopMenuItem_FileSeparator1");
            this.dTopMenuItem_FileSeparator1.Name = "dTopMenuItem_FileSeparator1";
            // 
            // dTopMenuItem_FileDataFile
            // 
            this.dTopMenuItem_FileDataFile.AccessibleDescription = null;
            this.dTopMenuItem_FileDataFile.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileDataFile, "dTopMenuItem_FileDataFile");
            this.dTopMenuItem_FileDataFile.BackgroundImage = null;
            this.dTopMenuItem_FileDataFile.Name = "dTopMenuItem_FileDataFile";
            this.dTopMenuItem_FileDataFile.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FileAddProject
            // 
            this.dTopMenuItem_FileAddProject.AccessibleDescription = null;
            this.dTopMenuItem_FileAddProject.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileAddProject, "dTopMenuItem_FileAddProject");
            this.dTopMenuItem_FileAddProject.BackgroundImage = null;
            this.dTopMenuItem_FileAddProject.Name = "dTopMenuItem_FileAddProject";
            this.dTopMenuItem_FileAddProject.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FileSeparator2
            // 
            this.dTopMenuItem_FileSeparator2.AccessibleDescription = null;
            this.dTopMenuItem_FileSeparator2.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileSeparator2, "dTopMenuItem_FileSeparator2");
            this.dTopMenuItem_FileSeparator2.Name = "dTopMenuItem_FileSeparator2";
            // 
            // dTopMenuItem_FilePageSetup
            // 
            this.dTopMenuItem_FilePageSetup.AccessibleDescription = null;
            this.dTopMenuItem_FilePageSetup.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FilePageSetup, "dTopMenuItem_FilePageSetup");
            this.dTopMenuItem_FilePageSetup.BackgroundImage = null;
            this.dTopMenuItem_FilePageSetup.Name = "dTopMenuItem_FilePageSetup";
            this.dTopMenuItem_FilePageSetup.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FilePrintPreview
            // 
            this.dTopMenuItem_FilePrintPreview.AccessibleDescription = null;
            this.dTopMenuItem_FilePrintPreview.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FilePrintPreview, "dTopMenuItem_FilePrintPreview");
            this.dTopMenuItem_FilePrintPreview.BackgroundImage = null;
            this.dTopMenuItem_FilePrintPreview.Name = "dTopMenuItem_FilePrintPreview";
            this.dTopMenuItem_FilePrintPreview.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FilePrint
            // 
            this.dTopMenuItem_FilePrint.AccessibleDescription = null;
            this.dTopMenuItem_FilePrint.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FilePrint, "dTopMenuItem_FilePrint");
            this.dTopMenuItem_FilePrint.BackgroundImage = null;
            this.dTopMenuItem_FilePrint.Name = "dTopMenuItem_FilePrint";
            this.dTopMenuItem_FilePrint.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FileCopyClipboard
            // 
            this.dTopMenuItem_FileCopyClipboard.AccessibleDescription = null;
            this.dTopMenuItem_FileCopyClipboard.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileCopyClipboard, "dTopMenuItem_FileCopyClipboard");
            this.dTopMenuItem_FileCopyClipboard.BackgroundImage = null;
            this.dTopMenuItem_FileCopyClipboard.Name = "dTopMenuItem_FileCopyClipboard";
            this.dTopMenuItem_FileCopyClipboard.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_FileSeparator3
            // 
            this.dTopMenuItem_FileSeparator3.AccessibleDescription = null;
            this.dTopMenuItem_FileSeparator3.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileSeparator3, "dTopMenuItem_FileSeparator3");
            this.dTopMenuItem_FileSeparator3.Name = "dTopMenuItem_FileSeparator3";
            // 
            // dTopMenuItem_FileClose
            // 
            this.dTopMenuItem_FileClose.AccessibleDescription = null;
            this.dTopMenuItem_FileClose.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_FileClose, "dTopMenuItem_FileClose");
            this.dTopMenuItem_FileClose.BackgroundImage = null;
            this.dTopMenuItem_FileClose.Name = "dTopMenuItem_FileClose";
            this.dTopMenuItem_FileClose.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_View
            // 
            this.dTopMenuItem_View.AccessibleDescription = null;
            this.dTopMenuItem_View.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_View, "dTopMenuItem_View");
            this.dTopMenuItem_View.BackgroundImage = null;
            this.dTopMenuItem_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_ViewPreProc,
            this.dTopMenuItem_ViewWndFunc,
            this.dTopMenuItem_ViewAlgorithm});
            this.dTopMenuItem_View.Name = "dTopMenuItem_View";
            this.dTopMenuItem_View.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewPreProc
            // 
            this.dTopMenuItem_ViewPreProc.AccessibleDescription = null;
            this.dTopMenuItem_ViewPreProc.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewPreProc, "dTopMenuItem_ViewPreProc");
            this.dTopMenuItem_ViewPreProc.BackgroundImage = null;
            this.dTopMenuItem_ViewPreProc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_ViewPreProc_None,
            this.dTopMenuItem_ViewPreProc_CutDownStationary});
            this.dTopMenuItem_ViewPreProc.Name = "dTopMenuItem_ViewPreProc";
            this.dTopMenuItem_ViewPreProc.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewPreProc_None
            // 
            this.dTopMenuItem_ViewPreProc_None.AccessibleDescription = null;
            this.dTopMenuItem_ViewPreProc_None.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewPreProc_None, "dTopMenuItem_ViewPreProc_None");
            this.dTopMenuItem_ViewPreProc_None.BackgroundImage = null;
            this.dTopMenuItem_ViewPreProc_None.Name = "dTopMenuItem_ViewPreProc_None";
            this.dTopMenuItem_ViewPreProc_None.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewPreProc_CutDownStationary
            // 
            this.dTopMenuItem_ViewPreProc_CutDownStationary.AccessibleDescription = null;
            this.dTopMenuItem_ViewPreProc_CutDownStationary.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewPreProc_CutDownStationary, "dTopMenuItem_ViewPreProc_CutDownStationary");
            this.dTopMenuItem_ViewPreProc_CutDownStationary.BackgroundImage = null;
            this.dTopMenuItem_ViewPreProc_CutDownStationary.Name = "dTopMenuItem_ViewPreProc_CutDownStationary";
            this.dTopMenuItem_ViewPreProc_CutDownStationary.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewWndFunc
            // 
            this.dTopMenuItem_ViewWndFunc.AccessibleDescription = null;
            this.dTopMenuItem_ViewWndFunc.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewWndFunc, "dTopMenuItem_ViewWndFunc");
            this.dTopMenuItem_ViewWndFunc.BackgroundImage = null;
            this.dTopMenuItem_ViewWndFunc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_ViewWndFunc_Rctangular,
            this.dTopMenuItem_ViewWndFunc_Hanning,
            this.dTopMenuItem_ViewWndFunc_Hamming});
            this.dTopMenuItem_ViewWndFunc.Name = "dTopMenuItem_ViewWndFunc";
            this.dTopMenuItem_ViewWndFunc.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewWndFunc_Rctangular
            // 
            this.dTopMenuItem_ViewWndFunc_Rctangular.AccessibleDescription = null;
            this.dTopMenuItem_ViewWndFunc_Rctangular.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewWndFunc_Rctangular, "dTopMenuItem_ViewWndFunc_Rctangular");
            this.dTopMenuItem_ViewWndFunc_Rctangular.BackgroundImage = null;
            this.dTopMenuItem_ViewWndFunc_Rctangular.Name = "dTopMenuItem_ViewWndFunc_Rctangular";
            this.dTopMenuItem_ViewWndFunc_Rctangular.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewWndFunc_Hanning
            // 
            this.dTopMenuItem_ViewWndFunc_Hanning.AccessibleDescription = null;
            this.dTopMenuItem_ViewWndFunc_Hanning.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewWndFunc_Hanning, "dTopMenuItem_ViewWndFunc_Hanning");
            this.dTopMenuItem_ViewWndFunc_Hanning.BackgroundImage = null;
            this.dTopMenuItem_ViewWndFunc_Hanning.Name = "dTopMenuItem_ViewWndFunc_Hanning";
            this.dTopMenuItem_ViewWndFunc_Hanning.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewWndFunc_Hamming
            // 
            this.dTopMenuItem_ViewWndFunc_Hamming.AccessibleDescription = null;
            this.dTopMenuItem_ViewWndFunc_Hamming.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewWndFunc_Hamming, "dTopMenuItem_ViewWndFunc_Hamming");
            this.dTopMenuItem_ViewWndFunc_Hamming.BackgroundImage = null;
            this.dTopMenuItem_ViewWndFunc_Hamming.Name = "dTopMenuItem_ViewWndFunc_Hamming";
            this.dTopMenuItem_ViewWndFunc_Hamming.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewAlgorithm
            // 
            this.dTopMenuItem_ViewAlgorithm.AccessibleDescription = null;
            this.dTopMenuItem_ViewAlgorithm.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewAlgorithm, "dTopMenuItem_ViewAlgorithm");
            this.dTopMenuItem_ViewAlgorithm.BackgroundImage = null;
            this.dTopMenuItem_ViewAlgorithm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix,
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2});
            this.dTopMenuItem_ViewAlgorithm.Name = "dTopMenuItem_ViewAlgorithm";
            this.dTopMenuItem_ViewAlgorithm.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix
            // 
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix.AccessibleDescription = null;
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix, "dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix");
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix.BackgroundImage = null;
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix.Name = "dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix";
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix.ShortcutKeyDisplayString = null;
            // 
            // dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2
            // 
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2.AccessibleDescription = null;
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2.AccessibleName = null;
            resources.ApplyResources(this.dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2, "dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2");
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2.BackgroundImage = null;
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2.Name = "dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2";
            this.dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2.ShortcutKeyDisplayString = null;
            // 
            // dToolbar
            // 
            this.dToolbar.AccessibleDescription = null;
            this.dToolbar.AccessibleName = null;
            resources.ApplyResources(this.dToolbar, "dToolbar");
            this.dToolbar.BackgroundImage = null;
            this.dToolbar.Font = null;
            this.dToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dToolbar_FileOpen,
            this.dToolbar_FileSave,
            this.dToolbar_FileAddProject,
            this.dToolbar_Separator1,
            this.dToolbar_FilePrintPreview,
            this.dToolbar_FilePrint,
            this.dToolbar_FileCopyClipboard,
            this.dToolbar_Separator2,
            this.dToolbar_InfoPane});
            this.dToolbar.Name = "dToolbar";
            // 
            // dToolbar_FileOpen
            // 
            this.dToolbar_FileOpen.AccessibleDescription = null;
            this.dToolbar_FileOpen.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_FileOpen, "dToolbar_FileOpen");
            this.dToolbar_FileOpen.BackgroundImage = null;
            this.dToolbar_FileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbar_FileOpen.Name = "dToolbar_FileOpen";
            // 
            // dToolbar_FileSave
            // 
            this.dToolbar_FileSave.AccessibleDescription = null;
            this.dToolbar_FileSave.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_FileSave, "dToolbar_FileSave");
            this.dToolbar_FileSave.BackgroundImage = null;
            this.dToolbar_FileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbar_FileSave.Image = global::CalvaVik.SetupSystem.SS05000.Properties.Resources.ToolIcon_FileSave;
            this.dToolbar_FileSave.Name = "dToolbar_FileSave";
            // 
            // dToolbar_FileAddProject
            // 
            this.dToolbar_FileAddProject.AccessibleDescription = null;
            this.dToolbar_FileAddProject.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_FileAddProject, "dToolbar_FileAddProject");
            this.dToolbar_FileAddProject.BackgroundImage = null;
            this.dToolbar_FileAddProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbar_FileAddProject.Image = global::CalvaVik.SetupSystem.SS05000.Properties.Resources.ToolIcon_FileProjectAdd;
            this.dToolbar_FileAddProject.Name = "dToolbar_FileAddProject";
            // 
            // dToolbar_Separator1
            // 
            this.dToolbar_Separator1.AccessibleDescription = null;
            this.dToolbar_Separator1.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_Separator1, "dToolbar_Separator1");
            this.dToolbar_Separator1.Name = "dToolbar_Separator1";
            // 
            // dToolbar_FilePrintPreview
            // 
            this.dToolbar_FilePrintPreview.AccessibleDescription = null;
            this.dToolbar_FilePrintPreview.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_FilePrintPreview, "dToolbar_FilePrintPreview");
            this.dToolbar_FilePrintPreview.BackgroundImage = null;
            this.dToolbar_FilePrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbar_FilePrintPreview.Image = global::CalvaVik.SetupSystem.SS05000.Properties.Resources.ToolIcon_FilePrintPreview;
            this.dToolbar_FilePrintPreview.Name = "dToolbar_FilePrintPreview";
            // 
            // dToolbar_FilePrint
            // 
            this.dToolbar_FilePrint.AccessibleDescription = null;
            this.dToolbar_FilePrint.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_FilePrint, "dToolbar_FilePrint");
            this.dToolbar_FilePrint.BackgroundImage = null;
            this.dToolbar_FilePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbar_FilePrint.Image = global::CalvaVik.SetupSystem.SS05000.Properties.Resources.ToolIcon_FilePrint;
            this.dToolbar_FilePrint.Name = "dToolbar_FilePrint";
            // 
            // dToolbar_FileCopyClipboard
            // 
            this.dToolbar_FileCopyClipboard.AccessibleDescription = null;
            this.dToolbar_FileCopyClipboard.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_FileCopyClipboard, "dToolbar_FileCopyClipboard");
            this.dToolbar_FileCopyClipboard.BackgroundImage = null;
            this.dToolbar_FileCopyClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbar_FileCopyClipboard.Image = global::CalvaVik.SetupSystem.SS05000.Properties.Resources.ToolIcon_FileCopy;
            this.dToolbar_FileCopyClipboard.Name = "dToolbar_FileCopyClipboard";
            // 
            // dToolbar_Separator2
            // 
            this.dToolbar_Separator2.AccessibleDescription = null;
            this.dToolbar_Separator2.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_Separator2, "dToolbar_Separator2");
            this.dToolbar_Separator2.Name = "dToolbar_Separator2";
            // 
            // dToolbar_InfoPane
            // 
            this.dToolbar_InfoPane.AccessibleDescription = null;
            this.dToolbar_InfoPane.AccessibleName = null;
            resources.ApplyResources(this.dToolbar_InfoPane, "dToolbar_InfoPane");
            this.dToolbar_InfoPane.BackgroundImage = null;
            this.dToolbar_InfoPane.CheckOnClick = true;
            this.dToolbar_InfoPane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dToolbar_InfoPane.Image = global::CalvaVik.SetupSystem.SS05000.Properties.Resources.ToolIcon_InfoPane;
            this.dToolbar_InfoPane.Name = "dToolbar_InfoPane";
            // 
            // dCursorGroup
            // 
            this.dCursorGroup.AccessibleDescription = null;
            this.dCursorGroup.AccessibleName = null;
            resources.ApplyResources(this.dCursorGroup, "dCursorGroup");
            this.dCursorGroup.BackgroundImage = null;
            this.dCursorGroup.Controls.Add(this.dCursor2_PowerValue);
            this.dCursorGroup.Controls.Add(this.dCursor2_FreqValue);
            this.dCursorGroup.Controls.Add(this.dCursor2_Move);
            this.dCursorGroup.Controls.Add(this.dCursor2_Caption);
            this.dCursorGroup.Controls.Add(this.dCursor2_ColorLegend);
            this.dCursorGroup.Controls.Add(this.dCursor_PowerUnit);
            this.dCursorGroup.Controls.Add(this.dCursor1_PowerValue);
            this.dCursorGroup.Controls.Add(this.dCursor_FreqUnit);
            this.dCursorGroup.Controls.Add(this.dCursor1_FreqValue);
            this.dCursorGroup.Controls.Add(this.dCursor1_Move);
            this.dCursorGroup.Controls.Add(this.dCursor1_Caption);
            this.dCursorGroup.Controls.Add(this.dCursor1_ColorLegend);
            this.dCursorGroup.Controls.Add(this.dCursorEnable);
            this.dCursorGroup.Font = null;
            this.dCursorGroup.Name = "dCursorGroup";
            this.dCursorGroup.TabStop = false;
            // 
            // dCursor2_PowerValue
            // 
            this.dCursor2_PowerValue.AccessibleDescription = null;
            this.dCursor2_PowerValue.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_PowerValue, "dCursor2_PowerValue");
            this.dCursor2_PowerValue.BackgroundImage = null;
            this.dCursor2_PowerValue.Font = null;
            this.dCursor2_PowerValue.Name = "dCursor2_PowerValue";
            this.dCursor2_PowerValue.ReadOnly = true;
            // 
            // dCursor2_FreqValue
            // 
            this.dCursor2_FreqValue.AccessibleDescription = null;
            this.dCursor2_FreqValue.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_FreqValue, "dCursor2_FreqValue");
            this.dCursor2_FreqValue.BackgroundImage = null;
            this.dCursor2_FreqValue.Font = null;
            this.dCursor2_FreqValue.Name = "dCursor2_FreqValue";
            this.dCursor2_FreqValue.ReadOnly = true;
            // 
            // dCursor2_Move
            // 
            this.dCursor2_Move.AccessibleDescription = null;
            this.dCursor2_Move.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_Move, "dCursor2_Move");
            this.dCursor2_Move.BackgroundImage = null;
            this.dCursor2_Move.Font = null;
            this.dCursor2_Move.LargeChange = 1;
            this.dCursor2_Move.Name = "dCursor2_Move";
            // 
            // dCursor2_Caption
            // 
            this.dCursor2_Caption.AccessibleDescription = null;
            this.dCursor2_Caption.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_Caption, "dCursor2_Caption");
            this.dCursor2_Caption.Font = null;
            this.dCursor2_Caption.Name = "dCursor2_Caption";
            // 
            // dCursor2_ColorLegend
            // 
            this.dCursor2_ColorLegend.AccessibleDescription = null;
            this.dCursor2_ColorLegend.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_ColorLegend, "dCursor2_ColorLegend");
            this.dCursor2_ColorLegend.BackColor = System.Drawing.Color.Yellow;
            this.dCursor2_ColorLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dCursor2_ColorLegend.Font = null;
            this.dCursor2_ColorLegend.Name = "dCursor2_ColorLegend";
            // 
            // dCursor_PowerUnit
            // 
            this.dCursor_PowerUnit.AccessibleDescription = null;
            this.dCursor_PowerUnit.AccessibleName = null;
            resources.ApplyResources(this.dCursor_PowerUnit, "dCursor_PowerUnit");
            this.dCursor_PowerUnit.AutoEllipsis = true;
            this.dCursor_PowerUnit.Name = "dCursor_PowerUnit";
            // 
            // dCursor1_PowerValue
            // 
            this.dCursor1_PowerValue.AccessibleDescription = null;
            this.dCursor1_PowerValue.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_PowerValue, "dCursor1_PowerValue");
            this.dCursor1_PowerValue.BackgroundImage = null;
            this.dCursor1_PowerValue.Font = null;
            this.dCursor1_PowerValue.Name = "dCursor1_PowerValue";
            this.dCursor1_PowerValue.ReadOnly = true;
            // 
            // dCursor_FreqUnit
            // 
            this.dCursor_FreqUnit.AccessibleDescription = null;
            this.dCursor_FreqUnit.AccessibleName = null;
            resources.ApplyResources(this.dCursor_FreqUnit, "dCursor_FreqUnit");
            this.dCursor_FreqUnit.AutoEllipsis = true;
            this.dCursor_FreqUnit.Name = "dCursor_FreqUnit";
            // 
            // dCursor1_FreqValue
            // 
            this.dCursor1_FreqValue.AccessibleDescription = null;
            this.dCursor1_FreqValue.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_FreqValue, "dCursor1_FreqValue");
            this.dCursor1_FreqValue.BackgroundImage = null;
            this.dCursor1_FreqValue.Font = null;
            this.dCursor1_FreqValue.Name = "dCursor1_FreqValue";
            this.dCursor1_FreqValue.ReadOnly = true;
            // 
            // dCursor1_Move
            // 
            this.dCursor1_Move.AccessibleDescription = null;
            this.dCursor1_Move.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_Move, "dCursor1_Move");
            this.dCursor1_Move.BackgroundImage = null;
            this.dCursor1_Move.Font = null;
            this.dCursor1_Move.LargeChange = 1;
            this.dCursor1_Move.Name = "dCursor1_Move";
            // 
            // dCursor1_Caption
            // 
            this.dCursor1_Caption.AccessibleDescription = null;
            this.dCursor1_Caption.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_Caption, "dCursor1_Caption");
            this.dCursor1_Caption.Font = null;
            this.dCursor1_Caption.Name = "dCursor1_Caption";
            // 
            // dCursor1_ColorLegend
            // 
            this.dCursor1_ColorLegend.AccessibleDescription = null;
            this.dCursor1_ColorLegend.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_ColorLegend, "dCursor1_ColorLegend");
            this.dCursor1_ColorLegend.BackColor = System.Drawing.Color.Lime;
            this.dCursor1_ColorLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dCursor1_ColorLegend.Font = null;
            this.dCursor1_ColorLegend.Name = "dCursor1_ColorLegend";
            // 
            // dCursorEnable
            // 
            this.dCursorEnable.AccessibleDescription = null;
            this.dCursorEnable.AccessibleName = null;
            resources.ApplyResources(this.dCursorEnable, "dCursorEnable");
            this.dCursorEnable.BackgroundImage = null;
            this.dCursorEnable.Font = null;
            this.dCursorEnable.Name = "dCursorEnable";
            this.dCursorEnable.UseVisualStyleBackColor = true;
            // 
            // dGraphColorLegend
            // 
            this.dGraphColorLegend.AccessibleDescription = null;
            this.dGraphColorLegend.AccessibleName = null;
            resources.ApplyResources(this.dGraphColorLegend, "dGraphColorLegend");
            this.dGraphColorLegend.BackColor = System.Drawing.Color.Red;
            this.dGraphColorLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dGraphColorLegend.Font = null;
            this.dGraphColorLegend.Name = "dGraphColorLegend";
            // 
            // dGraphRangeCaption
            // 
            this.dGraphRangeCaption.AccessibleDescription = null;
            this.dGraphRangeCaption.AccessibleName = null;
            resources.ApplyResources(this.dGraphRangeCaption, "dGraphRangeCaption");
            this.dGraphRangeCaption.Font = null;
            this.dGraphRangeCaption.Name = "dGraphRangeCaption";
            // 
            // dGraphRangeSelect
            // 
            this.dGraphRangeSelect.AccessibleDescription = null;
            this.dGraphRangeSelect.AccessibleName = null;
            resources.ApplyResources(this.dGraphRangeSelect, "dGraphRangeSelect");
            this.dGraphRangeSelect.BackgroundImage = null;
            this.dGraphRangeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dGraphRangeSelect.Font = null;
            this.dGraphRangeSelect.Name = "dGraphRangeSelect";
            // 
            // dGraphRangeUnit
            // 
            this.dGraphRangeUnit.AccessibleDescription = null;
            this.dGraphRangeUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphRangeUnit, "dGraphRangeUnit");
            this.dGraphRangeUnit.Font = null;
            this.dGraphRangeUnit.Name = "dGraphRangeUnit";
            // 
            // dGraphRangeAuto
            // 
            this.dGraphRangeAuto.AccessibleDescription = null;
            this.dGraphRangeAuto.AccessibleName = null;
            resources.ApplyResources(this.dGraphRangeAuto, "dGraphRangeAuto");
            this.dGraphRangeAuto.BackgroundImage = null;
            this.dGraphRangeAuto.Font = null;
            this.dGraphRangeAuto.Name = "dGraphRangeAuto";
            this.dGraphRangeAuto.UseVisualStyleBackColor = true;
            // 
            // dGraphCtrlPanel
            // 
            this.dGraphCtrlPanel.AccessibleDescription = null;
            this.dGraphCtrlPanel.AccessibleName = null;
            resources.ApplyResources(this.dGraphCtrlPanel, "dGraphCtrlPanel");
            this.dGraphCtrlPanel.BackgroundImage = null;
            this.dGraphCtrlPanel.Controls.Add(this.dGraphOffsetUnit);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphOffsetValue);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphOffsetCaption);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphRangeAuto);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphRangeUnit);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphRangeSelect);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphRangeCaption);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphColorLegend);
            this.dGraphCtrlPanel.Font = null;
            this.dGraphCtrlPanel.Name = "dGraphCtrlPanel";
            // 
            // dGraphOffsetUnit
            // 
            this.dGraphOffsetUnit.AccessibleDescription = null;
            this.dGraphOffsetUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphOffsetUnit, "dGraphOffsetUnit");
            this.dGraphOffsetUnit.Font = null;
            this.dGraphOffsetUnit.Name = "dGraphOffsetUnit";
            // 
            // dGraphOffsetValue
            // 
            this.dGraphOffsetValue.AccessibleDescription = null;
            this.dGraphOffsetValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphOffsetValue, "dGraphOffsetValue");
            this.dGraphOffsetValue.Font = null;
            this.dGraphOffsetValue.Name = "dGraphOffsetValue";
            // 
            // dGraphOffsetCaption
            // 
            this.dGraphOffsetCaption.AccessibleDescription = null;
            this.dGraphOffsetCaption.AccessibleName = null;
            resources.ApplyResources(this.dGraphOffsetCaption, "dGraphOffsetCaption");
            this.dGraphOffsetCaption.Font = null;
            this.dGraphOffsetCaption.Name = "dGraphOffsetCaption";
            // 
            // dGraphCtrlGroup
            // 
            this.dGraphCtrlGroup.AccessibleDescription = null;
            this.dGraphCtrlGroup.AccessibleName = null;
            resources.ApplyResources(this.dGraphCtrlGroup, "dGraphCtrlGroup");
            this.dGraphCtrlGroup.BackgroundImage = null;
            this.dGraphCtrlGroup.Controls.Add(this.dGraphCtrlPanel);
            this.dGraphCtrlGroup.Font = null;
            this.dGraphCtrlGroup.Name = "dGraphCtrlGroup";
            this.dGraphCtrlGroup.TabStop = false;
            // 
            // dInformationGroup
            // 
            this.dInformationGroup.AccessibleDescription = null;
            this.dInformationGroup.AccessibleName = null;
            resources.ApplyResources(this.dInformationGroup, "dInformationGroup");
            this.dInformationGroup.BackgroundImage = null;
            this.dInformationGroup.Controls.Add(this.dInfoCommentCaption);
            this.dInformationGroup.Controls.Add(this.dInfoCommentText);
            this.dInformationGroup.Font = null;
            this.dInformationGroup.Name = "dInformationGroup";
            this.dInformationGroup.TabStop = false;
            // 
            // dInfoCommentCaption
            // 
            this.dInfoCommentCaption.AccessibleDescription = null;
            this.dInfoCommentCaption.AccessibleName = null;
            resources.ApplyResources(this.dInfoCommentCaption, "dInfoCommentCaption");
            this.dInfoCommentCaption.Font = null;
            this.dInfoCommentCaption.Name = "dInfoCommentCaption";
            // 
            // dInfoCommentText
            // 
            this.dInfoCommentText.AccessibleDescription = null;
            this.dInfoCommentText.AccessibleName = null;
            resources.ApplyResources(this.dInfoCommentText, "dInfoCommentText");
            this.dInfoCommentText.BackgroundImage = null;
            this.dInfoCommentText.Font = null;
            this.dInfoCommentText.Name = "dInfoCommentText";
            // 
            // dSourceInfoGroup
            // 
            this.dSourceInfoGroup.AccessibleDescription = null;
            this.dSourceInfoGroup.AccessibleName = null;
            resources.ApplyResources(this.dSourceInfoGroup, "dSourceInfoGroup");
            this.dSourceInfoGroup.BackgroundImage = null;
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoDataPointsValue);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoDataPointsCaption);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoSamplePeriodValue);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoSamplePeriodCaption);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoDataNameValue);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoDataNameCaption);
            this.dSourceInfoGroup.Font = null;
            this.dSourceInfoGroup.Name = "dSourceInfoGroup";
            this.dSourceInfoGroup.TabStop = false;
            // 
            // dSrcInfoDataPointsValue
            // 
            this.dSrcInfoDataPointsValue.AccessibleDescription = null;
            this.dSrcInfoDataPointsValue.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoDataPointsValue, "dSrcInfoDataPointsValue");
            this.dSrcInfoDataPointsValue.BackgroundImage = null;
            this.dSrcInfoDataPointsValue.Font = null;
            this.dSrcInfoDataPointsValue.Name = "dSrcInfoDataPointsValue";
            this.dSrcInfoDataPointsValue.ReadOnly = true;
            // 
            // dSrcInfoDataPointsCaption
            // 
            this.dSrcInfoDataPointsCaption.AccessibleDescription = null;
            this.dSrcInfoDataPointsCaption.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoDataPointsCaption, "dSrcInfoDataPointsCaption");
            this.dSrcInfoDataPointsCaption.Font = null;
            this.dSrcInfoDataPointsCaption.Name = "dSrcInfoDataPointsCaption";
            // 
            // dSrcInfoSamplePeriodValue
            // 
            this.dSrcInfoSamplePeriodValue.AccessibleDescription = null;
            this.dSrcInfoSamplePeriodValue.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoSamplePeriodValue, "dSrcInfoSamplePeriodValue");
            this.dSrcInfoSamplePeriodValue.BackgroundImage = null;
            this.dSrcInfoSamplePeriodValue.Font = null;
            this.dSrcInfoSamplePeriodValue.Name = "dSrcInfoSamplePeriodValue";
            this.dSrcInfoSamplePeriodValue.ReadOnly = true;
            // 
            // dSrcInfoSamplePeriodCaption
            // 
            this.dSrcInfoSamplePeriodCaption.AccessibleDescription = null;
            this.dSrcInfoSamplePeriodCaption.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoSamplePeriodCaption, "dSrcInfoSamplePeriodCaption");
            this.dSrcInfoSamplePeriodCaption.Font = null;
            this.dSrcInfoSamplePeriodCaption.Name = "dSrcInfoSamplePeriodCaption";
            // 
            // dSrcInfoDataNameValue
            // 
            this.dSrcInfoDataNameValue.AccessibleDescription = null;
            this.dSrcInfoDataNameValue.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoDataNameValue, "dSrcInfoDataNameValue");
            this.dSrcInfoDataNameValue.BackgroundImage = null;
            this.dSrcInfoDataNameValue.Font = null;
            this.dSrcInfoDataNameValue.Name = "dSrcInfoDataNameValue";
            this.dSrcInfoDataNameValue.ReadOnly = true;
            // 
            // dSrcInfoDataNameCaption
            // 
            this.dSrcInfoDataNameCaption.AccessibleDescription = null;
            this.dSrcInfoDataNameCaption.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoDataNameCaption, "dSrcInfoDataNameCaption");
            this.dSrcInfoDataNameCaption.Font = null;
            this.dSrcInfoDataNameCaption.Name = "dSrcInfoDataNameCaption";
            // 
            // dInformationPane
            // 
            this.dInformationPane.AccessibleDescription = null;
            this.dInformationPane.AccessibleName = null;
            resources.ApplyResources(this.dInformationPane, "dInformationPane");
            this.dInformationPane.BackgroundImage = null;
            this.dInformationPane.Controls.Add(this.dInformationGroup);
            this.dInformationPane.Controls.Add(this.dSourceInfoGroup);
            this.dInformationPane.Controls.Add(this.dGraphCtrlGroup);
            this.dInformationPane.Controls.Add(this.dCursorGroup);
            this.dInformationPane.Font = null;
            this.dInformationPane.Name = "dInformationPane";
            // 
            // dStateInfoLabel
            // 
            this.dStateInfoLabel.AccessibleDescription = null;
            this.dStateInfoLabel.AccessibleName = null;
            resources.ApplyResources(this.dStateInfoLabel, "dStateInfoLabel");
            this.dStateInfoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dStateInfoLabel.Font = null;
            this.dStateInfoLabel.Name = "dStateInfoLabel";
            // 
            // dBottomPanel
            // 
            this.dBottomPanel.AccessibleDescription = null;
            this.dBottomPanel.AccessibleName = null;
            resources.ApplyResources(this.dBottomPanel, "dBottomPanel");
            this.dBottomPanel.BackgroundImage = null;
            this.dBottomPanel.Controls.Add(this.dAttentionPicture);
            this.dBottomPanel.Controls.Add(this.dAttentionMessage);
            this.dBottomPanel.Font = null;
            this.dBottomPanel.Name = "dBottomPanel";
            // 
            // dAttentionPicture
            // 
            this.dAttentionPicture.AccessibleDescription = null;
            this.dAttentionPicture.AccessibleName = null;
            resources.ApplyResources(this.dAttentionPicture, "dAttentionPicture");
            this.dAttentionPicture.BackgroundImage = null;
            this.dAttentionPicture.Font = null;
            this.dAttentionPicture.Image = global::CalvaVik.SetupSystem.SS05000.Properties.Resources.ToolIcon_FileProjectAdd;
            this.dAttentionPicture.ImageLocation = null;
            this.dAttentionPicture.Name = "dAttentionPicture";
            this.dAttentionPicture.TabStop = false;
            // 
            // dAttentionMessage
            // 
            this.dAttentionMessage.AccessibleDescription = null;
            this.dAttentionMessage.AccessibleName = null;
            resources.ApplyResources(this.dAttentionMessage, "dAttentionMessage");
            this.dAttentionMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dAttentionMessage.Font = null;
            this.dAttentionMessage.Name = "dAttentionMessage";
            // 
            // dGraphPanel
            // 
            this.dGraphPanel.AccessibleDescription = null;
            this.dGraphPanel.AccessibleName = null;
            resources.ApplyResources(this.dGraphPanel, "dGraphPanel");
            this.dGraphPanel.BackgroundImage = null;
            this.dGraphPanel.Controls.Add(this.dFFTGraph);
            this.dGraphPanel.Controls.Add(this.dStateInfoLabel);
            this.dGraphPanel.Font = null;
            this.dGraphPanel.Name = "dGraphPanel";
            // 
            // dFFTGraph
            // 
            this.dFFTGraph.AccessibleDescription = null;
            this.dFFTGraph.AccessibleName = null;
            resources.ApplyResources(this.dFFTGraph, "dFFTGraph");
            this.dFFTGraph.BackgroundImage = null;
            this.dFFTGraph.BaseGridIndex = 0;
            this.dFFTGraph.BaseGridInterval = 5;
            this.dFFTGraph.CursorPosH2 = 1;
            this.dFFTGraph.CursorVisible = true;
            this.dFFTGraph.DataHorzValues = new double[] {
        10D,
        20D,
        30D,
        40D,
        50D,
        60D,
        70D,
        80D,
        90D,
        100D,
        110D,
        120D,
        130D,
        140D,
        150D,
        160D,
        170D,
        180D,
        190D,
        200D,
        210D,
        220D,
        230D,
        240D,
        250D,
        260D,
        270D,
        280D,
        290D};
            this.dFFTGraph.DataVertValues = new double[] {
        5860.074232D,
        7203.927291D,
        3614.809847D,
        7014.005832D,
        4365.558988D,
        5555.820635D,
        4575.176458D,
        960.4848294D,
        2923.155909D,
        5396.273642D,
        1375.703415D,
        240.3888294D,
        6163.818461D,
        1178.912985D,
        599.3992262D,
        6620.501346D,
        5908.099242D,
        7969.207777D,
        2035.158587D,
        4080.438246D,
        4595.856804D,
        1364.024491D,
        1015.919738D,
        3022.193232D,
        331.6263232D,
        0D,
        0D,
        0D,
        8650.233584D,
        7820.218877D};
            this.dFFTGraph.Font = null;
            this.dFFTGraph.HorzCaptionText = "Frequency [Hz]";
            this.dFFTGraph.Name = "dFFTGraph";
            this.dFFTGraph.VertCaptionSideways = true;
            this.dFFTGraph.VertCaptionText = "[NotShow] Vert Caption\r\n[Unit]";
            this.dFFTGraph.VertScaleExpression = CalvaVik.SetupSystem.SS05000.GraphFFT.ScaleExpression.Exponent;
            // 
            // dGraphAreaCursorPanel
            // 
            this.dGraphAreaCursorPanel.AccessibleDescription = null;
            this.dGraphAreaCursorPanel.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursorPanel, "dGraphAreaCursorPanel");
            this.dGraphAreaCursorPanel.BackgroundImage = null;
            this.dGraphAreaCursorPanel.Controls.Add(this.dGraphAreaCursor2Panel);
            this.dGraphAreaCursorPanel.Controls.Add(this.dGraphAreaCursor1Panel);
            this.dGraphAreaCursorPanel.Font = null;
            this.dGraphAreaCursorPanel.Name = "dGraphAreaCursorPanel";
            // 
            // dGraphAreaCursor2Panel
            // 
            this.dGraphAreaCursor2Panel.AccessibleDescription = null;
            this.dGraphAreaCursor2Panel.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2Panel, "dGraphAreaCursor2Panel");
            this.dGraphAreaCursor2Panel.BackgroundImage = null;
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_PowerUnit);
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_PowerValue);
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_FreqUnit);
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_FreqValue);
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_ColoeLegend);
            this.dGraphAreaCursor2Panel.Font = null;
            this.dGraphAreaCursor2Panel.Name = "dGraphAreaCursor2Panel";
            // 
            // dGraphAreaCursor2_PowerUnit
            // 
            this.dGraphAreaCursor2_PowerUnit.AccessibleDescription = null;
            this.dGraphAreaCursor2_PowerUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_PowerUnit, "dGraphAreaCursor2_PowerUnit");
            this.dGraphAreaCursor2_PowerUnit.AutoEllipsis = true;
            this.dGraphAreaCursor2_PowerUnit.Font = null;
            this.dGraphAreaCursor2_PowerUnit.Name = "dGraphAreaCursor2_PowerUnit";
            // 
            // dGraphAreaCursor2_PowerValue
            // 
            this.dGraphAreaCursor2_PowerValue.AccessibleDescription = null;
            this.dGraphAreaCursor2_PowerValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_PowerValue, "dGraphAreaCursor2_PowerValue");
            this.dGraphAreaCursor2_PowerValue.BackgroundImage = null;
            this.dGraphAreaCursor2_PowerValue.Font = null;
            this.dGraphAreaCursor2_PowerValue.Name = "dGraphAreaCursor2_PowerValue";
            this.dGraphAreaCursor2_PowerValue.ReadOnly = true;
            // 
            // dGraphAreaCursor2_FreqUnit
            // 
            this.dGraphAreaCursor2_FreqUnit.AccessibleDescription = null;
            this.dGraphAreaCursor2_FreqUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_FreqUnit, "dGraphAreaCursor2_FreqUnit");
            this.dGraphAreaCursor2_FreqUnit.AutoEllipsis = true;
            this.dGraphAreaCursor2_FreqUnit.Font = null;
            this.dGraphAreaCursor2_FreqUnit.Name = "dGraphAreaCursor2_FreqUnit";
            // 
            // dGraphAreaCursor2_FreqValue
            // 
            this.dGraphAreaCursor2_FreqValue.AccessibleDescription = null;
            this.dGraphAreaCursor2_FreqValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_FreqValue, "dGraphAreaCursor2_FreqValue");
            this.dGraphAreaCursor2_FreqValue.BackgroundImage = null;
            this.dGraphAreaCursor2_FreqValue.Font = null;
            this.dGraphAreaCursor2_FreqValue.Name = "dGraphAreaCursor2_FreqValue";
            this.dGraphAreaCursor2_FreqValue.ReadOnly = true;
            // 
            // dGraphAreaCursor2_ColoeLegend
            // 
            this.dGraphAreaCursor2_ColoeLegend.AccessibleDescription = null;
            this.dGraphAreaCursor2_ColoeLegend.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_ColoeLegend, "dGraphAreaCursor2_ColoeLegend");
            this.dGraphAreaCursor2_ColoeLegend.BackColor = System.Drawing.Color.Yellow;
            this.dGraphAreaCursor2_ColoeLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dGraphAreaCursor2_ColoeLegend.Font = null;
            this.dGraphAreaCursor2_ColoeLegend.Name = "dGraphAreaCursor2_ColoeLegend";
            // 
            // dGraphAreaCursor1Panel
            // 
            this.dGraphAreaCursor1Panel.AccessibleDescription = null;
            this.dGraphAreaCursor1Panel.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1Panel, "dGraphAreaCursor1Panel");
            this.dGraphAreaCursor1Panel.BackgroundImage = null;
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_PowerUnit);
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_PowerValue);
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_FreqUnit);
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_FreqValue);
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_ColoeLegend);
            this.dGraphAreaCursor1Panel.Font = null;
            this.dGraphAreaCursor1Panel.Name = "dGraphAreaCursor1Panel";
            // 
            // dGraphAreaCursor1_PowerUnit
            // 
            this.dGraphAreaCursor1_PowerUnit.AccessibleDescription = null;
            this.dGraphAreaCursor1_PowerUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_PowerUnit, "dGraphAreaCursor1_PowerUnit");
            this.dGraphAreaCursor1_PowerUnit.AutoEllipsis = true;
            this.dGraphAreaCursor1_PowerUnit.Font = null;
            this.dGraphAreaCursor1_PowerUnit.Name = "dGraphAreaCursor1_PowerUnit";
            // 
            // dGraphAreaCursor1_PowerValue
            // 
            this.dGraphAreaCursor1_PowerValue.AccessibleDescription = null;
            this.dGraphAreaCursor1_PowerValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_PowerValue, "dGraphAreaCursor1_PowerValue");
            this.dGraphAreaCursor1_PowerValue.BackgroundImage = null;
            this.dGraphAreaCursor1_PowerValue.Font = null;
            this.dGraphAreaCursor1_PowerValue.Name = "dGraphAreaCursor1_PowerValue";
            this.dGraphAreaCursor1_PowerValue.ReadOnly = true;
            // 
            // dGraphAreaCursor1_FreqUnit
            // 
            this.dGraphAreaCursor1_FreqUnit.AccessibleDescription = null;
            this.dGraphAreaCursor1_FreqUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_FreqUnit, "dGraphAreaCursor1_FreqUnit");
            this.dGraphAreaCursor1_FreqUnit.AutoEllipsis = true;
            this.dGraphAreaCursor1_FreqUnit.Font = null;
            this.dGraphAreaCursor1_FreqUnit.Name = "dGraphAreaCursor1_FreqUnit";
            // 
            // dGraphAreaCursor1_FreqValue
            // 
            this.dGraphAreaCursor1_FreqValue.AccessibleDescription = null;
            this.dGraphAreaCursor1_FreqValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_FreqValue, "dGraphAreaCursor1_FreqValue");
            this.dGraphAreaCursor1_FreqValue.BackgroundImage = null;
            this.dGraphAreaCursor1_FreqValue.Font = null;
            this.dGraphAreaCursor1_FreqValue.Name = "dGraphAreaCursor1_FreqValue";
            this.dGraphAreaCursor1_FreqValue.ReadOnly = true;
            // 
            // dGraphAreaCursor1_ColoeLegend
            // 
            this.dGraphAreaCursor1_ColoeLegend.AccessibleDescription = null;
            this.dGraphAreaCursor1_ColoeLegend.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_ColoeLegend, "dGraphAreaCursor1_ColoeLegend");
            this.dGraphAreaCursor1_ColoeLegend.BackColor = System.Drawing.Color.Lime;
            this.dGraphAreaCursor1_ColoeLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dGraphAreaCursor1_ColoeLegend.Font = null;
            this.dGraphAreaCursor1_ColoeLegend.Name = "dGraphAreaCursor1_ColoeLegend";
            // 
            // FrmFFT
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dGraphPanel);
            this.Controls.Add(this.dGraphAreaCursorPanel);
            this.Controls.Add(this.dInformationPane);
            this.Controls.Add(this.dBottomPanel);
            this.Controls.Add(this.dToolbar);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmFFT";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.dToolbar, 0);
            this.Controls.SetChildIndex(this.dBottomPanel, 0);
            this.Controls.SetChildIndex(this.dInformationPane, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dGraphAreaCursorPanel, 0);
            this.Controls.SetChildIndex(this.dGraphPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dToolbar.ResumeLayout(false);
            this.dToolbar.PerformLayout();
            this.dCursorGroup.ResumeLayout(false);
            this.dCursorGroup.PerformLayout();
            this.dGraphCtrlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGraphOffsetValue)).EndInit();
            this.dGraphCtrlGroup.ResumeLayout(false);
            this.dInformationGroup.ResumeLayout(false);
            this.dInformationGroup.PerformLayout();
            this.dSourceInfoGroup.ResumeLayout(false);
            this.dSourceInfoGroup.PerformLayout();
            this.dInformationPane.ResumeLayout(false);
            this.dBottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dAttentionPicture)).EndInit();
            this.dGraphPanel.ResumeLayout(false);
            this.dGraphAreaCursorPanel.ResumeLayout(false);
            this.dGraphAreaCursorPanel.PerformLayout();
            this.dGraphAreaCursor2Panel.ResumeLayout(false);
            this.dGraphAreaCursor2Panel.PerformLayout();
            this.dGraphAreaCursor1Panel.ResumeLayout(false);
            this.dGraphAreaCursor1Panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dToolbar;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FileOpen;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FileSave;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FileSaveAs;
        private System.Windows.Forms.ToolStripSeparator dTopMenuItem_FileSeparator1;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FileDataFile;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FileAddProject;
        private System.Windows.Forms.ToolStripSeparator dTopMenuItem_FileSeparator2;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FilePrintPreview;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FilePrint;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FileCopyClipboard;
        private System.Windows.Forms.ToolStripSeparator dTopMenuItem_FileSeparator3;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FileClose;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_View;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewWndFunc;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewWndFunc_Rctangular;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewWndFunc_Hanning;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewWndFunc_Hamming;
        private System.Windows.Forms.ToolStripButton dToolbar_FileOpen;
        private System.Windows.Forms.ToolStripButton dToolbar_FileSave;
        private System.Windows.Forms.ToolStripButton dToolbar_FileAddProject;
        private GraphFFT dFFTGraph;
        private System.Windows.Forms.GroupBox dCursorGroup;
        private System.Windows.Forms.Label dCursor1_ColorLegend;
        private System.Windows.Forms.CheckBox dCursorEnable;
        private System.Windows.Forms.TextBox dCursor1_FreqValue;
        private System.Windows.Forms.Label dCursor1_Caption;
        private System.Windows.Forms.TextBox dCursor2_PowerValue;
        private System.Windows.Forms.Label dCursor2_Caption;
        private System.Windows.Forms.TextBox dCursor2_FreqValue;
        private System.Windows.Forms.Label dCursor2_ColorLegend;
        private System.Windows.Forms.Label dCursor_PowerUnit;
        private System.Windows.Forms.TextBox dCursor1_PowerValue;
        private System.Windows.Forms.Label dCursor_FreqUnit;
        private System.Windows.Forms.Label dGraphColorLegend;
        private System.Windows.Forms.Label dGraphRangeCaption;
        private System.Windows.Forms.ComboBox dGraphRangeSelect;
        private System.Windows.Forms.Label dGraphRangeUnit;
        private System.Windows.Forms.Button dGraphRangeAuto;
        private System.Windows.Forms.Panel dGraphCtrlPanel;
        private System.Windows.Forms.GroupBox dGraphCtrlGroup;
        private System.Windows.Forms.GroupBox dSourceInfoGroup;
        private System.Windows.Forms.TextBox dSrcInfoDataNameValue;
        private System.Windows.Forms.Label dSrcInfoDataNameCaption;
        private System.Windows.Forms.TextBox dSrcInfoSamplePeriodValue;
        private System.Windows.Forms.Label dSrcInfoSamplePeriodCaption;
        private System.Windows.Forms.GroupBox dInformationGroup;
        private System.Windows.Forms.TextBox dInfoCommentText;
        private System.Windows.Forms.Label dSrcInfoDataPointsCaption;
        private System.Windows.Forms.TextBox dSrcInfoDataPointsValue;
        private System.Windows.Forms.ToolStripSeparator dToolbar_Separator1;
        private System.Windows.Forms.ToolStripButton dToolbar_FilePrintPreview;
        private System.Windows.Forms.ToolStripButton dToolbar_FilePrint;
        private System.Windows.Forms.ToolStripButton dToolbar_FileCopyClipboard;
        private System.Windows.Forms.ToolStripSeparator dToolbar_Separator2;
        private System.Windows.Forms.ToolStripButton dToolbar_InfoPane;
        private System.Windows.Forms.Panel dInformationPane;
        private System.Windows.Forms.Label dStateInfoLabel;
        private System.Windows.Forms.Panel dBottomPanel;
        private System.Windows.Forms.Label dAttentionMessage;
        private System.Windows.Forms.PictureBox dAttentionPicture;
        private System.Windows.Forms.Panel dGraphPanel;
        private System.Windows.Forms.Label dInfoCommentCaption;
        private System.Windows.Forms.HScrollBar dCursor2_Move;
        private System.Windows.Forms.HScrollBar dCursor1_Move;
        private System.Windows.Forms.Label dGraphOffsetCaption;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewAlgorithm;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2;
        private System.Windows.Forms.NumericUpDown dGraphOffsetValue;
        private System.Windows.Forms.Label dGraphOffsetUnit;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewPreProc;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewPreProc_None;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_ViewPreProc_CutDownStationary;
        private System.Windows.Forms.Panel dGraphAreaCursorPanel;
        private System.Windows.Forms.Label dGraphAreaCursor1_PowerUnit;
        private System.Windows.Forms.TextBox dGraphAreaCursor1_PowerValue;
        private System.Windows.Forms.Label dGraphAreaCursor1_FreqUnit;
        private System.Windows.Forms.TextBox dGraphAreaCursor1_FreqValue;
        private System.Windows.Forms.Label dGraphAreaCursor1_ColoeLegend;
        private System.Windows.Forms.Panel dGraphAreaCursor1Panel;
        private System.Windows.Forms.Panel dGraphAreaCursor2Panel;
        private System.Windows.Forms.Label dGraphAreaCursor2_PowerUnit;
        private System.Windows.Forms.TextBox dGraphAreaCursor2_PowerValue;
        private System.Windows.Forms.Label dGraphAreaCursor2_FreqUnit;
        private System.Windows.Forms.TextBox dGraphAreaCursor2_FreqValue;
        private System.Windows.Forms.Label dGraphAreaCursor2_ColoeLegend;
        private System.Windows.Forms.ToolStripMenuItem dTopMenuItem_FilePageSetup;
    }
}
