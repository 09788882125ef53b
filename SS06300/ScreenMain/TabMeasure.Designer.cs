namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	partial class TabMeasure
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabMeasure));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dMeasMarginDisplayMarker = new System.Windows.Forms.CheckBox();
			this.dNoticeString = new System.Windows.Forms.Label();
			this.dMeasureResonanceHeader = new global::CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
			this.dMeasResoHeaderLabel = new System.Windows.Forms.ToolStripLabel();
			this.dMeasResoHeaderExpand = new System.Windows.Forms.ToolStripButton();
			this.dMeasureMarginHeader = new global::CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
			this.dMeasMarginHeaderLabel = new System.Windows.Forms.ToolStripLabel();
			this.dMeasMarginHeaderExpand = new System.Windows.Forms.ToolStripButton();
			this.dMeasureResonancePanel = new System.Windows.Forms.Panel();
			this.dMeasResoList = new System.Windows.Forms.DataGridView();
			this.dMeasResoList_NoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dMeasResoList_AntiresonanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dMeasResoList_ResonanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlMeasResoOp = new System.Windows.Forms.Panel();
			this.dMeasResoMoveRight = new System.Windows.Forms.Button();
			this.dMeasResoMoveLeft = new System.Windows.Forms.Button();
			this.dMeasResoCaption = new System.Windows.Forms.Label();
			this.dMeasureMarginPanel = new System.Windows.Forms.Panel();
			this.pnlDisplayMarker = new System.Windows.Forms.Panel();
			this.dUnitClose = new CtrlMeasureMarginUnitClose();
			this.dUnitOpen2 = new CtrlMeasureMarginUnitOpen();
			this.dUnitOpen1 = new CtrlMeasureMarginUnitOpen();
			this.dUnitOpen0 = new CtrlMeasureMarginUnitOpen();
			this.dMeasureResonanceHeader.SuspendLayout();
			this.dMeasureMarginHeader.SuspendLayout();
			this.dMeasureResonancePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dMeasResoList)).BeginInit();
			this.pnlMeasResoOp.SuspendLayout();
			this.dMeasureMarginPanel.SuspendLayout();
			this.pnlDisplayMarker.SuspendLayout();
			this.SuspendLayout();
			// 
			// dMeasMarginDisplayMarker
			// 
			this.dMeasMarginDisplayMarker.AccessibleDescription = null;
			this.dMeasMarginDisplayMarker.AccessibleName = null;
			resources.ApplyResources(this.dMeasMarginDisplayMarker, "dMeasMarginDisplayMarker");
			this.dMeasMarginDisplayMarker.BackgroundImage = null;
			this.dMeasMarginDisplayMarker.Font = null;
			this.dMeasMarginDisplayMarker.Name = "dMeasMarginDisplayMarker";
			this.dMeasMarginDisplayMarker.UseVisualStyleBackColor = true;
			// 
			// dNoticeString
			// 
			this.dNoticeString.AccessibleDescription = null;
			this.dNoticeString.AccessibleName = null;
			resources.ApplyResources(this.dNoticeString, "dNoticeString");
			this.dNoticeString.Font = null;
			this.dNoticeString.ForeColor = System.Drawing.Color.Red;
			this.dNoticeString.Name = "dNoticeString";
			// 
			// dMeasureResonanceHeader
			// 
			this.dMeasureResonanceHeader.AccessibleDescription = null;
			this.dMeasureResonanceHeader.AccessibleName = null;
			resources.ApplyResources(this.dMeasureResonanceHeader, "dMeasureResonanceHeader");
			this.dMeasureResonanceHeader.BackColor = System.Drawing.Color.SteelBlue;
			this.dMeasureResonanceHeader.BackgroundImage = null;
			this.dMeasureResonanceHeader.Font = null;
			this.dMeasureResonanceHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.dMeasureResonanceHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.dMeasResoHeaderLabel,
			this.dMeasResoHeaderExpand});
			this.dMeasureResonanceHeader.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.dMeasureResonanceHeader.Name = "dMeasureResonanceHeader";
			this.dMeasureResonanceHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// dMeasResoHeaderLabel
			// 
			this.dMeasResoHeaderLabel.AccessibleDescription = null;
			this.dMeasResoHeaderLabel.AccessibleName = null;
			resources.ApplyResources(this.dMeasResoHeaderLabel, "dMeasResoHeaderLabel");
			this.dMeasResoHeaderLabel.BackgroundImage = null;
			this.dMeasResoHeaderLabel.ForeColor = System.Drawing.Color.White;
			this.dMeasResoHeaderLabel.Name = "dMeasResoHeaderLabel";
			this.dMeasResoHeaderLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			// 
			// dMeasResoHeaderExpand
			// 
			this.dMeasResoHeaderExpand.AccessibleDescription = null;
			this.dMeasResoHeaderExpand.AccessibleName = null;
			this.dMeasResoHeaderExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.dMeasResoHeaderExpand, "dMeasResoHeaderExpand");
			this.dMeasResoHeaderExpand.BackgroundImage = null;
			this.dMeasResoHeaderExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dMeasResoHeaderExpand.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Icon_ToCollapse;
			this.dMeasResoHeaderExpand.Name = "dMeasResoHeaderExpand";
			this.dMeasResoHeaderExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			// 
			// dMeasureMarginHeader
			// 
			this.dMeasureMarginHeader.AccessibleDescription = null;
			this.dMeasureMarginHeader.AccessibleName = null;
			resources.ApplyResources(this.dMeasureMarginHeader, "dMeasureMarginHeader");
			this.dMeasureMarginHeader.BackColor = System.Drawing.Color.SteelBlue;
			this.dMeasureMarginHeader.BackgroundImage = null;
			this.dMeasureMarginHeader.Font = null;
			this.dMeasureMarginHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.dMeasureMarginHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.dMeasMarginHeaderLabel,
			this.dMeasMarginHeaderExpand});
			this.dMeasureMarginHeader.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.dMeasureMarginHeader.Name = "dMeasureMarginHeader";
			this.dMeasureMarginHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// dMeasMarginHeaderLabel
			// 
			this.dMeasMarginHeaderLabel.AccessibleDescription = null;
			this.dMeasMarginHeaderLabel.AccessibleName = null;
			resources.ApplyResources(this.dMeasMarginHeaderLabel, "dMeasMarginHeaderLabel");
			this.dMeasMarginHeaderLabel.BackgroundImage = null;
			this.dMeasMarginHeaderLabel.ForeColor = System.Drawing.Color.White;
			this.dMeasMarginHeaderLabel.Name = "dMeasMarginHeaderLabel";
			this.dMeasMarginHeaderLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			// 
			// dMeasMarginHeaderExpand
			// 
			this.dMeasMarginHeaderExpand.AccessibleDescription = null;
			this.dMeasMarginHeaderExpand.AccessibleName = null;
			this.dMeasMarginHeaderExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.dMeasMarginHeaderExpand, "dMeasMarginHeaderExpand");
			this.dMeasMarginHeaderExpand.BackgroundImage = null;
			this.dMeasMarginHeaderExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dMeasMarginHeaderExpand.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Icon_ToCollapse;
			this.dMeasMarginHeaderExpand.Name = "dMeasMarginHeaderExpand";
			this.dMeasMarginHeaderExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			// 
			// dMeasureResonancePanel
			// 
			this.dMeasureResonancePanel.AccessibleDescription = null;
			this.dMeasureResonancePanel.AccessibleName = null;
			resources.ApplyResources(this.dMeasureResonancePanel, "dMeasureResonancePanel");
			this.dMeasureResonancePanel.BackgroundImage = null;
			this.dMeasureResonancePanel.Controls.Add(this.dMeasResoList);
			this.dMeasureResonancePanel.Controls.Add(this.pnlMeasResoOp);
			this.dMeasureResonancePanel.Font = null;
			this.dMeasureResonancePanel.Name = "dMeasureResonancePanel";
			// 
			// dMeasResoList
			// 
			this.dMeasResoList.AccessibleDescription = null;
			this.dMeasResoList.AccessibleName = null;
			this.dMeasResoList.AllowUserToAddRows = false;
			this.dMeasResoList.AllowUserToDeleteRows = false;
			this.dMeasResoList.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dMeasResoList, "dMeasResoList");
			this.dMeasResoList.BackgroundImage = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dMeasResoList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dMeasResoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dMeasResoList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dMeasResoList_NoColumn,
			this.dMeasResoList_AntiresonanceColumn,
			this.dMeasResoList_ResonanceColumn});
			this.dMeasResoList.Font = null;
			this.dMeasResoList.MultiSelect = false;
			this.dMeasResoList.Name = "dMeasResoList";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dMeasResoList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dMeasResoList.RowHeadersVisible = false;
			this.dMeasResoList.RowTemplate.Height = 21;
			this.dMeasResoList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// dMeasResoList_NoColumn
			// 
			resources.ApplyResources(this.dMeasResoList_NoColumn, "dMeasResoList_NoColumn");
			this.dMeasResoList_NoColumn.Name = "dMeasResoList_NoColumn";
			this.dMeasResoList_NoColumn.ReadOnly = true;
			this.dMeasResoList_NoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// dMeasResoList_AntiresonanceColumn
			// 
			resources.ApplyResources(this.dMeasResoList_AntiresonanceColumn, "dMeasResoList_AntiresonanceColumn");
			this.dMeasResoList_AntiresonanceColumn.Name = "dMeasResoList_AntiresonanceColumn";
			this.dMeasResoList_AntiresonanceColumn.ReadOnly = true;
			this.dMeasResoList_AntiresonanceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// dMeasResoList_ResonanceColumn
			// 
			this.dMeasResoList_ResonanceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.dMeasResoList_ResonanceColumn, "dMeasResoList_ResonanceColumn");
			this.dMeasResoList_ResonanceColumn.Name = "dMeasResoList_ResonanceColumn";
			this.dMeasResoList_ResonanceColumn.ReadOnly = true;
			this.dMeasResoList_ResonanceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// pnlMeasResoOp
			// 
			this.pnlMeasResoOp.AccessibleDescription = null;
			this.pnlMeasResoOp.AccessibleName = null;
			resources.ApplyResources(this.pnlMeasResoOp, "pnlMeasResoOp");
			this.pnlMeasResoOp.BackgroundImage = null;
			this.pnlMeasResoOp.Controls.Add(this.dMeasResoMoveRight);
			this.pnlMeasResoOp.Controls.Add(this.dMeasResoMoveLeft);
			this.pnlMeasResoOp.Controls.Add(this.dMeasResoCaption);
			this.pnlMeasResoOp.Font = null;
			this.pnlMeasResoOp.Name = "pnlMeasResoOp";
			// 
			// dMeasResoMoveRight
			// 
			this.dMeasResoMoveRight.AccessibleDescription = null;
			this.dMeasResoMoveRight.AccessibleName = null;
			resources.ApplyResources(this.dMeasResoMoveRight, "dMeasResoMoveRight");
			this.dMeasResoMoveRight.BackgroundImage = null;
			this.dMeasResoMoveRight.Font = null;
			this.dMeasResoMoveRight.Name = "dMeasResoMoveRight";
			this.dMeasResoMoveRight.UseVisualStyleBackColor = true;
			// 
			// dMeasResoMoveLeft
			// 
			this.dMeasResoMoveLeft.AccessibleDescription = null;
			this.dMeasResoMoveLeft.AccessibleName = null;
			resources.ApplyResources(this.dMeasResoMoveLeft, "dMeasResoMoveLeft");
			this.dMeasResoMoveLeft.BackgroundImage = null;
			this.dMeasResoMoveLeft.Font = null;
			this.dMeasResoMoveLeft.Name = "dMeasResoMoveLeft";
			this.dMeasResoMoveLeft.UseVisualStyleBackColor = true;
			// 
			// dMeasResoCaption
			// 
			this.dMeasResoCaption.AccessibleDescription = null;
			this.dMeasResoCaption.AccessibleName = null;
			resources.ApplyResources(this.dMeasResoCaption, "dMeasResoCaption");
			this.dMeasResoCaption.AutoEllipsis = true;
			this.dMeasResoCaption.Font = null;
			this.dMeasResoCaption.Name = "dMeasResoCaption";
			// 
			// dMeasureMarginPanel
			// 
			this.dMeasureMarginPanel.AccessibleDescription = null;
			this.dMeasureMarginPanel.AccessibleName = null;
			resources.ApplyResources(this.dMeasureMarginPanel, "dMeasureMarginPanel");
			this.dMeasureMarginPanel.BackgroundImage = null;
			this.dMeasureMarginPanel.Controls.Add(this.pnlDisplayMarker);
			this.dMeasureMarginPanel.Controls.Add(this.dUnitClose);
			this.dMeasureMarginPanel.Controls.Add(this.dUnitOpen2);
			this.dMeasureMarginPanel.Controls.Add(this.dUnitOpen1);
			this.dMeasureMarginPanel.Controls.Add(this.dUnitOpen0);
			this.dMeasureMarginPanel.Font = null;
			this.dMeasureMarginPanel.Name = "dMeasureMarginPanel";
			// 
			// pnlDisplayMarker
			// 
			this.pnlDisplayMarker.AccessibleDescription = null;
			this.pnlDisplayMarker.AccessibleName = null;
			resources.ApplyResources(this.pnlDisplayMarker, "pnlDisplayMarker");
			this.pnlDisplayMarker.BackgroundImage = null;
			this.pnlDisplayMarker.Controls.Add(this.dMeasMarginDisplayMarker);
			this.pnlDisplayMarker.Controls.Add(this.dNoticeString);
			this.pnlDisplayMarker.Font = null;
			this.pnlDisplayMarker.MinimumSize = new System.Drawing.Size(0, 40);
			this.pnlDisplayMarker.Name = "pnlDisplayMarker";
			// 
			// dUnitClose
			// 
			this.dUnitClose.AccessibleDescription = null;
			this.dUnitClose.AccessibleName = null;
			resources.ApplyResources(this.dUnitClose, "dUnitClose");
			this.dUnitClose.BackColor = System.Drawing.Color.Transparent;
			this.dUnitClose.BackgroundImage = null;
			this.dUnitClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dUnitClose.Font = null;
			this.dUnitClose.Name = "dUnitClose";
			this.dUnitClose.ValueText = "";
			// 
			// dUnitOpen2
			// 
			this.dUnitOpen2.AccessibleDescription = null;
			this.dUnitOpen2.AccessibleName = null;
			resources.ApplyResources(this.dUnitOpen2, "dUnitOpen2");
			this.dUnitOpen2.BackColor = System.Drawing.Color.Transparent;
			this.dUnitOpen2.BackgroundImage = null;
			this.dUnitOpen2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dUnitOpen2.Font = null;
			this.dUnitOpen2.GainText = "";
			this.dUnitOpen2.Name = "dUnitOpen2";
			this.dUnitOpen2.PhaseText = "";
			// 
			// dUnitOpen1
			// 
			this.dUnitOpen1.AccessibleDescription = null;
			this.dUnitOpen1.AccessibleName = null;
			resources.ApplyResources(this.dUnitOpen1, "dUnitOpen1");
			this.dUnitOpen1.BackColor = System.Drawing.Color.Transparent;
			this.dUnitOpen1.BackgroundImage = null;
			this.dUnitOpen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dUnitOpen1.Font = null;
			this.dUnitOpen1.GainText = "";
			this.dUnitOpen1.Name = "dUnitOpen1";
			this.dUnitOpen1.PhaseText = "";
			// 
			// dUnitOpen0
			// 
			this.dUnitOpen0.AccessibleDescription = null;
			this.dUnitOpen0.AccessibleName = null;
			resources.ApplyResources(this.dUnitOpen0, "dUnitOpen0");
			this.dUnitOpen0.BackColor = System.Drawing.Color.Transparent;
			this.dUnitOpen0.BackgroundImage = null;
			this.dUnitOpen0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dUnitOpen0.Font = null;
			this.dUnitOpen0.GainText = "";
			this.dUnitOpen0.Name = "dUnitOpen0";
			this.dUnitOpen0.PhaseText = "";
			// 
			// TabMeasure
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dMeasureResonancePanel);
			this.Controls.Add(this.dMeasureResonanceHeader);
			this.Controls.Add(this.dMeasureMarginPanel);
			this.Controls.Add(this.dMeasureMarginHeader);
			this.Font = null;
			this.Name = "TabMeasure";
			this.dMeasureResonanceHeader.ResumeLayout(false);
			this.dMeasureResonanceHeader.PerformLayout();
			this.dMeasureMarginHeader.ResumeLayout(false);
			this.dMeasureMarginHeader.PerformLayout();
			this.dMeasureResonancePanel.ResumeLayout(false);
			this.dMeasureResonancePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dMeasResoList)).EndInit();
			this.pnlMeasResoOp.ResumeLayout(false);
			this.dMeasureMarginPanel.ResumeLayout(false);
			this.dMeasureMarginPanel.PerformLayout();
			this.pnlDisplayMarker.ResumeLayout(false);
			this.pnlDisplayMarker.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private CtrlMeasureMarginUnitOpen dUnitOpen0;
		private CtrlMeasureMarginUnitOpen dUnitOpen1;
		private CtrlMeasureMarginUnitOpen dUnitOpen2;
		private CtrlMeasureMarginUnitClose dUnitClose;
		private System.Windows.Forms.CheckBox dMeasMarginDisplayMarker;
		private System.Windows.Forms.Label dNoticeString;
		protected global::CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dMeasureResonanceHeader;
		private System.Windows.Forms.ToolStripLabel dMeasResoHeaderLabel;
		private System.Windows.Forms.ToolStripButton dMeasResoHeaderExpand;
		protected global::CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dMeasureMarginHeader;
		private System.Windows.Forms.ToolStripLabel dMeasMarginHeaderLabel;
		private System.Windows.Forms.ToolStripButton dMeasMarginHeaderExpand;
		private System.Windows.Forms.Panel dMeasureResonancePanel;
		private System.Windows.Forms.DataGridView dMeasResoList;
		private System.Windows.Forms.DataGridViewTextBoxColumn dMeasResoList_NoColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dMeasResoList_AntiresonanceColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dMeasResoList_ResonanceColumn;
		private System.Windows.Forms.Button dMeasResoMoveRight;
		private System.Windows.Forms.Button dMeasResoMoveLeft;
		private System.Windows.Forms.Label dMeasResoCaption;
		private System.Windows.Forms.Panel dMeasureMarginPanel;
		private System.Windows.Forms.Panel pnlMeasResoOp;
		private System.Windows.Forms.Panel pnlDisplayMarker;
	}
}
