namespace CalvaVik.SetupSystem.SS03000
{
	partial class FrmSS03000
	{
		private System.ComponentModel.IContainer components;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows フォーム デザイナで生成されたコード
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS03000));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.mnuSS03000 = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
			this.mnuItem_File = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_SnapShot = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_Monitor = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_Start = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_ParamSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_Option = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItem_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnParamSelect = new System.Windows.Forms.Button();
			this.cmnu_trv = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmnuItemDecimal = new System.Windows.Forms.ToolStripMenuItem();
			this.cmnuItemHex = new System.Windows.Forms.ToolStripMenuItem();
			this.dgvParamList = new System.Windows.Forms.DataGridView();
			this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNowValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colHelpButton = new System.Windows.Forms.DataGridViewButtonColumn();
			this.btnSnapShot = new System.Windows.Forms.Button();
			this.btnFileOpen = new System.Windows.Forms.Button();
			this.pnlBase.SuspendLayout();
			this.mnuSS03000.SuspendLayout();
			this.panel1.SuspendLayout();
			this.cmnu_trv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvParamList)).BeginInit();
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
			this.pnlBase.Controls.Add(this.btnSnapShot);
			this.pnlBase.Controls.Add(this.btnFileOpen);
			this.pnlBase.Font = null;
			this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
			this.pnlBase.Controls.SetChildIndex(this.btnFileOpen, 0);
			this.pnlBase.Controls.SetChildIndex(this.btnSnapShot, 0);
			// 
			// mnuSS03000
			// 
			this.mnuSS03000.AccessibleDescription = null;
			this.mnuSS03000.AccessibleName = null;
			this.mnuSS03000.AllowMerge = false;
			resources.ApplyResources(this.mnuSS03000, "mnuSS03000");
			this.mnuSS03000.BackgroundImage = null;
			this.mnuSS03000.Font = null;
			this.mnuSS03000.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			                               	this.mnuItem_File,
			                               	this.mnuItem_Monitor,
			                               	this.mnuItem_Option,
			                               	this.mnuItem_Help});
			this.mnuSS03000.Name = "mnuSS03000";
			// 
			// mnuItem_File
			// 
			this.mnuItem_File.AccessibleDescription = null;
			this.mnuItem_File.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_File, "mnuItem_File");
			this.mnuItem_File.BackgroundImage = null;
			this.mnuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			                                         	this.mnuItem_FileOpen,
			                                         	this.mnuItem_SnapShot,
			                                         	this.mnuItem_Close});
			this.mnuItem_File.Name = "mnuItem_File";
			this.mnuItem_File.ShortcutKeyDisplayString = null;
			// 
			// mnuItem_FileOpen
			// 
			this.mnuItem_FileOpen.AccessibleDescription = null;
			this.mnuItem_FileOpen.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_FileOpen, "mnuItem_FileOpen");
			this.mnuItem_FileOpen.BackgroundImage = null;
			this.mnuItem_FileOpen.Image = global::CalvaVik.SetupSystem.SS03000.Properties.Resources.Icon_FileOpen;
			this.mnuItem_FileOpen.Name = "mnuItem_FileOpen";
			this.mnuItem_FileOpen.ShortcutKeyDisplayString = null;
			// 
			// mnuItem_SnapShot
			// 
			this.mnuItem_SnapShot.AccessibleDescription = null;
			this.mnuItem_SnapShot.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_SnapShot, "mnuItem_SnapShot");
			this.mnuItem_SnapShot.BackgroundImage = null;
			this.mnuItem_SnapShot.Image = global::CalvaVik.SetupSystem.SS03000.Properties.Resources.Icon_SnapShot;
			this.mnuItem_SnapShot.Name = "mnuItem_SnapShot";
			this.mnuItem_SnapShot.ShortcutKeyDisplayString = null;
			// 
			// mnuItem_Close
			// 
			this.mnuItem_Close.AccessibleDescription = null;
			this.mnuItem_Close.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_Close, "mnuItem_Close");
			this.mnuItem_Close.BackgroundImage = null;
			this.mnuItem_Close.Name = "mnuItem_Close";
			this.mnuItem_Close.ShortcutKeyDisplayString = null;
			this.mnuItem_Close.Click += new System.EventHandler(this.mnuItem_Close_Click);
			// 
			// mnuItem_Monitor
			// 
			this.mnuItem_Monitor.AccessibleDescription = null;
			this.mnuItem_Monitor.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_Monitor, "mnuItem_Monitor");
			this.mnuItem_Monitor.BackgroundImage = null;
			this.mnuItem_Monitor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			                                            	this.mnuItem_Start,
			                                            	this.mnuItem_ParamSelect});
			this.mnuItem_Monitor.Name = "mnuItem_Monitor";
			this.mnuItem_Monitor.ShortcutKeyDisplayString = null;
			// 
			// mnuItem_Start
			// 
			this.mnuItem_Start.AccessibleDescription = null;
			this.mnuItem_Start.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_Start, "mnuItem_Start");
			this.mnuItem_Start.BackgroundImage = null;
			this.mnuItem_Start.Name = "mnuItem_Start";
			this.mnuItem_Start.ShortcutKeyDisplayString = null;
			this.mnuItem_Start.Click += new System.EventHandler(this.mnuItem_Start_Click);
			// 
			// mnuItem_ParamSelect
			// 
			this.mnuItem_ParamSelect.AccessibleDescription = null;
			this.mnuItem_ParamSelect.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_ParamSelect, "mnuItem_ParamSelect");
			this.mnuItem_ParamSelect.BackgroundImage = null;
			this.mnuItem_ParamSelect.Name = "mnuItem_ParamSelect";
			this.mnuItem_ParamSelect.ShortcutKeyDisplayString = null;
			this.mnuItem_ParamSelect.Click += new System.EventHandler(this.mnuItem_ParamSelect_Click);
			// 
			// mnuItem_Option
			// 
			this.mnuItem_Option.AccessibleDescription = null;
			this.mnuItem_Option.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_Option, "mnuItem_Option");
			this.mnuItem_Option.BackgroundImage = null;
			this.mnuItem_Option.Name = "mnuItem_Option";
			this.mnuItem_Option.ShortcutKeyDisplayString = null;
			// 
			// mnuItem_Help
			// 
			this.mnuItem_Help.AccessibleDescription = null;
			this.mnuItem_Help.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_Help, "mnuItem_Help");
			this.mnuItem_Help.BackgroundImage = null;
			this.mnuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			                                         	this.mnuItem_HelpManual});
			this.mnuItem_Help.Name = "mnuItem_Help";
			this.mnuItem_Help.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
			this.mnuItem_Help.ShortcutKeyDisplayString = null;
			// 
			// mnuItem_HelpManual
			// 
			this.mnuItem_HelpManual.AccessibleDescription = null;
			this.mnuItem_HelpManual.AccessibleName = null;
			resources.ApplyResources(this.mnuItem_HelpManual, "mnuItem_HelpManual");
			this.mnuItem_HelpManual.BackgroundImage = null;
			this.mnuItem_HelpManual.Image = global::CalvaVik.SetupSystem.SS03000.Properties.Resources.ToolIcon_HelpManual;
			this.mnuItem_HelpManual.Name = "mnuItem_HelpManual";
			this.mnuItem_HelpManual.ShortcutKeyDisplayString = null;
			this.mnuItem_HelpManual.Click += new System.EventHandler(this.mnuItem_HelpManual_Click);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.btnStart);
			this.panel1.Controls.Add(this.btnParamSelect);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// btnStart
			// 
			this.btnStart.AccessibleDescription = null;
			this.btnStart.AccessibleName = null;
			resources.ApplyResources(this.btnStart, "btnStart");
			this.btnStart.BackgroundImage = null;
			this.btnStart.Font = null;
			this.btnStart.Name = "btnStart";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.mnuItem_Start_Click);
			// 
			// btnParamSelect
			// 
			this.btnParamSelect.AccessibleDescription = null;
			this.btnParamSelect.AccessibleName = null;
			resources.ApplyResources(this.btnParamSelect, "btnParamSelect");
			this.btnParamSelect.BackgroundImage = null;
			this.btnParamSelect.Font = null;
			this.btnParamSelect.Name = "btnParamSelect";
			this.btnParamSelect.UseVisualStyleBackColor = true;
			this.btnParamSelect.Click += new System.EventHandler(this.mnuItem_ParamSelect_Click);
			// 
			// cmnu_trv
			// 
			this.cmnu_trv.AccessibleDescription = null;
			this.cmnu_trv.AccessibleName = null;
			resources.ApplyResources(this.cmnu_trv, "cmnu_trv");
			this.cmnu_trv.BackgroundImage = null;
			this.cmnu_trv.Font = null;
			this.cmnu_trv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			                             	this.cmnuItemDecimal,
			                             	this.cmnuItemHex});
			this.cmnu_trv.Name = "cmnu_trv";
			this.cmnu_trv.Opening += new System.ComponentModel.CancelEventHandler(this.cmnu_trv_Opening);
			// 
			// cmnuItemDecimal
			// 
			this.cmnuItemDecimal.AccessibleDescription = null;
			this.cmnuItemDecimal.AccessibleName = null;
			resources.ApplyResources(this.cmnuItemDecimal, "cmnuItemDecimal");
			this.cmnuItemDecimal.BackgroundImage = null;
			this.cmnuItemDecimal.Name = "cmnuItemDecimal";
			this.cmnuItemDecimal.ShortcutKeyDisplayString = null;
			this.cmnuItemDecimal.Click += new System.EventHandler(this.cmnuItem_Click);
			// 
			// cmnuItemHex
			// 
			this.cmnuItemHex.AccessibleDescription = null;
			this.cmnuItemHex.AccessibleName = null;
			resources.ApplyResources(this.cmnuItemHex, "cmnuItemHex");
			this.cmnuItemHex.BackgroundImage = null;
			this.cmnuItemHex.Name = "cmnuItemHex";
			this.cmnuItemHex.ShortcutKeyDisplayString = null;
			this.cmnuItemHex.Click += new System.EventHandler(this.cmnuItem_Click);
			// 
			// dgvParamList
			// 
			this.dgvParamList.AccessibleDescription = null;
			this.dgvParamList.AccessibleName = null;
			this.dgvParamList.AllowUserToAddRows = false;
			this.dgvParamList.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dgvParamList, "dgvParamList");
			this.dgvParamList.BackgroundImage = null;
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
			this.dgvParamList.ContextMenuStrip = this.cmnu_trv;
			this.dgvParamList.Font = null;
			this.dgvParamList.MultiSelect = false;
			this.dgvParamList.Name = "dgvParamList";
			this.dgvParamList.RowHeadersVisible = false;
			this.dgvParamList.RowTemplate.Height = 21;
			this.dgvParamList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvParamList_MouseDown);
			this.dgvParamList.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvParamList_RowPrePaint);
			this.dgvParamList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParamList_CellContentClick);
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
			this.colNowValue.DataPropertyName = "NowValueDisplayString";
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
			this.colHelpButton.Text = "Detail";
			this.colHelpButton.UseColumnTextForButtonValue = true;
			// 
			// btnSnapShot
			// 
			this.btnSnapShot.AccessibleDescription = null;
			this.btnSnapShot.AccessibleName = null;
			resources.ApplyResources(this.btnSnapShot, "btnSnapShot");
			this.btnSnapShot.BackgroundImage = global::CalvaVik.SetupSystem.SS03000.Properties.Resources.Icon_SnapShot;
			this.btnSnapShot.Font = null;
			this.btnSnapShot.Name = "btnSnapShot";
			this.btnSnapShot.UseVisualStyleBackColor = true;
			// 
			// btnFileOpen
			// 
			this.btnFileOpen.AccessibleDescription = null;
			this.btnFileOpen.AccessibleName = null;
			resources.ApplyResources(this.btnFileOpen, "btnFileOpen");
			this.btnFileOpen.BackgroundImage = null;
			this.btnFileOpen.Font = null;
			this.btnFileOpen.Image = global::CalvaVik.SetupSystem.SS03000.Properties.Resources.Icon_FileOpen;
			this.btnFileOpen.Name = "btnFileOpen";
			this.btnFileOpen.UseVisualStyleBackColor = true;
			// 
			// FrmSS03000
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dgvParamList);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.mnuSS03000);
			this.Font = null;
			this.Icon = null;
			this.Name = "FrmSS03000";
			this.Shown += new System.EventHandler(this.FrmSS03000_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSS03000_FormClosing);
			this.Controls.SetChildIndex(this.mnuSS03000, 0);
			this.Controls.SetChildIndex(this.pnlBase, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.dgvParamList, 0);
			this.pnlBase.ResumeLayout(false);
			this.mnuSS03000.ResumeLayout(false);
			this.mnuSS03000.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.cmnu_trv.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvParamList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
		
		private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip mnuSS03000;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_File;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_Close;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_Monitor;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_Start;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_ParamSelect;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnParamSelect;
		private System.Windows.Forms.ContextMenuStrip cmnu_trv;
		private System.Windows.Forms.ToolStripMenuItem cmnuItemDecimal;
		private System.Windows.Forms.ToolStripMenuItem cmnuItemHex;
		private System.Windows.Forms.DataGridView dgvParamList;
		private System.Windows.Forms.DataGridViewTextBoxColumn colID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNowValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
		private System.Windows.Forms.DataGridViewButtonColumn colHelpButton;
		private System.Windows.Forms.Button btnFileOpen;
		private System.Windows.Forms.Button btnSnapShot;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_Option;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_FileOpen;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_SnapShot;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_Help;
		private System.Windows.Forms.ToolStripMenuItem mnuItem_HelpManual;
	}
}
