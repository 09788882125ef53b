namespace CalvaVik.SetupSystem.SS09000
{
    partial class CtrlAddressInput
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAddressInput));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTopLeft = new System.Windows.Forms.Panel();
            this.pnlLen = new System.Windows.Forms.Panel();
            this.cmbLen = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.btnNext2 = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPre = new System.Windows.Forms.Button();
            this.btnPre2 = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.atxtAddress = new CalvaVik.SetupSystem.SS00020.AddressTextbox();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlTopCenter = new System.Windows.Forms.Panel();
            this.btnWriteAll = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNowValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSettingValue = new CalvaVik.SetupSystem.SS00020.DataGridViewHexTextColumn();
            this.colSetButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dsAddressInput = new System.Data.DataSet();
            this.tblByteUnit = new System.Data.DataTable();
            this.colLen = new System.Data.DataColumn();
            this.colDisplayLen = new System.Data.DataColumn();
            this.tblAddress = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.pnlTopLeft.SuspendLayout();
            this.pnlLen.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlTopCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAddressInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblByteUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTopLeft
            // 
            this.pnlTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlTopLeft.Controls.Add(this.pnlLen);
            this.pnlTopLeft.Controls.Add(this.pnlAddress);
            resources.ApplyResources(this.pnlTopLeft, "pnlTopLeft");
            this.pnlTopLeft.Name = "pnlTopLeft";
            // 
            // pnlLen
            // 
            this.pnlLen.Controls.Add(this.cmbLen);
            this.pnlLen.Controls.Add(this.label11);
            resources.ApplyResources(this.pnlLen, "pnlLen");
            this.pnlLen.Name = "pnlLen";
            // 
            // cmbLen
            // 
            this.cmbLen.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.cmbLen, "cmbLen");
            this.cmbLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbLen.FormattingEnabled = true;
            this.cmbLen.Items.AddRange(new object[] {
            resources.GetString("cmbLen.Items"),
            resources.GetString("cmbLen.Items1"),
            resources.GetString("cmbLen.Items2")});
            this.cmbLen.Name = "cmbLen";
            this.cmbLen.SelectedIndexChanged += new System.EventHandler(this.cmbLen_SelectedIndexChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.btnNext2);
            this.pnlAddress.Controls.Add(this.btnNext);
            this.pnlAddress.Controls.Add(this.btnPre);
            this.pnlAddress.Controls.Add(this.btnPre2);
            this.pnlAddress.Controls.Add(this.btnSearch);
            this.pnlAddress.Controls.Add(this.atxtAddress);
            this.pnlAddress.Controls.Add(this.label12);
            resources.ApplyResources(this.pnlAddress, "pnlAddress");
            this.pnlAddress.Name = "pnlAddress";
            // 
            // btnNext2
            // 
            resources.ApplyResources(this.btnNext2, "btnNext2");
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.UseVisualStyleBackColor = true;
            this.btnNext2.Click += new System.EventHandler(this.btnAddressMove_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnAddressMove_Click);
            // 
            // btnPre
            // 
            resources.ApplyResources(this.btnPre, "btnPre");
            this.btnPre.Name = "btnPre";
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new System.EventHandler(this.btnAddressMove_Click);
            // 
            // btnPre2
            // 
            resources.ApplyResources(this.btnPre2, "btnPre2");
            this.btnPre2.Name = "btnPre2";
            this.btnPre2.UseVisualStyleBackColor = true;
            this.btnPre2.Click += new System.EventHandler(this.btnAddressMove_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // atxtAddress
            // 
            this.atxtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.atxtAddress, "atxtAddress");
            this.atxtAddress.IsSign = false;
            this.atxtAddress.MaxValue = null;
            this.atxtAddress.MinValue = null;
            this.atxtAddress.Name = "atxtAddress";
            this.atxtAddress.TextEditMode = CalvaVik.SetupSystem.SS00020.AddressTextbox.EditMode.Hex;
            this.atxtAddress.Validated += new System.EventHandler(this.JokenValidated);
            this.atxtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.atxtAddress_KeyDown);
            this.atxtAddress.Enter += new System.EventHandler(this.atxtAddress_Enter);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlTopCenter);
            this.pnlTop.Controls.Add(this.pnlTopLeft);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // pnlTopCenter
            // 
            this.pnlTopCenter.Controls.Add(this.btnWriteAll);
            this.pnlTopCenter.Controls.Add(this.btnRead);
            resources.ApplyResources(this.pnlTopCenter, "pnlTopCenter");
            this.pnlTopCenter.Name = "pnlTopCenter";
            // 
            // btnWriteAll
            // 
            resources.ApplyResources(this.btnWriteAll, "btnWriteAll");
            this.btnWriteAll.Name = "btnWriteAll";
            this.btnWriteAll.UseVisualStyleBackColor = true;
            this.btnWriteAll.Click += new System.EventHandler(this.btnWriteAll_Click);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAddress,
            this.colNowValue,
            this.colSettingValue,
            this.colSetButton});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellContentClick);
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "colAddress";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colAddress.DefaultCellStyle = dataGridViewCellStyle3;
            this.colAddress.Frozen = true;
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNowValue
            // 
            this.colNowValue.DataPropertyName = "colNowValue";
            resources.ApplyResources(this.colNowValue, "colNowValue");
            this.colNowValue.Name = "colNowValue";
            this.colNowValue.ReadOnly = true;
            this.colNowValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSettingValue
            // 
            this.colSettingValue.DataPropertyName = "colSettingValue";
            resources.ApplyResources(this.colSettingValue, "colSettingValue");
            this.colSettingValue.MaxInputLength = 8;
            this.colSettingValue.Name = "colSettingValue";
            this.colSettingValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colSetButton
            // 
            resources.ApplyResources(this.colSetButton, "colSetButton");
            this.colSetButton.Name = "colSetButton";
            this.colSetButton.Text = "Write";
            this.colSetButton.UseColumnTextForButtonValue = true;
            // 
            // dsAddressInput
            // 
            this.dsAddressInput.DataSetName = "NewDataSet";
            this.dsAddressInput.Tables.AddRange(new System.Data.DataTable[] {
            this.tblByteUnit,
            this.tblAddress});
            // 
            // tblByteUnit
            // 
            this.tblByteUnit.Columns.AddRange(new System.Data.DataColumn[] {
            this.colLen,
            this.colDisplayLen});
            this.tblByteUnit.TableName = "ByteTable";
            // 
            // colLen
            // 
            this.colLen.ColumnName = "Len";
            this.colLen.DataType = typeof(byte);
            // 
            // colDisplayLen
            // 
            this.colDisplayLen.ColumnName = "DisplayLen";
            // 
            // tblAddress
            // 
            this.tblAddress.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.tblAddress.TableName = "AddressTable";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "colAddress";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "colNowValue";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "colSettingValue";
            // 
            // CtrlAddressInput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.pnlTop);
            this.Name = "CtrlAddressInput";
            this.Load += new System.EventHandler(this.CtrlAddressInput_Load);
            this.pnlTopLeft.ResumeLayout(false);
            this.pnlLen.ResumeLayout(false);
            this.pnlLen.PerformLayout();
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTopCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAddressInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblByteUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAddress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public SetupSystem.SS00020.AddressTextbox atxtAddress;
        public System.Windows.Forms.Panel pnlTopLeft;
        public System.Windows.Forms.Panel pnlAddress;
        public System.Windows.Forms.Panel pnlTop;
        public System.Windows.Forms.Panel pnlLen;
        public System.Windows.Forms.ComboBox cmbLen;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.DataGridView dgvList;
        private System.Data.DataSet dsAddressInput;
        private System.Data.DataTable tblByteUnit;
        private System.Data.DataColumn colLen;
        private System.Data.DataColumn colDisplayLen;
        private System.Windows.Forms.Panel pnlTopCenter;
        public System.Windows.Forms.Button btnWriteAll;
        public System.Windows.Forms.Button btnRead;
        private System.Data.DataTable tblAddress;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        public System.Windows.Forms.Button btnNext2;
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button btnPre;
        public System.Windows.Forms.Button btnPre2;
        public System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNowValue;
        private CalvaVik.SetupSystem.SS00020.DataGridViewHexTextColumn colSettingValue;
        private System.Windows.Forms.DataGridViewButtonColumn colSetButton;
    }
}
