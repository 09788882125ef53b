namespace CalvaVik.SetupSystem.SS03000{
  partial class FrmSS03005
  {
    private const int PROGRESS_WEIGHT_LOADFILE = 100;
    private const string MsgID_FileLoadError = "MSG_W030";
    private const string ErrString="---";
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS03005));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.mnuSS03005 = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
      this.mnuItem_File = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuItem_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuItem_Monitor = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuItem_ParamSelect = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnParamSelect = new System.Windows.Forms.Button();
      this.dgvParamList = new System.Windows.Forms.DataGridView();
      this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colNowValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colHelpButton = new System.Windows.Forms.DataGridViewButtonColumn();
      this.cmnu_trv = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.cmnuItemDecimal = new System.Windows.Forms.ToolStripMenuItem();
      this.cmnuItemHex = new System.Windows.Forms.ToolStripMenuItem();
      this.btnFileOpen = new System.Windows.Forms.Button();
      this.pnlBase.SuspendLayout();
      this.mnuSS03005.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvParamList)).BeginInit();
      this.cmnu_trv.SuspendLayout();
      this.SuspendLayout();
      // 
      // ampMotorTypeFlame
      // 
      resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
      // 
      // pnlBase
      // 
      this.pnlBase.Controls.Add(this.btnFileOpen);
      resources.ApplyResources(this.pnlBase, "pnlBase");
      this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
      this.pnlBase.Controls.SetChildIndex(this.btnFileOpen, 0);
      // 
      // mnuSS03005
      // 
      this.mnuSS03005.AllowMerge = false;
      this.mnuSS03005.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_File,
            this.mnuItem_Monitor});
      resources.ApplyResources(this.mnuSS03005, "mnuSS03005");
      this.mnuSS03005.Name = "mnuSS03005";
      // 
      // mnuItem_File
      // 
      this.mnuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_FileOpen,
            this.mnuItem_Close});
      this.mnuItem_File.Name = "mnuItem_File";
      resources.ApplyResources(this.mnuItem_File, "mnuItem_File");
      // 
      // mnuItem_FileOpen
      // 
      this.mnuItem_FileOpen.Image = global::CalvaVik.SetupSystem.SS03000.Properties.Resources.Icon_FileOpen;
      this.mnuItem_FileOpen.Name = "mnuItem_FileOpen";
      resources.ApplyResources(this.mnuItem_FileOpen, "mnuItem_FileOpen");
      // 
      // mnuItem_Close
      // 
      this.mnuItem_Close.Name = "mnuItem_Close";
      resources.ApplyResources(this.mnuItem_Close, "mnuItem_Close");
      // 
      // mnuItem_Monitor
      // 
      this.mnuItem_Monitor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_ParamSelect});
      this.mnuItem_Monitor.Name = "mnuItem_Monitor";
      resources.ApplyResources(this.mnuItem_Monitor, "mnuItem_Monitor");
      // 
      // mnuItem_ParamSelect
      // 
      this.mnuItem_ParamSelect.Name = "mnuItem_ParamSelect";
      resources.ApplyResources(this.mnuItem_ParamSelect, "mnuItem_ParamSelect");
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnParamSelect);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // btnParamSelect
      // 
      resources.ApplyResources(this.btnParamSelect, "btnParamSelect");
      this.btnParamSelect.Name = "btnParamSelect";
      this.btnParamSelect.UseVisualStyleBackColor = true;
      // 
      // dgvParamList
      // 
      this.dgvParamList.AllowUserToAddRows = false;
      this.dgvParamList.AllowUserToDeleteRows = false;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      this.dgvParamList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvParamList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvParamList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colSymbol,
            this.colName,
            this.colNowValue,
            this.colUnit,
            this.colHelpButton});
      resources.ApplyResources(this.dgvParamList, "dgvParamList");
      this.dgvParamList.MultiSelect = false;
      this.dgvParamList.Name = "dgvParamList";
      this.dgvParamList.RowHeadersVisible = false;
      this.dgvParamList.RowTemplate.Height = 21;
      // 
      // colID
      // 
      this.colID.DataPropertyName = "ID";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.Format = "X2";
      this.colID.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources(this.colID, "colID");
      this.colID.Name = "colID";
      this.colID.ReadOnly = true;
      // 
      // colSymbol
      // 
      this.colSymbol.DataPropertyName = "Symbol";
      resources.ApplyResources(this.colSymbol, "colSymbol");
      this.colSymbol.Name = "colSymbol";
      this.colSymbol.ReadOnly = true;
      // 
      // colName
      // 
      this.colName.DataPropertyName = "Name";
      resources.ApplyResources(this.colName, "colName");
      this.colName.Name = "colName";
      this.colName.ReadOnly = true;
      // 
      // colNowValue
      // 
      this.colNowValue.DataPropertyName = "ValueDisplayString";
      resources.ApplyResources(this.colNowValue, "colNowValue");
      this.colNowValue.Name = "colNowValue";
      this.colNowValue.ReadOnly = true;
      // 
      // colUnit
      // 
      this.colUnit.DataPropertyName = "Unit";
      resources.ApplyResources(this.colUnit, "colUnit");
      this.colUnit.Name = "colUnit";
      this.colUnit.ReadOnly = true;
      // 
      // colHelpButton
      // 
      this.colHelpButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      resources.ApplyResources(this.colHelpButton, "colHelpButton");
      this.colHelpButton.Name = "colHelpButton";
      this.colHelpButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.colHelpButton.Text = "";
      this.colHelpButton.UseColumnTextForButtonValue = true;
      // 
      // cmnu_trv
      // 
      this.cmnu_trv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuItemDecimal,
            this.cmnuItemHex});
      this.cmnu_trv.Name = "cmnu_trv";
      resources.ApplyResources(this.cmnu_trv, "cmnu_trv");
      // 
      // cmnuItemDecimal
      // 
      this.cmnuItemDecimal.Name = "cmnuItemDecimal";
      resources.ApplyResources(this.cmnuItemDecimal, "cmnuItemDecimal");
      // 
      // cmnuItemHex
      // 
      this.cmnuItemHex.Name = "cmnuItemHex";
      resources.ApplyResources(this.cmnuItemHex, "cmnuItemHex");
      // 
      // btnFileOpen
      // 
      resources.ApplyResources(this.btnFileOpen, "btnFileOpen");
      this.btnFileOpen.Image = global::CalvaVik.SetupSystem.SS03000.Properties.Resources.Icon_FileOpen;
      this.btnFileOpen.Name = "btnFileOpen";
      this.btnFileOpen.UseVisualStyleBackColor = true;
      // 
      // FrmSS03005
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dgvParamList);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.mnuSS03005);
      this.Name = "FrmSS03005";
      this.Controls.SetChildIndex(this.mnuSS03005, 0);
      this.Controls.SetChildIndex(this.pnlBase, 0);
      this.Controls.SetChildIndex(this.panel1, 0);
      this.Controls.SetChildIndex(this.dgvParamList, 0);
      this.pnlBase.ResumeLayout(false);
      this.mnuSS03005.ResumeLayout(false);
      this.mnuSS03005.PerformLayout();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvParamList)).EndInit();
      this.cmnu_trv.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip mnuSS03005;
    private System.Windows.Forms.ToolStripMenuItem mnuItem_File;
    private System.Windows.Forms.ToolStripMenuItem mnuItem_FileOpen;
    private System.Windows.Forms.ToolStripMenuItem mnuItem_Close;
    private System.Windows.Forms.ToolStripMenuItem mnuItem_Monitor;
    private System.Windows.Forms.ToolStripMenuItem mnuItem_ParamSelect;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnParamSelect;
    private System.Windows.Forms.DataGridView dgvParamList;
    private System.Windows.Forms.ContextMenuStrip cmnu_trv;
    private System.Windows.Forms.ToolStripMenuItem cmnuItemDecimal;
    private System.Windows.Forms.ToolStripMenuItem cmnuItemHex;
    private System.Windows.Forms.Button btnFileOpen;
    private System.Windows.Forms.DataGridViewTextBoxColumn colID;
    private System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
    private System.Windows.Forms.DataGridViewTextBoxColumn colName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colNowValue;
    private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
    private System.Windows.Forms.DataGridViewButtonColumn colHelpButton;
  }
}
