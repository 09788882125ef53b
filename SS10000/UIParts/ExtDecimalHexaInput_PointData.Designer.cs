namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    partial class ExtDecimalHexaInput_PointData
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtDecimalHexaInput_PointData));
            this.txtHexUnknown = new System.Windows.Forms.TextBox();
            this.numData = new ExtUnKnownNumberBox_PointData();
            this.menuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDecimal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHex = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlHexText = new System.Windows.Forms.Panel();
            this.hexData = new Welverix.Framework.Controls.Windows.ExtHexTextBox();
            this.lblHexa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numData)).BeginInit();
            this.menuRightClick.SuspendLayout();
            this.pnlHexText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hexData)).BeginInit();
            this.SuspendLayout();
            // 
            // txtHexUnknown
            // 
            this.txtHexUnknown.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtHexUnknown, "txtHexUnknown");
            this.txtHexUnknown.Name = "txtHexUnknown";
            // 
            // numData
            // 
            this.numData.AllowsReadOnlyUpDown = false;
            this.numData.BackColor = System.Drawing.SystemColors.Control;
            this.numData.ContextMenuStrip = this.menuRightClick;
            resources.ApplyResources(this.numData, "numData");
            this.numData.IsError = false;
            this.numData.Name = "numData";
            this.numData.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numData.ValueChanged += new System.EventHandler(this.numData_ValueChanged);
            this.numData.Validated += new System.EventHandler(this.Data_Validated);
            // 
            // menuRightClick
            // 
            this.menuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDecimal,
            this.tsmHex});
            this.menuRightClick.Name = "menuRightClick";
            resources.ApplyResources(this.menuRightClick, "menuRightClick");
            this.menuRightClick.Opening += new System.ComponentModel.CancelEventHandler(this.menuRightClick_Opening);
            // 
            // tsmDecimal
            // 
            this.tsmDecimal.Name = "tsmDecimal";
            resources.ApplyResources(this.tsmDecimal, "tsmDecimal");
            this.tsmDecimal.Click += new System.EventHandler(this.tsmDispChange_Click);
            // 
            // tsmHex
            // 
            this.tsmHex.Name = "tsmHex";
            resources.ApplyResources(this.tsmHex, "tsmHex");
            this.tsmHex.Click += new System.EventHandler(this.tsmDispChange_Click);
            // 
            // pnlHexText
            // 
            this.pnlHexText.Controls.Add(this.hexData);
            this.pnlHexText.Controls.Add(this.lblHexa);
            resources.ApplyResources(this.pnlHexText, "pnlHexText");
            this.pnlHexText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlHexText.Name = "pnlHexText";
            // 
            // hexData
            // 
            this.hexData.BackColor = System.Drawing.SystemColors.Control;
            this.hexData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.hexData, "hexData");
            this.hexData.ExtAutoZeroPadding = true;
            this.hexData.ExtByteLength = Welverix.Framework.Controls.Windows.ByteLength.One;
            this.hexData.ExtIsCheck = false;
            this.hexData.ExtIsCheckEmpty = false;
            this.hexData.ExtIsHexTextRange = false;
            this.hexData.ExtIsSign = false;
            this.hexData.ExtMaximum = "F";
            this.hexData.ExtMinimum = "0";
            this.hexData.ExtRefFromHexText = null;
            this.hexData.ExtSaveObject = null;
            this.hexData.ExtTitleLabel = null;
            this.hexData.Name = "hexData";
            this.hexData.ShowDefault = false;
            this.hexData.Validated += new System.EventHandler(this.Data_Validated);
            this.hexData.Enter += new System.EventHandler(this.hexData_Enter);
            // 
            // lblHexa
            // 
            this.lblHexa.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblHexa, "lblHexa");
            this.lblHexa.Name = "lblHexa";
            // 
            // ExtDecimalHexaInput_PointData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.menuRightClick;
            this.Controls.Add(this.txtHexUnknown);
            this.Controls.Add(this.numData);
            this.Controls.Add(this.pnlHexText);
            this.Name = "ExtDecimalHexaInput_PointData";
            this.Enter += new System.EventHandler(this.ExtDecimalHexaInput_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.numData)).EndInit();
            this.menuRightClick.ResumeLayout(false);
            this.pnlHexText.ResumeLayout(false);
            this.pnlHexText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hexData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtHexUnknown;
        private ExtUnKnownNumberBox_PointData numData;
        private System.Windows.Forms.Panel pnlHexText;
        private Welverix.Framework.Controls.Windows.ExtHexTextBox hexData;
        private System.Windows.Forms.Label lblHexa;
        private System.Windows.Forms.ContextMenuStrip menuRightClick;
        private System.Windows.Forms.ToolStripMenuItem tsmDecimal;
        private System.Windows.Forms.ToolStripMenuItem tsmHex;
    }
}
