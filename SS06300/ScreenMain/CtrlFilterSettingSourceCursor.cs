/*
 * Shows one notch filter at a time, picked in a combo box bound to the container's notch filter
 * list, in three parameter controls: frequency, depth and characteristic selection. Picking an
 * entry re-initializes the controls for its parameter rows and copies current values from the
 * entry's Control into the entry and onto the screen. When the cursor group is checked, it then
 * loads the graph cursor's frequency as the frequency input and raises
 * LetAttentionMessageUpdate_WhenSrcCursorChanged. Current-value edits flow back into the entry and
 * its Control, and a flag blocks that flow during the refresh. Frequency write is enabled only
 * when connected and the input is in range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    // source cursor

    public class CtrlFilterSettingSourceCursor : UserControlWithContainer
    {
        // True while RefreshNotchFilterCursorControls loads the selected filter into the controls.
        private bool isRefreshingCursorControls = false;

        /// <summary>
        /// Frequency input changes re-check write enablement. Current-value changes of all three
        /// controls go through one handler that copies them to the selected entry.
        /// </summary>
        public CtrlFilterSettingSourceCursor()
        {
            this.InitializeComponent();
            this.ctrlFreq.InputValueChanged += new EventHandler(this.ctrlFreq_InputValueChanged);
            this.ctrlFreq.CurrentValueChanged += new EventHandler(this.Ctrl_CurrentValueChanged);
            this.ctrlDepth.CurrentValueChanged += new EventHandler(this.Ctrl_CurrentValueChanged);
            this.ctrlCharSelect.CurrentValueChanged += new EventHandler(this.Ctrl_CurrentValueChanged);
        }

        #region 公開プロパティ

        public void InitControls()
        {
            if (this.container.ExistInfoNotchFilterParam()) {
                var infoParams = this.container.InfosNotchFilterParam;
                // ValueMember is cleared before binding, and the handlers read the bound
                // InfoNotchFilter objects through SelectedItem rather than SelectedValue.
                this.cmbTargetValue.ValueMember = null;
                // DisplayMember is set to the name of DisplayName taken from the lambda, so each
                // entry is listed by its DisplayName.
                this.cmbTargetValue.DisplayMember = CommonUtil.GetPropertyName(() => infoParams[0].DisplayName);
                this.cmbTargetValue.DataSource = this.container.InfosNotchFilterParam;
                // The handler is attached after DataSource is set, so the selection made by
                // binding does not reach RefreshNotchFilterCursorControls, but each later
                // selection change does.
                this.cmbTargetValue.SelectedIndexChanged += this.settingFilterWriteSrcCursorTargetValue_SelectedIndexChanged;
                cmbTargetValue.AdjustDropDownWidth();

                // 周波数
                this.ctrlFreq.Caption = CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterFreq;
                // The first entry's rows set up the controls initially, and
                // RefreshNotchFilterCursorControls re-initializes them from whichever entry is
                // selected.
                this.ctrlFreq.InitControls(infoParams[0].ParamInfoFreq.AddrRow);

                // 深さ
                this.ctrlDepth.Caption = CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterDepth;

                // 特性選択
                this.ctrlCharSelect.Caption = CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterCharacteristics;

                // G1以降はサポート対象
                bool isSupportG1 = this.container.Tbl500.IsSupportG1();
                // Depth and characteristic rows are loaded only with G1 support. Here, without G1,
                // those controls are left as the designer set them, while the refresh path also
                // disables their input.
                if (isSupportG1) {
                    this.ctrlDepth.InitControls(infoParams[0].ParamInfoDepth.AddrRow);
                    this.ctrlCharSelect.InitControls(infoParams[0].ParamInfoCharSelect.AddrRow);
                }
            }
        }

        /// <summary>
        /// Raised at the end of RefreshNotchFilterCursorControls, after the entry's values and any
        /// cursor frequency are on screen, so handlers see the new state.
        /// </summary>
        public event EventHandler LetAttentionMessageUpdate_WhenSrcCursorChanged;

        #endregion 公開プロパティ
        #region 公開メソッド

        #endregion 公開メソッド

        #region プライベートメソッド

        private void settingFilterWriteSrcCursorTargetValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshNotchFilterCursorControls();
        }

        /// <summary>
        /// フィルタ情報の現在値をコントロールに反映する
        /// </summary>
        /// <param name="filterInfo"></param>
        public void RefreshNotchFilterCurrentValue(InfoNotchFilter filterInfo)
        {
            // An entry without a Control is left alone. Otherwise its three current values are
            // copied to that control.
            if (filterInfo.Control != null) {
                filterInfo.Control.CurrentValueFreq = filterInfo.CurrentValueFreq;
                filterInfo.Control.CurrentValueDepth = filterInfo.CurrentValueDepth;
                filterInfo.Control.CurrentValueCharSelect = filterInfo.CurrentValueCharSelect;
            }
        }

        #region Control event handler

        private void ctrlFreq_InputValueChanged(object sender, EventArgs e)
        {
            this.refreshNotchFilterSpecifyItem();
        }

        private void Ctrl_CurrentValueChanged(object sender, EventArgs e)
        {
            var selected = cmbTargetValue.SelectedItem as InfoNotchFilter;
            // Ignores changes made before any entry is selected. If setting CurrentValue raises
            // this event, it also ignores changes made by the refresh itself, which would
            // otherwise copy half-loaded values back, for example a new frequency paired with the
            // previous entry's depth.
            if (selected == null || this.isRefreshingCursorControls)
                return;

            //-- x3 -> source
            selected.CurrentValueFreq = ctrlFreq.CurrentValue;
            // Each value is stored on the entry and then mirrored to the entry's Control, so both
            // hold what this panel shows.
            selected.Control.CurrentValueFreq = selected.CurrentValueFreq;
            selected.CurrentValueDepth = ctrlDepth.CurrentValue;
            selected.Control.CurrentValueDepth = selected.CurrentValueDepth;
            selected.CurrentValueCharSelect = ctrlCharSelect.CurrentValue;
            selected.Control.CurrentValueCharSelect = selected.CurrentValueCharSelect;
        }

        #endregion Control event handler
        /// <summary>
        /// カーソル取得対象の値の情報をコントロールに反映させる
        /// </summary>
        public void RefreshNotchFilterCursorControls()
        {
            if (!this.container.ExistInfoNotchFilterParam()) {
                return;
            }
            // Nothing is loaded until the combo box holds a selected InfoNotchFilter.
            var selected = this.cmbTargetValue.SelectedItem as InfoNotchFilter;
            if (selected == null) {
                return;
            }

            try {
                // The flag and the suspended layout are undone in finally, so an exception during
                // initialization cannot leave the handlers blocked or the layout suspended.
                this.isRefreshingCursorControls = true;
                this.SuspendLayoutDescendant();
                // 値コントロールにフィルタの情報を反映
                                    // 周波数
                this.ctrlFreq.Caption = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterFreq;
                // The controls are re-initialized for the selected entry's rows before any values
                // are set. Frequency input is then turned off, and its input value is filled from
                // the graph cursor instead.
                this.ctrlFreq.InitControls(selected.ParamInfoFreq.AddrRow);
                this.ctrlFreq.EnableInput = false;
                // 深さ
                this.ctrlDepth.Caption = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterDepth;
                // 特性選択
                this.ctrlCharSelect.Caption = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterCharacteristics;
                // G1以降はサポート対象
                bool isSupportG1 = this.container.Tbl500.IsSupportG1();
                // Without G1, the depth and characteristic controls are not re-initialized and
                // their input is disabled.
                if (isSupportG1) {
                    this.ctrlDepth.InitControls(selected.ParamInfoDepth.AddrRow);
                    this.ctrlCharSelect.InitControls(selected.ParamInfoCharSelect.AddrRow);
                } else {
                    this.ctrlDepth.EnableInput = false;
                    this.ctrlCharSelect.EnableInput = false;
                }

                //-- source -> x3
                selected.CurrentValueFreq = selected.Control.CurrentValueFreq;
                this.ctrlFreq.CurrentValue = selected.CurrentValueFreq;
                selected.CurrentValueDepth = selected.Control.CurrentValueDepth;
                this.ctrlDepth.CurrentValue = selected.CurrentValueDepth;
                selected.CurrentValueCharSelect = selected.Control.CurrentValueCharSelect;
                this.ctrlCharSelect.CurrentValue = selected.CurrentValueCharSelect;
            } finally {
                this.isRefreshingCursorControls = false;
                this.ResumeLayoutDescendant();
            }

            // Runs after the flag is cleared and layout is resumed, so any InputValueChanged it
            // causes goes through the normal write check.
            this.RefreshNotchFilterCursorValue();

            if (this.LetAttentionMessageUpdate_WhenSrcCursorChanged != null) {
                this.LetAttentionMessageUpdate_WhenSrcCursorChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// ノッチカーソルから取得する周波数を反映
        /// </summary>
        public void RefreshNotchFilterCursorValue()
        {
            if (!this.container.ExistInfoNotchFilterParam()) {
                return;
            }
            var selected = this.cmbTargetValue.SelectedItem as InfoNotchFilter;
            if (selected == null) {
                return;
            }

            // The cursor frequency is used only while the cursor group is checked. Otherwise the
            // frequency input keeps its value.
            if (this.container.dGrpCursor.Checked) {
                MeasureResultData cursorData = this.container.dGraph.GetT2Data();
                // With no T2 data the input is unchanged. Otherwise the double frequency is
                // converted to decimal, for example 1250.5 becomes 1250.5m.
                if (cursorData != null) {
                    double calc;
                    calc = cursorData.Frequency;
                    this.ctrlFreq.InputValue = Convert.ToDecimal(calc);
                }
            }
        }


        private void refreshNotchFilterSpecifyItem()
        {
            var selected = this.cmbTargetValue.SelectedItem as InfoNotchFilter;
            if (selected == null) {
                return;
            }

            // Writing needs the container to allow parameter writes and a connected axis. With no
            // container the result stays false.
            bool isConnect = false;
            if (container != null) {
                isConnect = container.AllowParamWrite && container.Axis != null && container.Axis.IsConnected;
            }

            decimal cv = ctrlFreq.InputValue;
            // The bounds are inclusive: with a range of 10 to 5000, inputs of 10 and 5000 enable
            // write, but 5001 does not.
            bool isRangeOk = (selected.ParamInfoFreq.MinimumValue <= cv && cv <= selected.ParamInfoFreq.MaximumValue);
            ctrlFreq.EnableWrite = isConnect && isRangeOk;
        }
        #endregion プライベートメソッド

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlFilterSettingSourceCursor));
            this.lblCaption = new System.Windows.Forms.Label();
            this.cmbTargetValue = new System.Windows.Forms.ComboBox();
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.pnlTargetValue = new System.Windows.Forms.Panel();
            this.ctrlFreq = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlFilterSettingParameter();
            this.ctrlDepth = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlFilterSettingParameter();
            this.ctrlCharSelect = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlFilterSettingParameter();
            this.pnlCaption.SuspendLayout();
            this.pnlTargetValue.SuspendLayout();
            this.SuspendLayout();
            // lblCaption
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.Name = "lblCaption";
            // cmbTargetValue
            resources.ApplyResources(this.cmbTargetValue, "cmbTargetValue");
            this.cmbTargetValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetValue.FormattingEnabled = true;
            this.cmbTargetValue.Name = "cmbTargetValue";
            // pnlCaption
            resources.ApplyResources(this.pnlCaption, "pnlCaption");
            this.pnlCaption.Controls.Add(this.lblCaption);
            this.pnlCaption.Name = "pnlCaption";
            // pnlTargetValue
            resources.ApplyResources(this.pnlTargetValue, "pnlTargetValue");
            this.pnlTargetValue.Controls.Add(this.cmbTargetValue);
            this.pnlTargetValue.Name = "pnlTargetValue";
            // ctrlFreq
            resources.ApplyResources(this.ctrlFreq, "ctrlFreq");
            this.ctrlFreq.Caption = "周波数";
            this.ctrlFreq.CurrentValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.ctrlFreq.EnableInput = true;
            this.ctrlFreq.EnableWrite = false;
            this.ctrlFreq.InputValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.ctrlFreq.IsVisibleHelp = false;
            this.ctrlFreq.Name = "ctrlFreq";
            // ctrlDepth
            resources.ApplyResources(this.ctrlDepth, "ctrlDepth");
            this.ctrlDepth.Caption = "深さ";
            this.ctrlDepth.CurrentValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.ctrlDepth.EnableInput = true;
            this.ctrlDepth.EnableWrite = true;
            this.ctrlDepth.InputValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.ctrlDepth.IsVisibleHelp = false;
            this.ctrlDepth.Name = "ctrlDepth";
            // ctrlCharSelect
            resources.ApplyResources(this.ctrlCharSelect, "ctrlCharSelect");
            this.ctrlCharSelect.Caption = "特性選択";
            this.ctrlCharSelect.CurrentValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.ctrlCharSelect.EnableInput = true;
            this.ctrlCharSelect.EnableWrite = true;
            this.ctrlCharSelect.InputValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.ctrlCharSelect.IsVisibleHelp = false;
            this.ctrlCharSelect.Name = "ctrlCharSelect";
            // CtrlFilterSettingSourceCursor
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlCharSelect);
            this.Controls.Add(this.ctrlDepth);
            this.Controls.Add(this.ctrlFreq);
            this.Controls.Add(this.pnlTargetValue);
            this.Controls.Add(this.pnlCaption);
            this.Name = "CtrlFilterSettingSourceCursor";
            this.pnlCaption.ResumeLayout(false);
            this.pnlTargetValue.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCaption;
        /// <summary>
        /// Its items are InfoNotchFilter entries, and the selected one is what every handler here
        /// reads and writes.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTargetValue;
        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Panel pnlTargetValue;
        private CtrlFilterSettingParameter ctrlFreq;
        private CtrlFilterSettingParameter ctrlDepth;
        private CtrlFilterSettingParameter ctrlCharSelect;
    }
}
