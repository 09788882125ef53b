/*
 * Declares the dialog's controls and lays them out. InitializeComponent builds the panels,
 * buttons, sampling-cycle box and the two empty group boxes that Init_Controls later fills with
 * channel controls. It also wires Load, OK, Cancel, Open and the sampling cycle's TextChanged
 * event to their handlers, and takes text and layout from the form's resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Util;

/// <summary> 波形取込条件(Ver.2) </summary>
namespace CalvaVik.SetupSystem.SS06200.Dialog
{
    /// <summary> 波形取込条件(オシロ)  </summary>
    public partial class FrmChannelSetting : FrmSS00101
    {
        #region データセット
        /// <summary>
        /// Small DataSet holding two val/text tables for trace and trigger modes, built in
        /// InitializeComponent.
        /// </summary>
        private System.Data.DataSet dsScrollChannelSettings;
        private System.Data.DataTable tblTraceMode;
        private System.Data.DataColumn colTraceModeVal;
        private System.Data.DataColumn colTraceModeText;
        private System.Data.DataTable tblTriggerMode;
        private System.Data.DataColumn colTriggerModeVal;
        private System.Data.DataColumn colTriggerModeText;

        #endregion

        #region デザイン

        /// <summary> デザイナで使用される必要な変数です </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> ウィンドウ下側を含むパネル </summary>
        private System.Windows.Forms.Panel pnlBottom;

        /// <summary> もどるボタン </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary> 実行ボタン </summary>
        private System.Windows.Forms.Button btnOK;

        /// <summary> ウィンドウ左側を含むパネル </summary>
        private System.Windows.Forms.Panel pnlLeft;

        /// <summary> トレースのメイン部 </summary>
        private System.Windows.Forms.GroupBox grpTraceMain;

        private System.Windows.Forms.Label label74;
        /// <summary>
        /// Read-only box showing the estimated capture time computed from the sampling cycle.
        /// </summary>
        private System.Windows.Forms.TextBox txtTracePossibleTime;
        private System.Windows.Forms.Label label61;

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;

        /// <summary> デジタルチャネル設定をまとめる GroupBox </summary>
        private System.Windows.Forms.GroupBox grpDigitalCH;
        /// <summary> アナログチャネル設定をまとめる GroupBox </summary>
        private System.Windows.Forms.GroupBox grpAnalogCH;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOpen;
        /// <summary>
        /// Sampling-cycle input limited to 50–15000 and starting at 15000; its TextChanged handler
        /// refreshes the estimated time.
        /// </summary>
        private ExtUnknownNumberBox numSamplingCycle;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose when it exists; the base class
            // then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChannelSetting));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.grpTraceMain = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numSamplingCycle = new ExtUnknownNumberBox();
            this.label74 = new System.Windows.Forms.Label();
            this.txtTracePossibleTime = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.dsScrollChannelSettings = new System.Data.DataSet();
            this.tblTraceMode = new System.Data.DataTable();
            this.colTraceModeVal = new System.Data.DataColumn();
            this.colTraceModeText = new System.Data.DataColumn();
            this.tblTriggerMode = new System.Data.DataTable();
            this.colTriggerModeVal = new System.Data.DataColumn();
            this.colTriggerModeText = new System.Data.DataColumn();
            this.grpDigitalCH = new System.Windows.Forms.GroupBox();
            this.grpAnalogCH = new System.Windows.Forms.GroupBox();
            this.pnlBase.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.grpTraceMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplingCycle)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsScrollChannelSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTraceMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTriggerMode)).BeginInit();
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
            this.pnlBase.Font = null;
            // 
            // pnlBottom
            // 
            this.pnlBottom.AccessibleDescription = null;
            this.pnlBottom.AccessibleName = null;
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.BackgroundImage = null;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Font = null;
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.AccessibleDescription = null;
            this.pnlLeft.AccessibleName = null;
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.BackgroundImage = null;
            this.pnlLeft.Controls.Add(this.grpTraceMain);
            this.pnlLeft.Controls.Add(this.panel2);
            this.pnlLeft.Font = null;
            this.pnlLeft.Name = "pnlLeft";
            // 
            // grpTraceMain
            // 
            this.grpTraceMain.AccessibleDescription = null;
            this.grpTraceMain.AccessibleName = null;
            resources.ApplyResources(this.grpTraceMain, "grpTraceMain");
            this.grpTraceMain.BackgroundImage = null;
            this.grpTraceMain.Controls.Add(this.label1);
            this.grpTraceMain.Controls.Add(this.numSamplingCycle);
            this.grpTraceMain.Controls.Add(this.label74);
            this.grpTraceMain.Controls.Add(this.txtTracePossibleTime);
            this.grpTraceMain.Controls.Add(this.label61);
            this.grpTraceMain.Controls.Add(this.label9);
            this.grpTraceMain.Controls.Add(this.label3);
            this.grpTraceMain.Font = null;
            this.grpTraceMain.Name = "grpTraceMain";
            this.grpTraceMain.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // numSamplingCycle
            // 
            this.numSamplingCycle.AccessibleDescription = null;
            this.numSamplingCycle.AccessibleName = null;
            this.numSamplingCycle.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.numSamplingCycle, "numSamplingCycle");
            this.numSamplingCycle.Font = null;
            this.numSamplingCycle.IsError = false;
            this.numSamplingCycle.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numSamplingCycle.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numSamplingCycle.Name = "numSamplingCycle";
            this.numSamplingCycle.Value = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numSamplingCycle.TextChanged += new System.EventHandler(this.numSamplingCycle_TextChanged);
            // 
            // label74
            // 
            this.label74.AccessibleDescription = null;
            this.label74.AccessibleName = null;
            resources.ApplyResources(this.label74, "label74");
            this.label74.Font = null;
            this.label74.Name = "label74";
            // 
            // txtTracePossibleTime
            // 
            this.txtTracePossibleTime.AccessibleDescription = null;
            this.txtTracePossibleTime.AccessibleName = null;
            resources.ApplyResources(this.txtTracePossibleTime, "txtTracePossibleTime");
            this.txtTracePossibleTime.BackColor = System.Drawing.SystemColors.Control;
            this.txtTracePossibleTime.BackgroundImage = null;
            this.txtTracePossibleTime.Font = null;
            this.txtTracePossibleTime.Name = "txtTracePossibleTime";
            this.txtTracePossibleTime.ReadOnly = true;
            // 
            // label61
            // 
            this.label61.AccessibleDescription = null;
            this.label61.AccessibleName = null;
            resources.ApplyResources(this.label61, "label61");
            this.label61.Font = null;
            this.label61.Name = "label61";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.btnOpen);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // btnOpen
            // 
            this.btnOpen.AccessibleDescription = null;
            this.btnOpen.AccessibleName = null;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.BackgroundImage = null;
            this.btnOpen.Font = null;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // dsScrollChannelSettings
            // 
            this.dsScrollChannelSettings.DataSetName = "NewDataSet";
            this.dsScrollChannelSettings.Tables.AddRange(new System.Data.DataTable[] {
            this.tblTraceMode,
            this.tblTriggerMode});
            // 
            // tblTraceMode
            // 
            this.tblTraceMode.Columns.AddRange(new System.Data.DataColumn[] {
            this.colTraceModeVal,
            this.colTraceModeText});
            this.tblTraceMode.TableName = "tblTraceMode";
            // 
            // colTraceModeVal
            // 
            this.colTraceModeVal.ColumnName = "val";
            // 
            // colTraceModeText
            // 
            this.colTraceModeText.ColumnName = "text";
            // 
            // tblTriggerMode
            // 
            this.tblTriggerMode.Columns.AddRange(new System.Data.DataColumn[] {
            this.colTriggerModeVal,
            this.colTriggerModeText});
            this.tblTriggerMode.TableName = "tblTriggerMode";
            // 
            // colTriggerModeVal
            // 
            this.colTriggerModeVal.ColumnName = "val";
            // 
            // colTriggerModeText
            // 
            this.colTriggerModeText.ColumnName = "text";
            // 
            // grpDigitalCH
            // 
            this.grpDigitalCH.AccessibleDescription = null;
            this.grpDigitalCH.AccessibleName = null;
            resources.ApplyResources(this.grpDigitalCH, "grpDigitalCH");
            this.grpDigitalCH.BackgroundImage = null;
            this.grpDigitalCH.Font = null;
            this.grpDigitalCH.Name = "grpDigitalCH";
            this.grpDigitalCH.TabStop = false;
            // 
            // grpAnalogCH
            // 
            this.grpAnalogCH.AccessibleDescription = null;
            this.grpAnalogCH.AccessibleName = null;
            resources.ApplyResources(this.grpAnalogCH, "grpAnalogCH");
            this.grpAnalogCH.BackgroundImage = null;
            this.grpAnalogCH.Font = null;
            this.grpAnalogCH.Name = "grpAnalogCH";
            this.grpAnalogCH.TabStop = false;
            // 
            // FrmChannelSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.grpDigitalCH);
            this.Controls.Add(this.grpAnalogCH);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlBottom);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChannelSetting";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FrmScrollChannelSetting_Load);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.grpAnalogCH, 0);
            this.Controls.SetChildIndex(this.grpDigitalCH, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.grpTraceMain.ResumeLayout(false);
            this.grpTraceMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplingCycle)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsScrollChannelSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTraceMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTriggerMode)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary> パラメータ番号（書き出し時のみ設定。読み込み時は無視） </summary>
        private enum KeyCode
        {
            /// <summary>
            /// Selects which parameter code GetCode returns; BitIndex and DataType both map to the
            /// data-type code because GetCode tests only Value and Address.
            /// </summary>
            Value = 0,
            Address,
            DataType,
            BitIndex = 3,
        }
    }
}
