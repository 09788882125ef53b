namespace CalvaVik.SetupSystem.SS06000.PrintManager
{
	partial class FrmPrintComment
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintComment));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvComment = new System.Windows.Forms.DataGridView();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvComment)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvComment
			// 
			this.dgvComment.AccessibleDescription = null;
			this.dgvComment.AccessibleName = null;
			this.dgvComment.AllowUserToAddRows = false;
			this.dgvComment.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dgvComment, "dgvComment");
			this.dgvComment.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.dgvComment.BackgroundColor = System.Drawing.Color.White;
			this.dgvComment.BackgroundImage = null;
			this.dgvComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvComment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvComment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colDate,
            this.comment});
			this.dgvComment.Font = null;
			this.dgvComment.Name = "dgvComment";
			this.dgvComment.RowHeadersVisible = false;
			this.dgvComment.RowTemplate.Height = 21;
			this.dgvComment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// pnlMain
			// 
			this.pnlMain.AccessibleDescription = null;
			this.pnlMain.AccessibleName = null;
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.BackgroundImage = null;
			this.pnlMain.Controls.Add(this.dgvComment);
			this.pnlMain.Font = null;
			this.pnlMain.Name = "pnlMain";
			// 
			// colNo
			// 
			this.colNo.DataPropertyName = "Index";
			resources.ApplyResources(this.colNo, "colNo");
			this.colNo.Name = "colNo";
			this.colNo.ReadOnly = true;
			this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// colDate
			// 
			this.colDate.DataPropertyName = "MeasureDate";
			dataGridViewCellStyle1.Format = "G";
			dataGridViewCellStyle1.NullValue = null;
			this.colDate.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.colDate, "colDate");
			this.colDate.Name = "colDate";
			this.colDate.ReadOnly = true;
			this.colDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// comment
			// 
			this.comment.DataPropertyName = "Comment";
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.comment.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.comment, "comment");
			this.comment.Name = "comment";
			this.comment.ReadOnly = true;
			this.comment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// FrmPrintComment
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.pnlMain);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = null;
			this.Name = "FrmPrintComment";
			((System.ComponentModel.ISupportInitialize)(this.dgvComment)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView dgvComment;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn comment;
	}
}
