namespace CalvaVik.SetupSystem.SS06400.Controls.ChDisp
{
    partial class CtrlAnalogDisp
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAnalogDisp));
            this.chkEffective = new System.Windows.Forms.CheckBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbRange = new CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList();
            this.dsAnalogDisp = new System.Data.DataSet();
            this.tblDataRange = new System.Data.DataTable();
            this.colVal = new System.Data.DataColumn();
            this.colText = new System.Data.DataColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.chkAutoRange = new System.Windows.Forms.CheckBox();
            this.btnAddress = new System.Windows.Forms.Button();
            this.dhiRange = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dhiOffset = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dhlValue02 = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel();
            this.dhlValue01 = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel();
            this.lblUnit_Range = new System.Windows.Forms.Label();
            this.lblUnit_Offset = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dsAnalogDisp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblDataRange)).BeginInit();
            this.SuspendLayout();
            // 
            // chkEffective
            // 
            this.chkEffective.AccessibleDescription = null;
            this.chkEffective.AccessibleName = null;
            resources.ApplyResources(this.chkEffective, "chkEffective");
            this.chkEffective.BackgroundImage = null;
            this.chkEffective.Font = null;
            this.chkEffective.Name = "chkEffective";
            this.chkEffective.UseVisualStyleBackColor = true;
            this.chkEffective.CheckedChanged += new System.EventHandler(this.chkEffective_CheckedChanged);
            // 
            // lblChannel
            // 
            this.lblChannel.AccessibleDescription = null;
            this.lblChannel.AccessibleName = null;
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Font = null;
            this.lblChannel.ForeColor = System.Drawing.Color.Black;
            this.lblChannel.Name = "lblChannel";
            // 
            // cmbRange
            // 
            this.cmbRange.AccessibleDescription = null;
            this.cmbRange.AccessibleName = null;
            resources.ApplyResources(this.cmbRange, "cmbRange");
            this.cmbRange.BackgroundImage = null;
            // 表に直接つなぐ（Mono は DataSet からの「表名.列名」をたどらず、一覧が表の行にならない）
            this.cmbRange.DataSource = this.tblDataRange;
            this.cmbRange.DisplayMember = "text";
            this.cmbRange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRange.Font = null;
            this.cmbRange.FormattingEnabled = true;
            this.cmbRange.IsError = false;
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cmbRange.ValueMember = "val";
            this.cmbRange.SelectedIndexChanged += new System.EventHandler(this.cmbRange_SelectedIndexChanged);
            this.cmbRange.Enter += new System.EventHandler(this.DispParam_Enter);
            this.cmbRange.Validated += new System.EventHandler(this.DispParam_Validated);
            // 
            // dsAnalogDisp
            // 
            this.dsAnalogDisp.DataSetName = "NewDataSet";
            this.dsAnalogDisp.Tables.AddRange(new System.Data.DataTable[] {
            this.tblDataRange});
            // 
            // tblDataRange
            // 
            this.tblDataRange.Columns.AddRange(new System.Data.DataColumn[] {
            this.colVal,
            this.colText});
            this.tblDataRange.TableName = "tblDataRange";
            // 
            // colVal
            // 
            this.colVal.ColumnName = "val";
            this.colVal.DataType = typeof(decimal);
            // 
            // colText
            // 
            this.colText.ColumnName = "text";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleDescription = null;
            this.lblUnit.AccessibleName = null;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Font = null;
            this.lblUnit.Name = "lblUnit";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Write.ico");
            this.imageList1.Images.SetKeyName(1, "Select.ico");
            this.imageList1.Images.SetKeyName(2, "GraphImage.ico");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txtParameter
            // 
            this.txtParameter.AccessibleDescription = null;
            this.txtParameter.AccessibleName = null;
            resources.ApplyResources(this.txtParameter, "txtParameter");
            this.txtParameter.BackColor = System.Drawing.SystemColors.Control;
            this.txtParameter.BackgroundImage = null;
            this.txtParameter.Font = null;
            this.txtParameter.Name = "txtParameter";
            // 
            // chkAutoRange
            // 
            this.chkAutoRange.AccessibleDescription = null;
            this.chkAutoRange.AccessibleName = null;
            resources.ApplyResources(this.chkAutoRange, "chkAutoRange");
            this.chkAutoRange.BackgroundImage = null;
            this.chkAutoRange.Font = null;
            this.chkAutoRange.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.Icon_AutoRangeDisable;
            this.chkAutoRange.Name = "chkAutoRange";
            this.chkAutoRange.CheckedChanged += new System.EventHandler(this.chkAutoRange_CheckedChanged);
            // 
            // btnAddress
            // 
            this.btnAddress.AccessibleDescription = null;
            this.btnAddress.AccessibleName = null;
            resources.ApplyResources(this.btnAddress, "btnAddress");
            this.btnAddress.BackgroundImage = null;
            this.btnAddress.Font = null;
            this.btnAddress.ImageList = this.imageList1;
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // dhiRange
            // 
            this.dhiRange.AccessibleDescription = null;
            this.dhiRange.AccessibleName = null;
            this.dhiRange.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dhiRange, "dhiRange");
            this.dhiRange.BackColor = System.Drawing.SystemColors.Window;
            this.dhiRange.BackgroundImage = null;
            this.dhiRange.DataType = CalvaVik.SetupSystem.SS00020.DataType.ULong;
            this.dhiRange.DecimalPlaces = 0;
            this.dhiRange.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dhiRange.Font = null;
            this.dhiRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dhiRange.HexaZeroPadding = true;
            this.dhiRange.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiRange.InputBackColor = System.Drawing.SystemColors.Window;
            this.dhiRange.IsError = false;
            this.dhiRange.MaxValue = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
            this.dhiRange.MaxValueHex = "FFFFFFFFFFFFFFFF";
            this.dhiRange.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhiRange.MinValueHex = "0";
            this.dhiRange.Name = "dhiRange";
            this.dhiRange.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiRange.ReadOnly = false;
            this.dhiRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiRange.TextX = "0000000000000001";
            this.dhiRange.ThousandsSeparator = false;
            this.dhiRange.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiRange.Validated += new System.EventHandler(this.DispParam_Validated);
            this.dhiRange.Enter += new System.EventHandler(this.DispParam_Enter);
            // 
            // dhiOffset
            // 
            this.dhiOffset.AccessibleDescription = null;
            this.dhiOffset.AccessibleName = null;
            this.dhiOffset.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dhiOffset, "dhiOffset");
            this.dhiOffset.BackColor = System.Drawing.SystemColors.Window;
            this.dhiOffset.BackgroundImage = null;
            this.dhiOffset.DataType = CalvaVik.SetupSystem.SS00020.DataType.Long;
            this.dhiOffset.DecimalPlaces = 0;
            this.dhiOffset.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dhiOffset.Font = null;
            this.dhiOffset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dhiOffset.HexaZeroPadding = true;
            this.dhiOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiOffset.InputBackColor = System.Drawing.SystemColors.Window;
            this.dhiOffset.IsError = false;
            this.dhiOffset.MaxValue = new decimal(new int[] {
            -1,
            2147483647,
            0,
            0});
            this.dhiOffset.MaxValueHex = "7FFFFFFFFFFFFFFF";
            this.dhiOffset.MinValue = new decimal(new int[] {
            0,
            -2147483648,
            0,
            -2147483648});
            this.dhiOffset.MinValueHex = "8000000000000000";
            this.dhiOffset.Name = "dhiOffset";
            this.dhiOffset.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiOffset.ReadOnly = false;
            this.dhiOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiOffset.TextX = "0000000000000001";
            this.dhiOffset.ThousandsSeparator = false;
            this.dhiOffset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiOffset.Validated += new System.EventHandler(this.DispParam_Validated);
            this.dhiOffset.Enter += new System.EventHandler(this.DispParam_Enter);
            // 
            // dhlValue02
            // 
            this.dhlValue02.AccessibleDescription = null;
            this.dhlValue02.AccessibleName = null;
            resources.ApplyResources(this.dhlValue02, "dhlValue02");
            this.dhlValue02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dhlValue02.ContextMessage = "{0}進表示";
            this.dhlValue02.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dhlValue02.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel.DecimalHexaType.Decimal;
            this.dhlValue02.Font = null;
            this.dhlValue02.IsError = true;
            this.dhlValue02.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhlValue02.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhlValue02.Name = "dhlValue02";
            this.dhlValue02.TextX = "(Unknown)";
            this.dhlValue02.UnderLen = 0;
            // 
            // dhlValue01
            // 
            this.dhlValue01.AccessibleDescription = null;
            this.dhlValue01.AccessibleName = null;
            resources.ApplyResources(this.dhlValue01, "dhlValue01");
            this.dhlValue01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dhlValue01.ContextMessage = "{0}進表示";
            this.dhlValue01.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dhlValue01.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel.DecimalHexaType.Decimal;
            this.dhlValue01.Font = null;
            this.dhlValue01.IsError = true;
            this.dhlValue01.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhlValue01.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhlValue01.Name = "dhlValue01";
            this.dhlValue01.TextX = "(Unknown)";
            this.dhlValue01.UnderLen = 0;
            // 
            // lblUnit_Range
            // 
            this.lblUnit_Range.AccessibleDescription = null;
            this.lblUnit_Range.AccessibleName = null;
            resources.ApplyResources(this.lblUnit_Range, "lblUnit_Range");
            this.lblUnit_Range.Font = null;
            this.lblUnit_Range.Name = "lblUnit_Range";
            // 
            // lblUnit_Offset
            // 
            this.lblUnit_Offset.AccessibleDescription = null;
            this.lblUnit_Offset.AccessibleName = null;
            resources.ApplyResources(this.lblUnit_Offset, "lblUnit_Offset");
            this.lblUnit_Offset.Font = null;
            this.lblUnit_Offset.Name = "lblUnit_Offset";
            // 
            // lblColor
            // 
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Red;
            this.lblColor.BackgroundImage = null;
            this.lblColor.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            this.lblColor.UseVisualStyleBackColor = false;
            // 
            // CtrlAnalogDisp
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.chkEffective);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dhiRange);
            this.Controls.Add(this.cmbRange);
            this.Controls.Add(this.lblUnit_Range);
            this.Controls.Add(this.btnAddress);
            this.Controls.Add(this.chkAutoRange);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dhiOffset);
            this.Controls.Add(this.lblUnit_Offset);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dhlValue01);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dhlValue02);
            this.Font = null;
            this.Name = "CtrlAnalogDisp";
            ((System.ComponentModel.ISupportInitialize)(this.dsAnalogDisp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblDataRange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEffective;
        private System.Windows.Forms.Label lblChannel;
        private CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList cmbRange;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.CheckBox chkAutoRange;
        private System.Windows.Forms.Button btnAddress;
        private System.Data.DataSet dsAnalogDisp;
        private System.Data.DataTable tblDataRange;
        private System.Data.DataColumn colVal;
        private System.Data.DataColumn colText;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dhiRange;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dhiOffset;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel dhlValue02;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel dhlValue01;
        private System.Windows.Forms.Label lblUnit_Range;
        private System.Windows.Forms.Label lblUnit_Offset;
        private System.Windows.Forms.Button lblColor;
    }
}
