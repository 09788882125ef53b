/*
 * Shows a dialog with four measurement-mode controls, each bound in OnLoad to a SysAna.MeasType
 * plus a resource name and explanation. OnLoad hides every control whose mode the assigned Axis
 * does not support; the current-loop mode also needs the maintenance operation level. Axis must be
 * set before the form loads, because OnLoad reads its SupportFunctionStatus. Clicking a mode's
 * radio button unchecks all the others by hand, and OK or Cancel sets DialogResult and closes. The
 * caller then reads the choice through Get_SelectedMeasureMode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06300.UIParts;



namespace CalvaVik.SetupSystem.SS06300
{
    /// <summary>
    /// Dialog that offers only the measurement modes the axis supports and hands the checked one
    /// back to the caller after OK.
    /// </summary>
    public class FrmSelectMeasureMode : Form
    {
        #region Properties, Indexers(internal-private)

        /// <summary>
        /// Gets or sets the axis.
        /// </summary>
        /// <value>The axis.</value>
        public AxisManager Axis { private get; set; }

        /// <summary>
        /// Holds the four mode controls in display order; null until OnLoad runs.
        /// </summary>
        private List<CtrlInfoMeasureMode> modeInfos;

        #endregion


        #region 構築、破棄、Dispose

        public FrmSelectMeasureMode()
        {
            InitializeComponent();

            // Mode setup runs on Load rather than here because Axis is a settable property, so it
            // can only be assigned after the constructor returns.
            Load += this.OnLoad;

            // The designer code also gives btnNext and btnCancel these same DialogResult values;
            // the handlers set them again and close the form explicitly.
            btnNext.Click += this.ModeDetermining_btnClick;
            btnCancel.Click += this.ModeCancel_btnClick;
        }
        #endregion
        #region 関数・関連プロシージャ

        /// <summary>
        /// 設定値を返します。
        /// </summary>
        /// <returns>設定値が <see cref="SysAna.MeasType"/> で返されます。</returns>
        public SysAna.MeasType Get_SelectedMeasureMode()
        {
            // modeInfos is created in OnLoad, so this must be called only after the form has
            // loaded; the first checked entry in list order wins.
            foreach (var modeInfo in modeInfos)
            {
                if (modeInfo.btnMeasureMode.Checked)
                {
                    return modeInfo.MeasType;
                }
            }
            // Returned when no mode is checked, including when every mode control is hidden.
            return SysAna.MeasType.None;
        }

        #endregion
        #region イベントハンドラ

        #region フォームイベント

        /// <summary>
        /// 「以降、システム同定以降を行うのに必要な情報を設定を行います。」
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // The icon is applied only at run time, not while the form is hosted in the designer.
            if (!DesignMode)
            {
                Icon = CommonImages.ApplicationIcon;
            }

            //// Add用リスト
            this.modeInfos = new List<CtrlInfoMeasureMode>();
            // The list order here is the priority order Get_SelectedMeasureMode uses when it looks
            // for a checked mode.
            this.modeInfos.Add(ctrlMode1);
            this.modeInfos.Add(ctrlMode2);
            this.modeInfos.Add(ctrlMode3);
            this.modeInfos.Add(ctrlMode4);

            // Each control stores the MeasType that Get_SelectedMeasureMode returns, together with
            // the display name and explanation text taken from resources.
            ctrlMode1.Set_MeasureMode(SysAna.MeasType.Normal, Properties.Resources.ModeNameNormal,
                                      Properties.Resources.ModeExplainNormal);
            ctrlMode2.Set_MeasureMode(SysAna.MeasType.ExtOpen, Properties.Resources.ModeNameOpen, Properties.Resources.ModeExplainOpen);
            ctrlMode3.Set_MeasureMode(SysAna.MeasType.ExtClose, Properties.Resources.ModeNameClose,
                                      Properties.Resources.ModeExplainClose);
            ctrlMode4.Set_MeasureMode(SysAna.MeasType.CurrentLoop, Properties.Resources.ModeNameCLoop,
                                      Properties.Resources.ModeExpalinCLoop);

            foreach (var modeInfo in modeInfos)
            {
                // This is the only wiring of ModeChange_btnClick, which is why its sender can be
                // cast to RadioButton.
                modeInfo.btnMeasureMode.Click += this.ModeChange_btnClick;
            }

            //Axisの情報を用いて解析機能対応可能かを検証する
            if (!Axis.SupportFunctionStatus.SystemIdentification)
            {
                // A hidden control stays in modeInfos, so its radio button still takes part in the
                // uncheck loop and the selection lookup. The flow layout skips it, so the visible
                // modes move up.
                ctrlMode1.Visible = false;
            }

            if (!Axis.SupportFunctionStatus.SystemAnalysisOpen)
            {
                ctrlMode2.Visible = false;
            }

            if (!Axis.SupportFunctionStatus.SystemAnalysisClose)
            {
                ctrlMode3.Visible = false;
            }

            // The current-loop mode needs both the maintenance operation level and axis support;
            // either one missing hides it.
            if (
                !((ApplicationSettingsManager.Instance.OperationLevel.Maintenance) &&
                  (Axis.SupportFunctionStatus.SystemAnalysisCLoop)))
            {
                ctrlMode4.Visible = false;
            }

            // Height reaches the bottom edge of the button panel, so the button area stays fully
            // inside flpBase.
            flpBase.Size = new System.Drawing.Size(flpMeasureMode.Size.Width,
                                                    pnlBtnArea.Location.Y + pnlBtnArea.Size.Height);

            // Form size follows the content, e.g. a 400 x 300 flpBase gives a 415 x 340 form.
            Size = new System.Drawing.Size(flpBase.Size.Width + 15, flpBase.Size.Height + 40);
        }

        /// <summary>
        /// 「選択した計測モードを確定して画面を閉じます。」
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ModeDetermining_btnClick(object sender, EventArgs e)
        {
            // Closing with OK does not guarantee a selection; Get_SelectedMeasureMode returns
            // MeasType.None when no visible mode is checked.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 「詳細定数設定画面に戻ります。」
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ModeCancel_btnClick(object sender, EventArgs e)
        {
            // CancelButton is set to btnCancel in the designer code, so pressing Esc also reaches
            // this handler.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 選択した計測モードを表示します。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ModeChange_btnClick(object sender, EventArgs e)
        {
            // Each radio button sits in its own user control, so WinForms does not group them; the
            // other buttons are unchecked by hand to keep at most one selection.
            foreach (var modeInfo in modeInfos)
            {
                // The reference comparison skips only the clicked button. This handler never sets
                // Checked to true, so the clicked button's own state is left to the control.
                if (modeInfo.btnMeasureMode != (RadioButton)sender)
                {
                    modeInfo.btnMeasureMode.Checked = false;
                }
            }
        }

        #endregion
        #endregion
        #region Dispose処理

        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">disposeが必要な場合はtrue、それ以外の場合はfalse</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check decides whether
            // Dispose is called on it.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectMeasureMode));
            this.lblExplain = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlBtnArea = new System.Windows.Forms.Panel();
            this.flpMeasureMode = new System.Windows.Forms.FlowLayoutPanel();
            this.ctrlMode1 = new CtrlInfoMeasureMode();
            this.ctrlMode2 = new CtrlInfoMeasureMode();
            this.ctrlMode3 = new CtrlInfoMeasureMode();
            this.ctrlMode4 = new CtrlInfoMeasureMode();
            this.flpBase = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBtnArea.SuspendLayout();
            this.flpMeasureMode.SuspendLayout();
            this.flpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExplain
            // 
            this.lblExplain.AccessibleDescription = null;
            this.lblExplain.AccessibleName = null;
            resources.ApplyResources(this.lblExplain, "lblExplain");
            this.lblExplain.Font = null;
            this.lblExplain.Name = "lblExplain";
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = null;
            this.btnNext.AccessibleName = null;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = null;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNext.Font = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlBtnArea
            // 
            this.pnlBtnArea.AccessibleDescription = null;
            this.pnlBtnArea.AccessibleName = null;
            resources.ApplyResources(this.pnlBtnArea, "pnlBtnArea");
            this.pnlBtnArea.BackgroundImage = null;
            this.pnlBtnArea.Controls.Add(this.btnCancel);
            this.pnlBtnArea.Controls.Add(this.btnNext);
            this.pnlBtnArea.Font = null;
            this.pnlBtnArea.Name = "pnlBtnArea";
            // 
            // flpMeasureMode
            // 
            this.flpMeasureMode.AccessibleDescription = null;
            this.flpMeasureMode.AccessibleName = null;
            resources.ApplyResources(this.flpMeasureMode, "flpMeasureMode");
            this.flpMeasureMode.BackgroundImage = null;
            this.flpMeasureMode.Controls.Add(this.ctrlMode1);
            this.flpMeasureMode.Controls.Add(this.ctrlMode2);
            this.flpMeasureMode.Controls.Add(this.ctrlMode3);
            this.flpMeasureMode.Controls.Add(this.ctrlMode4);
            this.flpMeasureMode.Font = null;
            this.flpMeasureMode.Name = "flpMeasureMode";
            // 
            // ctrlMode1
            // 
            this.ctrlMode1.AccessibleDescription = null;
            this.ctrlMode1.AccessibleName = null;
            resources.ApplyResources(this.ctrlMode1, "ctrlMode1");
            this.ctrlMode1.BackgroundImage = null;
            this.ctrlMode1.Font = null;
            this.ctrlMode1.Name = "ctrlMode1";
            // 
            // ctrlMode2
            // 
            this.ctrlMode2.AccessibleDescription = null;
            this.ctrlMode2.AccessibleName = null;
            resources.ApplyResources(this.ctrlMode2, "ctrlMode2");
            this.ctrlMode2.BackgroundImage = null;
            this.ctrlMode2.Font = null;
            this.ctrlMode2.Name = "ctrlMode2";
            this.ctrlMode2.TabStop = false;
            // 
            // ctrlMode3
            // 
            this.ctrlMode3.AccessibleDescription = null;
            this.ctrlMode3.AccessibleName = null;
            resources.ApplyResources(this.ctrlMode3, "ctrlMode3");
            this.ctrlMode3.BackgroundImage = null;
            this.ctrlMode3.Font = null;
            this.ctrlMode3.Name = "ctrlMode3";
            this.ctrlMode3.TabStop = false;
            // 
            // ctrlMode4
            // 
            this.ctrlMode4.AccessibleDescription = null;
            this.ctrlMode4.AccessibleName = null;
            resources.ApplyResources(this.ctrlMode4, "ctrlMode4");
            this.ctrlMode4.BackgroundImage = null;
            this.ctrlMode4.Font = null;
            this.ctrlMode4.Name = "ctrlMode4";
            this.ctrlMode4.TabStop = false;
            // 
            // flpBase
            // 
            this.flpBase.AccessibleDescription = null;
            this.flpBase.AccessibleName = null;
            resources.ApplyResources(this.flpBase, "flpBase");
            this.flpBase.BackgroundImage = null;
            this.flpBase.Controls.Add(this.lblExplain);
            this.flpBase.Controls.Add(this.flpMeasureMode);
            this.flpBase.Controls.Add(this.pnlBtnArea);
            this.flpBase.Font = null;
            this.flpBase.Name = "flpBase";
            // 
            // FrmSelectMeasureMode
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flpBase);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectMeasureMode";
            this.pnlBtnArea.ResumeLayout(false);
            this.flpMeasureMode.ResumeLayout(false);
            this.flpBase.ResumeLayout(false);
            this.flpBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Member variables
        private Label lblExplain;
        private Button btnNext;
        private Button btnCancel;
        /// <summary>
        /// Holds the four mode controls; its width sets the width of flpBase in OnLoad.
        /// </summary>
        private FlowLayoutPanel flpMeasureMode;
        private CtrlInfoMeasureMode ctrlMode1;
        private CtrlInfoMeasureMode ctrlMode2;
        private CtrlInfoMeasureMode ctrlMode3;
        private CtrlInfoMeasureMode ctrlMode4;
        /// <summary>
        /// Holds the OK and Cancel buttons; its bottom edge sets the height of flpBase in OnLoad.
        /// </summary>
        private Panel pnlBtnArea;
        /// <summary>
        /// Outer panel that stacks lblExplain, flpMeasureMode and pnlBtnArea. OnLoad sizes the form
        /// from this panel.
        /// </summary>
        private FlowLayoutPanel flpBase;
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
