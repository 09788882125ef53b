namespace CalvaVik.SetupSystem.SS06300
{
    partial class FrmSS06310
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS06310));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoEndAlarm2 = new System.Windows.Forms.RadioButton();
            this.rdoEndAlarm1 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rdoServoOff = new System.Windows.Forms.RadioButton();
            this.rdoServoOn = new System.Windows.Forms.RadioButton();
            this.mnuMain = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.mnuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.stateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAction = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmbParamValue2 = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.lblParamUnit2 = new System.Windows.Forms.Label();
            this.lblParamName2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.munParamValue1 = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.lblParamRange1 = new System.Windows.Forms.Label();
            this.lblParamUnit1 = new System.Windows.Forms.Label();
            this.lblParamName1 = new System.Windows.Forms.Label();
            this.pnlBase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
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
            this.pnlBase.Controls.Add(this.panel8);
            this.pnlBase.Controls.Add(this.groupBox3);
            this.pnlBase.Controls.Add(this.groupBox6);
            this.pnlBase.Controls.Add(this.groupBox5);
            this.pnlBase.Controls.Add(this.groupBox1);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlBase.Controls.SetChildIndex(this.groupBox5, 0);
            this.pnlBase.Controls.SetChildIndex(this.groupBox6, 0);
            this.pnlBase.Controls.SetChildIndex(this.groupBox3, 0);
            this.pnlBase.Controls.SetChildIndex(this.panel8, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.rdoEndAlarm2);
            this.groupBox2.Controls.Add(this.rdoEndAlarm1);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdoEndAlarm2
            // 
            this.rdoEndAlarm2.AccessibleDescription = null;
            this.rdoEndAlarm2.AccessibleName = null;
            resources.ApplyResources(this.rdoEndAlarm2, "rdoEndAlarm2");
            this.rdoEndAlarm2.BackgroundImage = null;
            this.rdoEndAlarm2.Font = null;
            this.rdoEndAlarm2.Name = "rdoEndAlarm2";
            this.rdoEndAlarm2.UseVisualStyleBackColor = true;
            this.rdoEndAlarm2.CheckedChanged += new System.EventHandler(this.rdoEndAlarm_CheckedChanged);
            // 
            // rdoEndAlarm1
            // 
            this.rdoEndAlarm1.AccessibleDescription = null;
            this.rdoEndAlarm1.AccessibleName = null;
            resources.ApplyResources(this.rdoEndAlarm1, "rdoEndAlarm1");
            this.rdoEndAlarm1.BackgroundImage = null;
            this.rdoEndAlarm1.Font = null;
            this.rdoEndAlarm1.Name = "rdoEndAlarm1";
            this.rdoEndAlarm1.UseVisualStyleBackColor = true;
            this.rdoEndAlarm1.CheckedChanged += new System.EventHandler(this.rdoEndAlarm_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.rdoServoOff);
            this.groupBox6.Controls.Add(this.rdoServoOn);
            this.groupBox6.Font = null;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // rdoServoOff
            // 
            this.rdoServoOff.AccessibleDescription = null;
            this.rdoServoOff.AccessibleName = null;
            resources.ApplyResources(this.rdoServoOff, "rdoServoOff");
            this.rdoServoOff.BackgroundImage = null;
            this.rdoServoOff.Checked = true;
            this.rdoServoOff.Font = null;
            this.rdoServoOff.Name = "rdoServoOff";
            this.rdoServoOff.TabStop = true;
            this.rdoServoOff.UseVisualStyleBackColor = true;
            this.rdoServoOff.CheckedChanged += new System.EventHandler(this.rdoServoOff_CheckedChanged);
            // 
            // rdoServoOn
            // 
            this.rdoServoOn.AccessibleDescription = null;
            this.rdoServoOn.AccessibleName = null;
            resources.ApplyResources(this.rdoServoOn, "rdoServoOn");
            this.rdoServoOn.BackgroundImage = null;
            this.rdoServoOn.Font = null;
            this.rdoServoOn.Name = "rdoServoOn";
            this.rdoServoOn.UseVisualStyleBackColor = true;
            this.rdoServoOn.CheckedChanged += new System.EventHandler(this.rdoServoOn_CheckedChanged);
            // 
            // mnuMain
            // 
            this.mnuMain.AccessibleDescription = null;
            this.mnuMain.AccessibleName = null;
            this.mnuMain.AllowMerge = false;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.BackgroundImage = null;
            this.mnuMain.Font = null;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemFile});
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuItemFile
            // 
            this.mnuItemFile.AccessibleDescription = null;
            this.mnuItemFile.AccessibleName = null;
            resources.ApplyResources(this.mnuItemFile, "mnuItemFile");
            this.mnuItemFile.BackgroundImage = null;
            this.mnuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemClose});
            this.mnuItemFile.Name = "mnuItemFile";
            this.mnuItemFile.ShortcutKeyDisplayString = null;
            // 
            // mnuItemClose
            // 
            this.mnuItemClose.AccessibleDescription = null;
            this.mnuItemClose.AccessibleName = null;
            resources.ApplyResources(this.mnuItemClose, "mnuItemClose");
            this.mnuItemClose.BackgroundImage = null;
            this.mnuItemClose.Name = "mnuItemClose";
            this.mnuItemClose.ShortcutKeyDisplayString = null;
            this.mnuItemClose.Click += new System.EventHandler(this.mnuItemClose_Click);
            // 
            // statusbar
            // 
            this.statusbar.AccessibleDescription = null;
            this.statusbar.AccessibleName = null;
            resources.ApplyResources(this.statusbar, "statusbar");
            this.statusbar.BackgroundImage = null;
            this.statusbar.Font = null;
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateLabel});
            this.statusbar.Name = "statusbar";
            this.statusbar.SizingGrip = false;
            // 
            // stateLabel
            // 
            this.stateLabel.AccessibleDescription = null;
            this.stateLabel.AccessibleName = null;
            resources.ApplyResources(this.stateLabel, "stateLabel");
            this.stateLabel.BackgroundImage = null;
            this.stateLabel.Name = "stateLabel";
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.btnAction);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnAction
            // 
            this.btnAction.AccessibleDescription = null;
            this.btnAction.AccessibleName = null;
            resources.ApplyResources(this.btnAction, "btnAction");
            this.btnAction.BackColor = System.Drawing.SystemColors.Control;
            this.btnAction.BackgroundImage = null;
            this.btnAction.Font = null;
            this.btnAction.Name = "btnAction";
            this.btnAction.UseVisualStyleBackColor = true;
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // panel8
            // 
            this.panel8.AccessibleDescription = null;
            this.panel8.AccessibleName = null;
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackgroundImage = null;
            this.panel8.Controls.Add(this.txtMessage);
            this.panel8.Controls.Add(this.pictureBox1);
            this.panel8.Font = null;
            this.panel8.Name = "panel8";
            // 
            // txtMessage
            // 
            this.txtMessage.AccessibleDescription = null;
            this.txtMessage.AccessibleName = null;
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.BackgroundImage = null;
            this.txtMessage.Font = null;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.panel6);
            this.groupBox5.Controls.Add(this.panel5);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.AccessibleDescription = null;
            this.panel6.AccessibleName = null;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackgroundImage = null;
            this.panel6.Controls.Add(this.cmbParamValue2);
            this.panel6.Controls.Add(this.lblParamUnit2);
            this.panel6.Controls.Add(this.lblParamName2);
            this.panel6.Font = null;
            this.panel6.Name = "panel6";
            // 
            // cmbParamValue2
            // 
            this.cmbParamValue2.AccessibleDescription = null;
            this.cmbParamValue2.AccessibleName = null;
            resources.ApplyResources(this.cmbParamValue2, "cmbParamValue2");
            this.cmbParamValue2.BackgroundImage = null;
            this.cmbParamValue2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParamValue2.Font = null;
            this.cmbParamValue2.FormattingEnabled = true;
            this.cmbParamValue2.IsError = false;
            this.cmbParamValue2.Name = "cmbParamValue2";
            // 
            // lblParamUnit2
            // 
            this.lblParamUnit2.AccessibleDescription = null;
            this.lblParamUnit2.AccessibleName = null;
            resources.ApplyResources(this.lblParamUnit2, "lblParamUnit2");
            this.lblParamUnit2.Font = null;
            this.lblParamUnit2.Name = "lblParamUnit2";
            // 
            // lblParamName2
            // 
            this.lblParamName2.AccessibleDescription = null;
            this.lblParamName2.AccessibleName = null;
            resources.ApplyResources(this.lblParamName2, "lblParamName2");
            this.lblParamName2.Font = null;
            this.lblParamName2.Name = "lblParamName2";
            // 
            // panel5
            // 
            this.panel5.AccessibleDescription = null;
            this.panel5.AccessibleName = null;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackgroundImage = null;
            this.panel5.Controls.Add(this.munParamValue1);
            this.panel5.Controls.Add(this.lblParamRange1);
            this.panel5.Controls.Add(this.lblParamUnit1);
            this.panel5.Controls.Add(this.lblParamName1);
            this.panel5.Font = null;
            this.panel5.Name = "panel5";
            // 
            // munParamValue1
            // 
            this.munParamValue1.AccessibleDescription = null;
            this.munParamValue1.AccessibleName = null;
            this.munParamValue1.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.munParamValue1, "munParamValue1");
            this.munParamValue1.BackColor = System.Drawing.SystemColors.Window;
            this.munParamValue1.BackgroundImage = null;
            this.munParamValue1.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.munParamValue1.DecimalPlaces = 0;
            this.munParamValue1.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.munParamValue1.Font = null;
            this.munParamValue1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.munParamValue1.HexaZeroPadding = true;
            this.munParamValue1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.munParamValue1.InputBackColor = System.Drawing.SystemColors.Window;
            this.munParamValue1.IsError = false;
            this.munParamValue1.MaxValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.munParamValue1.MaxValueHex = "F";
            this.munParamValue1.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.munParamValue1.MinValueHex = "0";
            this.munParamValue1.Name = "munParamValue1";
            this.munParamValue1.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.munParamValue1.ReadOnly = false;
            this.munParamValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.munParamValue1.TextX = "00000000";
            this.munParamValue1.ThousandsSeparator = false;
            this.munParamValue1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblParamRange1
            // 
            this.lblParamRange1.AccessibleDescription = null;
            this.lblParamRange1.AccessibleName = null;
            resources.ApplyResources(this.lblParamRange1, "lblParamRange1");
            this.lblParamRange1.AutoEllipsis = true;
            this.lblParamRange1.Font = null;
            this.lblParamRange1.Name = "lblParamRange1";
            // 
            // lblParamUnit1
            // 
            this.lblParamUnit1.AccessibleDescription = null;
            this.lblParamUnit1.AccessibleName = null;
            resources.ApplyResources(this.lblParamUnit1, "lblParamUnit1");
            this.lblParamUnit1.Font = null;
            this.lblParamUnit1.Name = "lblParamUnit1";
            // 
            // lblParamName1
            // 
            this.lblParamName1.AccessibleDescription = null;
            this.lblParamName1.AccessibleName = null;
            resources.ApplyResources(this.lblParamName1, "lblParamName1");
            this.lblParamName1.Font = null;
            this.lblParamName1.Name = "lblParamName1";
            // 
            // FrmSS06310
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.mnuMain);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSS06310";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSS06310_FormClosing);
            this.Controls.SetChildIndex(this.mnuMain, 0);
            this.Controls.SetChildIndex(this.statusbar, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.pnlBase.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoEndAlarm2;
        private System.Windows.Forms.RadioButton rdoEndAlarm1;
        private System.Windows.Forms.GroupBox groupBox6;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip mnuMain;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoServoOff;
        private System.Windows.Forms.RadioButton rdoServoOn;
        private System.Windows.Forms.ToolStripMenuItem mnuItemClose;
        private System.Windows.Forms.ToolStripStatusLabel stateLabel;
        private System.Windows.Forms.Button btnAction;
        protected System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblParamUnit2;
        private System.Windows.Forms.Label lblParamName2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblParamRange1;
        private System.Windows.Forms.Label lblParamUnit1;
        private System.Windows.Forms.Label lblParamName1;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput munParamValue1;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList cmbParamValue2;
    }
}
