namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
	partial class CtrlProgressTable
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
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

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlProgressTable));
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblHeader = new System.Windows.Forms.Label();
			this.pnlFooter = new System.Windows.Forms.Panel();
			this.lblFooter = new System.Windows.Forms.Label();
			this.pnlTable = new System.Windows.Forms.Panel();
			this.dgvProgressTable = new System.Windows.Forms.DataGridView();
			this.pnlHeader.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.pnlTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvProgressTable)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			resources.ApplyResources(this.pnlHeader, "pnlHeader");
			this.pnlHeader.Controls.Add(this.lblHeader);
			this.pnlHeader.Name = "pnlHeader";
			// 
			// lblHeader
			// 
			resources.ApplyResources(this.lblHeader, "lblHeader");
			this.lblHeader.Name = "lblHeader";
			// 
			// pnlFooter
			// 
			resources.ApplyResources(this.pnlFooter, "pnlFooter");
			this.pnlFooter.Controls.Add(this.lblFooter);
			this.pnlFooter.Name = "pnlFooter";
			// 
			// lblFooter
			// 
			resources.ApplyResources(this.lblFooter, "lblFooter");
			this.lblFooter.Name = "lblFooter";
			// 
			// pnlTable
			// 
			resources.ApplyResources(this.pnlTable, "pnlTable");
			this.pnlTable.Controls.Add(this.dgvProgressTable);
			this.pnlTable.Name = "pnlTable";
			// 
			// dgvProgressTable
			// 
			this.dgvProgressTable.AllowUserToAddRows = false;
			this.dgvProgressTable.AllowUserToDeleteRows = false;
			this.dgvProgressTable.AllowUserToResizeColumns = false;
			this.dgvProgressTable.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgvProgressTable, "dgvProgressTable");
			this.dgvProgressTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvProgressTable.ColumnHeadersVisible = false;
			this.dgvProgressTable.MultiSelect = false;
			this.dgvProgressTable.Name = "dgvProgressTable";
			this.dgvProgressTable.ReadOnly = true;
			this.dgvProgressTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvProgressTable.RowTemplate.Height = 21;
			this.dgvProgressTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvProgressTable.TabStop = false;
			// 
			// CtrlProgressTable
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlTable);
			this.Controls.Add(this.pnlFooter);
			this.Controls.Add(this.pnlHeader);
			this.Name = "CtrlProgressTable";
			this.pnlHeader.ResumeLayout(false);
			this.pnlFooter.ResumeLayout(false);
			this.pnlTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvProgressTable)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Panel pnlFooter;
		private System.Windows.Forms.Panel pnlTable;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblFooter;
		private System.Windows.Forms.DataGridView dgvProgressTable;
	}
}
