namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    partial class FrmPrint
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
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmPrint));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picGraph = new System.Windows.Forms.PictureBox();
            this.grpGraphOperates = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtT2Phase = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtT2Gain = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtT1Phase = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtT1Gain = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTorqueRatio = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtT2Hz = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtT1Hz = new System.Windows.Forms.TextBox();
            this.chkAxisTCursor = new System.Windows.Forms.CheckBox();
            this.hScrlT1 = new System.Windows.Forms.HScrollBar();
            this.lblT1Color = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.hScrlT2 = new System.Windows.Forms.HScrollBar();
            this.label31 = new System.Windows.Forms.Label();
            this.lblT2Color = new System.Windows.Forms.Label();
            this.grpAmpMotorInfo = new System.Windows.Forms.GroupBox();
            this.txtMotorID = new System.Windows.Forms.TextBox();
            this.txtAmpID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpGraphSettings = new System.Windows.Forms.GroupBox();
            this.grpOpeLoopPrmMonitor = new System.Windows.Forms.GroupBox();
            this.grpSysAnSettings = new System.Windows.Forms.GroupBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblMeasureDate = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).BeginInit();
            this.grpGraphOperates.SuspendLayout();
            this.grpAmpMotorInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.lblMeasureDate);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.picGraph);
            this.panel3.Controls.Add(this.grpGraphOperates);
            this.panel3.Controls.Add(this.grpAmpMotorInfo);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // picGraph
            // 
            this.picGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picGraph, "picGraph");
            this.picGraph.Name = "picGraph";
            this.picGraph.TabStop = false;
            // 
            // grpGraphOperates
            // 
            this.grpGraphOperates.Controls.Add(this.label8);
            this.grpGraphOperates.Controls.Add(this.txtT2Phase);
            this.grpGraphOperates.Controls.Add(this.label9);
            this.grpGraphOperates.Controls.Add(this.txtT2Gain);
            this.grpGraphOperates.Controls.Add(this.label6);
            this.grpGraphOperates.Controls.Add(this.txtT1Phase);
            this.grpGraphOperates.Controls.Add(this.label10);
            this.grpGraphOperates.Controls.Add(this.txtT1Gain);
            this.grpGraphOperates.Controls.Add(this.label3);
            this.grpGraphOperates.Controls.Add(this.label5);
            this.grpGraphOperates.Controls.Add(this.txtTorqueRatio);
            this.grpGraphOperates.Controls.Add(this.label2);
            this.grpGraphOperates.Controls.Add(this.txtT2Hz);
            this.grpGraphOperates.Controls.Add(this.label1);
            this.grpGraphOperates.Controls.Add(this.txtT1Hz);
            this.grpGraphOperates.Controls.Add(this.chkAxisTCursor);
            this.grpGraphOperates.Controls.Add(this.hScrlT1);
            this.grpGraphOperates.Controls.Add(this.lblT1Color);
            this.grpGraphOperates.Controls.Add(this.label33);
            this.grpGraphOperates.Controls.Add(this.hScrlT2);
            this.grpGraphOperates.Controls.Add(this.label31);
            this.grpGraphOperates.Controls.Add(this.lblT2Color);
            resources.ApplyResources(this.grpGraphOperates, "grpGraphOperates");
            this.grpGraphOperates.Name = "grpGraphOperates";
            this.grpGraphOperates.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtT2Phase
            // 
            this.txtT2Phase.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtT2Phase, "txtT2Phase");
            this.txtT2Phase.Name = "txtT2Phase";
            this.txtT2Phase.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtT2Gain
            // 
            this.txtT2Gain.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtT2Gain, "txtT2Gain");
            this.txtT2Gain.Name = "txtT2Gain";
            this.txtT2Gain.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtT1Phase
            // 
            this.txtT1Phase.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtT1Phase, "txtT1Phase");
            this.txtT1Phase.Name = "txtT1Phase";
            this.txtT1Phase.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtT1Gain
            // 
            this.txtT1Gain.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtT1Gain, "txtT1Gain");
            this.txtT1Gain.Name = "txtT1Gain";
            this.txtT1Gain.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtTorqueRatio
            // 
            this.txtTorqueRatio.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtTorqueRatio, "txtTorqueRatio");
            this.txtTorqueRatio.Name = "txtTorqueRatio";
            this.txtTorqueRatio.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtT2Hz
            // 
            this.txtT2Hz.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtT2Hz, "txtT2Hz");
            this.txtT2Hz.Name = "txtT2Hz";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtT1Hz
            // 
            this.txtT1Hz.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtT1Hz, "txtT1Hz");
            this.txtT1Hz.Name = "txtT1Hz";
            // 
            // chkAxisTCursor
            // 
            resources.ApplyResources(this.chkAxisTCursor, "chkAxisTCursor");
            this.chkAxisTCursor.Name = "chkAxisTCursor";
            this.chkAxisTCursor.UseVisualStyleBackColor = true;
            // 
            // hScrlT1
            // 
            resources.ApplyResources(this.hScrlT1, "hScrlT1");
            this.hScrlT1.Name = "hScrlT1";
            // 
            // lblT1Color
            // 
            this.lblT1Color.BackColor = System.Drawing.Color.Transparent;
            this.lblT1Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblT1Color, "lblT1Color");
            this.lblT1Color.Name = "lblT1Color";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // hScrlT2
            // 
            resources.ApplyResources(this.hScrlT2, "hScrlT2");
            this.hScrlT2.Name = "hScrlT2";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // lblT2Color
            // 
            this.lblT2Color.BackColor = System.Drawing.Color.Transparent;
            this.lblT2Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblT2Color, "lblT2Color");
            this.lblT2Color.Name = "lblT2Color";
            // 
            // grpAmpMotorInfo
            // 
            this.grpAmpMotorInfo.Controls.Add(this.txtMotorID);
            this.grpAmpMotorInfo.Controls.Add(this.txtAmpID);
            this.grpAmpMotorInfo.Controls.Add(this.label4);
            resources.ApplyResources(this.grpAmpMotorInfo, "grpAmpMotorInfo");
            this.grpAmpMotorInfo.Name = "grpAmpMotorInfo";
            this.grpAmpMotorInfo.TabStop = false;
            // 
            // txtMotorID
            // 
            resources.ApplyResources(this.txtMotorID, "txtMotorID");
            this.txtMotorID.Name = "txtMotorID";
            // 
            // txtAmpID
            // 
            resources.ApplyResources(this.txtAmpID, "txtAmpID");
            this.txtAmpID.Name = "txtAmpID";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpGraphSettings);
            this.panel1.Controls.Add(this.grpOpeLoopPrmMonitor);
            this.panel1.Controls.Add(this.grpSysAnSettings);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grpGraphSettings
            // 
            resources.ApplyResources(this.grpGraphSettings, "grpGraphSettings");
            this.grpGraphSettings.Name = "grpGraphSettings";
            this.grpGraphSettings.TabStop = false;
            // 
            // grpOpeLoopPrmMonitor
            // 
            resources.ApplyResources(this.grpOpeLoopPrmMonitor, "grpOpeLoopPrmMonitor");
            this.grpOpeLoopPrmMonitor.Name = "grpOpeLoopPrmMonitor";
            this.grpOpeLoopPrmMonitor.TabStop = false;
            // 
            // grpSysAnSettings
            // 
            resources.ApplyResources(this.grpSysAnSettings, "grpSysAnSettings");
            this.grpSysAnSettings.Name = "grpSysAnSettings";
            this.grpSysAnSettings.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblMeasureDate
            // 
            resources.ApplyResources(this.lblMeasureDate, "lblMeasureDate");
            this.lblMeasureDate.Name = "lblMeasureDate";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtComment);
            this.pnlMain.Controls.Add(this.label7);
            this.pnlMain.Controls.Add(this.panel2);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // txtComment
            // 
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.Name = "txtComment";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // FrmPrint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPrint";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).EndInit();
            this.grpGraphOperates.ResumeLayout(false);
            this.grpGraphOperates.PerformLayout();
            this.grpAmpMotorInfo.ResumeLayout(false);
            this.grpAmpMotorInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox picGraph;
        private System.Windows.Forms.GroupBox grpGraphOperates;
        private System.Windows.Forms.HScrollBar hScrlT1;
        private System.Windows.Forms.Label lblT1Color;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.HScrollBar hScrlT2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblT2Color;
        private System.Windows.Forms.CheckBox chkAxisTCursor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpGraphSettings;
        private System.Windows.Forms.GroupBox grpOpeLoopPrmMonitor;
        private System.Windows.Forms.GroupBox grpSysAnSettings;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblMeasureDate;
        private System.Windows.Forms.GroupBox grpAmpMotorInfo;
        private System.Windows.Forms.TextBox txtMotorID;
        private System.Windows.Forms.TextBox txtAmpID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtT2Hz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtT1Hz;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTorqueRatio;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtT2Phase;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtT2Gain;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtT1Phase;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtT1Gain;
        private System.Windows.Forms.Label label11;
    }
}
