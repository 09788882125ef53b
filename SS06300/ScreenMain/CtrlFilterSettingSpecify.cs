/*
 * Edits the notch filter passed to InitControls through three parameter controls for frequency,
 * depth and characteristic selection, under a link caption that opens the frequency parameter's
 * help. The public value properties pass straight through to the input and current values of those
 * controls. A frequency input change re-checks whether frequency may be written, and a
 * current-value change in any of the three is re-raised as CurrentValueChanged. InitControls must
 * run first, because it stores the filter that the write check reads.
 */
namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
   public class CtrlFilterSettingSpecify : UserControlWithContainer
   {
            /// <summary>
            /// Raised with the changed sub-control as sender, so handlers can tell which of the
            /// three values changed.
            /// </summary>
            public event System.EventHandler CurrentValueChanged;

            public decimal InputValueFreq {
                  get {
                        return this.ctlFreq.InputValue;
                  }
                  set {
                        this.ctlFreq.InputValue = value;
                  }
            }

            /// <summary>
            /// This is the current value, separate from the input value above. The setter forwards
            /// it to the frequency control unchanged, null included.
            /// </summary>
            public decimal? CurrentValueFreq {
                  get {
                        return this.ctlFreq.CurrentValue;
                  }
                  set {
                        this.ctlFreq.CurrentValue = value;
                  }
            }

            public decimal InputValueDepth {
                  get {
                        return this.ctrlDepth.InputValue;
                  }
                  set {
                        this.ctrlDepth.InputValue = value;
                  }
            }

            public decimal? CurrentValueDepth {
                  get {
                        return this.ctrlDepth.CurrentValue;
                  }
                  set {
                        this.ctrlDepth.CurrentValue = value;
                  }
            }

            public decimal InputValueCharSelect {
                  get {
                        return this.ctrlCharSelect.InputValue;
                  }
                  set {
                        this.ctrlCharSelect.InputValue = value;
                  }
            }

            public decimal? CurrentValueCharSelect {
                  get {
                        return this.ctrlCharSelect.CurrentValue;
                  }
                  set {
                        this.ctrlCharSelect.CurrentValue = value;
                  }
            }

            /// <summary>
            /// The caption link shows help only for the frequency control. Depth and characteristic
            /// help are not reached from here.
            /// </summary>
            private void showParameterHelp()
            {
                this.ctlFreq.ShowParameterHelp();
            }

            //// Control specific

            public CtrlFilterSettingSpecify()
            {
                  this.InitializeComponent();
                  this.ctlFreq.InputValueChanged += new System.EventHandler(this.ctlFreq_InputValueChanged);
                  this.ctlFreq.CurrentValueChanged += new System.EventHandler(this.Ctrl_CurrentValueChanged);
                  this.ctrlDepth.CurrentValueChanged += new System.EventHandler(this.Ctrl_CurrentValueChanged);
                  this.ctrlCharSelect.CurrentValueChanged += new System.EventHandler(this.Ctrl_CurrentValueChanged);
                  this.dCaption.LinkClicked += (s, a) => showParameterHelp();
            }

            /// <summary>
            /// Also needs container to be set, since it reads Tbl500 for G1 support. Without G1,
            /// depth and characteristic input are disabled and their rows are not loaded.
            /// </summary>
            public void InitControls(string caption, InfoNotchFilter info) {
                  this.dCaption.Text = caption;
                  // Stored for RefreshNotchFilterSpecifyItem, which dereferences it, so that
                  // method must not run before this one.
                  this.notchFilter = info;

                  // 周波数
                  this.ctlFreq.Caption = CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterFreq;
                  this.ctlFreq.InitControls(info.ParamInfoFreq.AddrRow);

                  // 深さ
                  this.ctrlDepth.Caption = CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterDepth;
                  // 特性選択
                  this.ctrlCharSelect.Caption = CalvaVik.SetupSystem.SS06300.Properties.Resources.LabelFilterCharacteristics;
                  // G1以降はサポート対象
                  bool isSupportG1 = this.container.Tbl500.IsSupportG1();
                  if (isSupportG1) {
                        this.ctrlDepth.InitControls(info.ParamInfoDepth.AddrRow);
                        this.ctrlCharSelect.InitControls(info.ParamInfoCharSelect.AddrRow);
                  } else {
                        this.ctrlDepth.EnableInput = false;
                        this.ctrlCharSelect.EnableInput = false;
                  }
            }

            /// <summary>
            /// Runs on each frequency input change and can also be called from outside. EnableWrite
            /// is not updated anywhere else in this control, for example when the connection
            /// changes.
            /// </summary>
            public void RefreshNotchFilterSpecifyItem()
            {
                AppAddrInfoEx infoFreq = notchFilter.ParamInfoFreq;
                // A filter without frequency info leaves EnableWrite as last set.
                if (infoFreq == null) {
                    return;
                }
                bool isConnect = false;
                if (container != null) {
                    // Write needs allowed parameter writes and a connected axis. Without a
                    // container it stays false.
                    isConnect = container.AllowParamWrite && container.Axis != null && container.Axis.IsConnected;
                }
                decimal cv = ctlFreq.InputValue;
                // The range check is inclusive: with limits of 100 and 3000, an input of 3000
                // allows write when connected, while 3001 disables it.
                bool isRangeOk = (infoFreq.MinimumValue <= cv && cv <= infoFreq.MaximumValue);
                ctlFreq.EnableWrite = isConnect && isRangeOk;
            }

            private void ctlFreq_InputValueChanged(object sender, System.EventArgs e)
            {
                this.RefreshNotchFilterSpecifyItem();
            }

            private void Ctrl_CurrentValueChanged(object sender, System.EventArgs e)
            {
                // The original sender and args are passed on, not this control.
                if (this.CurrentValueChanged != null) {
                    this.CurrentValueChanged(sender, e);
                }
            }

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
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlFilterSettingSpecify));
                this.dCaption = new System.Windows.Forms.LinkLabel();
                this.pnlCaption = new System.Windows.Forms.Panel();
                this.ctlFreq = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlFilterSettingParameter();
                this.ctrlDepth = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlFilterSettingParameter();
                this.ctrlCharSelect = new CalvaVik.SetupSystem.SS06300.ScreenMain.CtrlFilterSettingParameter();
                this.pnlCaption.SuspendLayout();
                this.SuspendLayout();
                // dCaption
                resources.ApplyResources(this.dCaption, "dCaption");
                this.dCaption.DisabledLinkColor = System.Drawing.Color.Black;
                this.dCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
                this.dCaption.Name = "dCaption";
                this.dCaption.TabStop = true;
                // pnlCaption
                this.pnlCaption.Controls.Add(this.dCaption);
                resources.ApplyResources(this.pnlCaption, "pnlCaption");
                this.pnlCaption.Name = "pnlCaption";
                // ctlFreq
                this.ctlFreq.Caption = "周波数";
                this.ctlFreq.CurrentValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
                this.ctlFreq.EnableInput = true;
                this.ctlFreq.EnableWrite = true;
                resources.ApplyResources(this.ctlFreq, "ctlFreq");
                this.ctlFreq.InputValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
                this.ctlFreq.IsVisibleHelp = true;
                this.ctlFreq.Name = "ctlFreq";
                // ctrlDepth
                this.ctrlDepth.Caption = "深さ";
                this.ctrlDepth.CurrentValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
                this.ctrlDepth.EnableInput = true;
                this.ctrlDepth.EnableWrite = true;
                resources.ApplyResources(this.ctrlDepth, "ctrlDepth");
                this.ctrlDepth.InputValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
                this.ctrlDepth.IsVisibleHelp = true;
                this.ctrlDepth.Name = "ctrlDepth";
                // ctrlCharSelect
                this.ctrlCharSelect.Caption = "特性選択";
                this.ctrlCharSelect.CurrentValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
                this.ctrlCharSelect.EnableInput = true;
                this.ctrlCharSelect.EnableWrite = true;
                resources.ApplyResources(this.ctrlCharSelect, "ctrlCharSelect");
                this.ctrlCharSelect.InputValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
                this.ctrlCharSelect.IsVisibleHelp = true;
                this.ctrlCharSelect.Name = "ctrlCharSelect";
                // CtrlFilterSettingSpecify
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.ctrlCharSelect);
                this.Controls.Add(this.ctrlDepth);
                this.Controls.Add(this.ctlFreq);
                this.Controls.Add(this.pnlCaption);
                this.Name = "CtrlFilterSettingSpecify";
                this.pnlCaption.ResumeLayout(false);
                this.pnlCaption.PerformLayout();
                this.ResumeLayout(false);
            }

            #endregion

            /// <summary>
            /// The filter from InitControls, which is null until that method runs.
            /// </summary>
            private InfoNotchFilter notchFilter;

            /// <summary>Required designer variable.</summary>
            private System.ComponentModel.IContainer components = null;
            private System.Windows.Forms.LinkLabel dCaption;
            private System.Windows.Forms.Panel pnlCaption;
            private CtrlFilterSettingParameter ctlFreq;
            private CtrlFilterSettingParameter ctrlDepth;
            private CtrlFilterSettingParameter ctrlCharSelect;


   }
}
