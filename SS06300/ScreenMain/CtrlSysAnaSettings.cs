/*
 * Shows a fixed set of analysis measurement settings as a vertical stack of parameter display
 * rows, switches which rows are visible for each measurement mode, and reads the same settings
 * back into a MeasureInfo. InitControls must run first: loadRowInfo looks up one address row per
 * setting in the container's Tbl500 table, and initControl then builds a hidden CtrlParameterDisp
 * for each row it found. SetViewInfo shows the rows that belong to the mode in the given
 * MeasureInfo and fills in their text, while ClrViewInfo hides all of them. ReadParameter fetches
 * each row's value through the container as a hex string, parses it and writes it into the
 * MeasureInfo. GetControls lists the controls a mode uses. The row fields and control fields are
 * shared by all these methods, and a control exists only when its row was found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06300.UIParts;


namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    /// <summary>
    /// 特定項目を追加した CtrlSetting コントロール
    /// </summary>
    public class CtrlSysAnaSettings : UserControlWithContainer
    {
        #region 宣言

        /// <summary>
        /// Display controls for each setting, built by initControl. A field stays null when its
        /// address row was not found, so every use checks it for null first.
        /// </summary>
        private CtrlParameterDisp ctrlMeasType;
        private CtrlParameterDisp ctrlTorque;
        private CtrlParameterDisp ctrlFreqRange;
        private CtrlParameterDisp ctrlFreqUpperLower;
        private CtrlParameterDisp ctrlFreqResolution;
        private CtrlParameterDisp ctrlMisalignmentPrevention;
        private CtrlParameterDisp ctrlDevCounterOverflow;
        private CtrlParameterDisp ctrlDevWarningLevel;
        private CtrlParameterDisp ctrlVelCmdAmplitude;
        private CtrlParameterDisp ctrlVelCmdOffset;
        private CtrlParameterDisp ctrlCurrentCmd;

        /// <summary>
        /// Address rows filled by loadRowInfo and passed to each control and to every value
        /// conversion. A field is null when Tbl500 was missing or the lookup gave null.
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowMeasType;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowTorque;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowFreqRange;
        /// <summary>
        /// The upper and lower frequency rows share the single ctrlFreqUpperLower control, which
        /// exists only when both rows are present.
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowFreqUpper;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowFreqLower;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowFreqResolution;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowMisalignmentPrevention;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowDevCounterOverflow;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowDevWarningLevel;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowVelCmdAmplitude;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowVelCmdOffset;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowCurrentCmd;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// CtrlSysAnaSettings のインスタンスを初期化します。
        /// </summary>
        public CtrlSysAnaSettings()
        {
            // Only sets size and appearance. No setting rows exist until InitControls is called.
            InitializeComponent();
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        public void InitControls()
        {
            // Rows must be loaded before controls are built, because initControl creates a control
            // only for a non-null row. Calling this again rebuilds everything from the current
            // Tbl500.
            this.loadRowInfo();
            this.initControl();
        }

        /// <summary>
        /// コントロールをクリアします。
        /// </summary>
        public void ClearControl()
        {
            // Removes every child control, including any that were added by code outside this
            // class.
            this.Controls.Clear();
        }

        /// <summary>
        /// 計測モードに対応する表示用の情報をセットする。
        /// </summary>
        /// <param name="mInfo">計測情報。</param>
        public void SetViewInfo(MeasureInfo mInfo)
        {
            // Layout is suspended so that the many visibility changes on docked children cause
            // only one relayout when it resumes.
            this.SuspendLayout();
            try
            {
                // Visibility is set before values. If updateValue throws for an unconvertible
                // mode, the new mode's rows are already shown.
                this.updateVisible(mInfo);

                // For a null mInfo or the None mode this writes nothing, so the controls keep the
                // text they last had.
                this.updateValue(mInfo);
            }
            finally
            {
                // Runs even when updateValue throws, so layout is never left suspended.
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 計測情報をクリアする。
        /// </summary>
        public void ClrViewInfo()
        {
            // Can be called from a worker thread. The call is re-run on the UI thread through a
            // blocking Invoke, and the background call returns after that run ends.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ClrViewInfo()));
                return;
            }

            // A null info makes updateVisible treat the mode as None, which hides every child. No
            // values are touched.
            this.SetViewInfo(null);
        }

        /// <summary>
        /// モードに対応する情報を表示コントロールから読み込む。
        /// </summary>
        /// <param name="mInfo">計測情報。</param>
        /// <returns>読込みに成功した場合は true、それ以外は false。</returns>
        public bool ReadParameter(MeasureInfo mInfo)
        {
            // The mode already in mInfo picks which set of parameters is read. None, or any
            // unlisted mode, reads nothing, leaves mInfo unchanged and returns true.
            SysAna.MeasType mType = mInfo.MeasType;
            // The MeasType is read from mInfo before any device value. Reading can overwrite
            // mInfo.MeasType, but the branch is already chosen at this point.
            switch (mType)
            {
                case SysAna.MeasType.Normal:
                    return this.readParameterNml(mInfo);
                case SysAna.MeasType.ExtOpen:
                case SysAna.MeasType.ExtClose:
                case SysAna.MeasType.CurrentLoop:
                    // All three extended modes use one reader. That reader fetches every extended
                    // row that exists, not only the rows visible in the current mode.
                    return this.readParameterExt(mInfo);
            }
            return true;
        }

        /// <summary>
        /// 指定した計測モードで利用するコントロール。
        /// </summary>
        /// <param name="mType">計測モード。</param>
        /// <returns>利用するコントロール一覧。</returns>
        public List<Control> GetControls(SysAna.MeasType mType)
        {
            // Builds a new list on each call. Its order matches the on-screen order from top to
            // bottom, and each list holds the same controls that updateVisible shows for that
            // mode.
            List<Control> list = new List<Control>();
            switch(mType)
            {
                // Measurement type, torque and frequency range.
                case SysAna.MeasType.Normal:
                    if(this.ctrlMeasType != null)
                    {
                        list.Add(this.ctrlMeasType);
                    }
                    if(this.ctrlTorque != null)
                    {
                        list.Add(this.ctrlTorque);
                    }
                    if(this.ctrlFreqRange != null)
                    {
                        list.Add(this.ctrlFreqRange);
                    }
                    break;
                // Measurement type, torque, the frequency band, resolution and the three deviation
                // and misalignment settings.
                case SysAna.MeasType.ExtOpen:
                    if (this.ctrlMeasType != null)
                    {
                        list.Add(this.ctrlMeasType);
                    }
                    if (this.ctrlTorque != null)
                    {
                        list.Add(this.ctrlTorque);
                    }
                    if (this.ctrlFreqUpperLower != null)
                    {
                        list.Add(this.ctrlFreqUpperLower);
                    }
                    if (this.ctrlFreqResolution != null)
                    {
                        list.Add(this.ctrlFreqResolution);
                    }
                    if(this.ctrlMisalignmentPrevention != null)
                    {
                        list.Add(this.ctrlMisalignmentPrevention);
                    }
                    if(this.ctrlDevCounterOverflow != null)
                    {
                        list.Add(this.ctrlDevCounterOverflow);
                    }
                    if(this.ctrlDevWarningLevel != null)
                    {
                        list.Add(this.ctrlDevWarningLevel);
                    }
                    break;
                // Measurement type, the frequency band, resolution and the two velocity command
                // settings. Torque is not included.
                case SysAna.MeasType.ExtClose:
                    if (this.ctrlMeasType != null)
                    {
                        list.Add(this.ctrlMeasType);
                    }
                    if (this.ctrlFreqUpperLower != null)
                    {
                        list.Add(this.ctrlFreqUpperLower);
                    }
                    if (this.ctrlFreqResolution != null)
                    {
                        list.Add(this.ctrlFreqResolution);
                    }
                    if(this.ctrlVelCmdAmplitude != null)
                    {
                        list.Add(this.ctrlVelCmdAmplitude);
                    }
                    if(this.ctrlVelCmdOffset != null)
                    {
                        list.Add(this.ctrlVelCmdOffset);
                    }
                    break;
                // Measurement type, the frequency band, resolution and the current command.
                case SysAna.MeasType.CurrentLoop:
                    if (this.ctrlMeasType != null)
                    {
                        list.Add(this.ctrlMeasType);
                    }
                    if (this.ctrlFreqUpperLower != null)
                    {
                        list.Add(this.ctrlFreqUpperLower);
                    }
                    if (this.ctrlFreqResolution != null)
                    {
                        list.Add(this.ctrlFreqResolution);
                    }
                    if(this.ctrlCurrentCmd != null)
                    {
                        list.Add(this.ctrlCurrentCmd);
                    }
                    break;
                // The switch has no default branch, so None and any unlisted value return an empty
                // list.
                case SysAna.MeasType.None:
                    break;
            }

            return list;
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        /// アプリケーションアドレス情報の取得。
        /// </summary>
        private void loadRowInfo()
        {
            // The table is fetched again from the container on each call, so rows always match the
            // table that is current when InitControls runs.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = this.container.Tbl500;
            if (tbl500 != null)
            {
                // Each setting is looked up by the same first key and its own second key. To add a
                // setting, give it a new row field, a lookup here and a matching reset in the else
                // branch.
                this.rowMeasType = tbl500.SelectRow("180", "000");
                this.rowTorque = tbl500.SelectRow("180", "020");
                this.rowFreqRange = tbl500.SelectRow("180", "025");
                this.rowFreqUpper = tbl500.SelectRow("180", "122");
                this.rowFreqLower = tbl500.SelectRow("180", "123");
                this.rowFreqResolution = tbl500.SelectRow("180", "124");
                this.rowMisalignmentPrevention = tbl500.SelectRow("180", "130");
                this.rowDevCounterOverflow = tbl500.SelectRow("180", "131");
                this.rowDevWarningLevel = tbl500.SelectRow("180", "132");
                this.rowVelCmdAmplitude = tbl500.SelectRow("180", "140");
                this.rowVelCmdOffset = tbl500.SelectRow("180", "141");
                this.rowCurrentCmd = tbl500.SelectRow("180", "150");
            }
            else
            {
                // Every row is reset so that none is left over from an earlier load when the table
                // has become unavailable.
                this.rowMeasType = null;
                this.rowTorque = null;
                this.rowFreqRange = null;
                this.rowFreqUpper = null;
                this.rowFreqLower = null;
                this.rowFreqResolution = null;
                this.rowMisalignmentPrevention = null;
                this.rowDevCounterOverflow = null;
                this.rowDevWarningLevel = null;
                this.rowVelCmdAmplitude = null;
                this.rowVelCmdOffset = null;
                this.rowCurrentCmd = null;
            }
        }

        /// <summary>
        /// コントロールの初期化。
        /// </summary>
        private void initControl()
        {
            // Layout is suspended while the whole set of docked children is rebuilt.
            this.SuspendLayout();
            try
            {
                // Clearing first stops repeated InitControls calls from stacking duplicate rows.
                this.ClearControl();

                // With DockStyle.Top, the control added last is placed topmost. Controls are
                // therefore added from bottom to top: the current command goes first and the
                // measurement type goes last, so the type ends up at the top.
                if (this.rowCurrentCmd != null)
                {
                    this.ctrlCurrentCmd = new CtrlParameterDisp();
                    this.ctrlCurrentCmd.ControlInit(this.rowCurrentCmd.ParameterName, this.rowCurrentCmd);
                    this.ctrlCurrentCmd.Dock = DockStyle.Top;
                    // Every control starts hidden. Only SetViewInfo makes rows visible, by mode.
                    this.ctrlCurrentCmd.Visible = false;
                    this.Controls.Add(this.ctrlCurrentCmd);
                }
                else
                {
                    this.ctrlCurrentCmd = null;
                }
                if (this.rowVelCmdOffset != null)
                {
                    this.ctrlVelCmdOffset = new CtrlParameterDisp();
                    this.ctrlVelCmdOffset.ControlInit(this.rowVelCmdOffset.ParameterName, this.rowVelCmdOffset);
                    this.ctrlVelCmdOffset.Dock = DockStyle.Top;
                    this.ctrlVelCmdOffset.Visible = false;
                    this.Controls.Add(this.ctrlVelCmdOffset);
                }
                else
                {
                    this.ctrlVelCmdOffset = null;
                }
                if (this.rowVelCmdAmplitude != null)
                {
                    this.ctrlVelCmdAmplitude = new CtrlParameterDisp();
                    this.ctrlVelCmdAmplitude.ControlInit(this.rowVelCmdAmplitude.ParameterName, this.rowVelCmdAmplitude);
                    this.ctrlVelCmdAmplitude.Dock = DockStyle.Top;
                    this.ctrlVelCmdAmplitude.Visible = false;
                    this.Controls.Add(this.ctrlVelCmdAmplitude);
                }
                else
                {
                    this.ctrlVelCmdAmplitude = null;
                }
                if (this.rowDevWarningLevel != null)
                {
                    this.ctrlDevWarningLevel = new CtrlParameterDisp();
                    this.ctrlDevWarningLevel.ControlInit(this.rowDevWarningLevel.ParameterName, this.rowDevWarningLevel);
                    this.ctrlDevWarningLevel.Dock = DockStyle.Top;
                    this.ctrlDevWarningLevel.Visible = false;
                    this.Controls.Add(this.ctrlDevWarningLevel);
                }
                else
                {
                    this.ctrlDevWarningLevel = null;
                }
                if (this.rowDevCounterOverflow != null)
                {
                    this.ctrlDevCounterOverflow = new CtrlParameterDisp();
                    this.ctrlDevCounterOverflow.ControlInit(this.rowDevCounterOverflow.ParameterName, this.rowDevCounterOverflow);
                    this.ctrlDevCounterOverflow.Dock = DockStyle.Top;
                    this.ctrlDevCounterOverflow.Visible = false;
                    this.Controls.Add(this.ctrlDevCounterOverflow);
                }
                else
                {
                    this.ctrlDevCounterOverflow = null;
                }
                if (this.rowMisalignmentPrevention != null)
                {
                    this.ctrlMisalignmentPrevention = new CtrlParameterDisp();
                    this.ctrlMisalignmentPrevention.ControlInit(this.rowMisalignmentPrevention.ParameterName, this.rowMisalignmentPrevention);
                    this.ctrlMisalignmentPrevention.Dock = DockStyle.Top;
                    this.ctrlMisalignmentPrevention.Visible = false;
                    this.Controls.Add(this.ctrlMisalignmentPrevention);
                }
                else
                {
                    this.ctrlMisalignmentPrevention = null;
                }
                if (this.rowFreqResolution != null)
                {
                    this.ctrlFreqResolution = new CtrlParameterDisp();
                    this.ctrlFreqResolution.ControlInit(this.rowFreqResolution.ParameterName, this.rowFreqResolution);
                    this.ctrlFreqResolution.Dock = DockStyle.Top;
                    this.ctrlFreqResolution.Visible = false;
                    this.Controls.Add(this.ctrlFreqResolution);
                }
                else
                {
                    this.ctrlFreqResolution = null;
                }

                // The combined band control needs both rows, but it takes its label and row from
                // the lower frequency row. The upper row is used only when its text is formatted.
                if (this.rowFreqUpper != null && this.rowFreqLower != null)
                {
                    this.ctrlFreqUpperLower = new CtrlParameterDisp();
                    this.ctrlFreqUpperLower.ControlInit(this.rowFreqLower.ParameterName, this.rowFreqLower);
                    this.ctrlFreqUpperLower.Dock = DockStyle.Top;
                    this.ctrlFreqUpperLower.Visible = false;
                    this.Controls.Add(this.ctrlFreqUpperLower);
                }
                else
                {
                    this.ctrlFreqUpperLower = null;
                }

                if (this.rowFreqRange != null)
                {
                    this.ctrlFreqRange = new CtrlParameterDisp();
                    this.ctrlFreqRange.ControlInit(this.rowFreqRange.ParameterName, this.rowFreqRange);
                    this.ctrlFreqRange.Dock = DockStyle.Top;
                    this.ctrlFreqRange.Visible = false;
                    this.Controls.Add(this.ctrlFreqRange);
                }
                else
                {
                    this.ctrlFreqRange = null;
                }
                if (this.rowTorque != null)
                {
                    this.ctrlTorque = new CtrlParameterDisp();
                    this.ctrlTorque.ControlInit(this.rowTorque.ParameterName, this.rowTorque);
                    this.ctrlTorque.Dock = DockStyle.Top;
                    this.ctrlTorque.Visible = false;
                    this.Controls.Add(this.ctrlTorque);
                }
                else
                {
                    this.ctrlTorque = null;
                }
                // Added last, so it sits at the top of the stack.
                if (this.rowMeasType != null)
                {
                    this.ctrlMeasType = new CtrlParameterDisp();
                    this.ctrlMeasType.ControlInit(this.rowMeasType.ParameterName, this.rowMeasType);
                    this.ctrlMeasType.Dock = DockStyle.Top;
                    this.ctrlMeasType.Visible = false;
                    this.Controls.Add(this.ctrlMeasType);
                }
                else
                {
                    this.ctrlMeasType = null;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// コントロールの可否を更新する。
        /// </summary>
        /// <param name="mInfo">計測情報。</param>
        private void updateVisible(MeasureInfo mInfo)
        {
            // A null info is treated as None and falls into the hide-all branch.
            SysAna.MeasType mType = (mInfo != null) ? mInfo.MeasType : SysAna.MeasType.None;
            switch (mType)
            {
                // Each mode case sets every control explicitly. This way, switching from one mode
                // to another never leaves rows from the earlier mode visible.
                case SysAna.MeasType.Normal:
                    if (this.ctrlCurrentCmd != null) { this.ctrlCurrentCmd.Visible = false; }
                    if (this.ctrlVelCmdOffset != null) { this.ctrlVelCmdOffset.Visible = false; }
                    if (this.ctrlVelCmdAmplitude != null) { this.ctrlVelCmdAmplitude.Visible = false; }
                    if (this.ctrlDevWarningLevel != null) { this.ctrlDevWarningLevel.Visible = false; }
                    if (this.ctrlDevCounterOverflow != null) { this.ctrlDevCounterOverflow.Visible = false; }
                    if (this.ctrlMisalignmentPrevention != null) { this.ctrlMisalignmentPrevention.Visible = false; }
                    if (this.ctrlFreqResolution != null) { this.ctrlFreqResolution.Visible = false; }
                    if (this.ctrlFreqUpperLower != null) { this.ctrlFreqUpperLower.Visible = false; }
                    if (this.ctrlFreqRange != null) { this.ctrlFreqRange.Visible = true; }
                    if (this.ctrlTorque != null) { this.ctrlTorque.Visible = true; }
                    if (this.ctrlMeasType != null) { this.ctrlMeasType.Visible = true; }
                    break;
                // Shows torque and the three deviation and misalignment rows along with the
                // frequency band and resolution. The single frequency range row used by Normal is
                // hidden.
                case SysAna.MeasType.ExtOpen:
                    if (this.ctrlCurrentCmd != null) { this.ctrlCurrentCmd.Visible = false; }
                    if (this.ctrlVelCmdOffset != null) { this.ctrlVelCmdOffset.Visible = false; }
                    if (this.ctrlVelCmdAmplitude != null) { this.ctrlVelCmdAmplitude.Visible = false; }
                    if (this.ctrlDevWarningLevel != null) { this.ctrlDevWarningLevel.Visible = true; }
                    if (this.ctrlDevCounterOverflow != null) { this.ctrlDevCounterOverflow.Visible = true; }
                    if (this.ctrlMisalignmentPrevention != null) { this.ctrlMisalignmentPrevention.Visible = true; }
                    if (this.ctrlFreqResolution != null) { this.ctrlFreqResolution.Visible = true; }
                    if (this.ctrlFreqUpperLower != null) { this.ctrlFreqUpperLower.Visible = true; }
                    if (this.ctrlFreqRange != null) { this.ctrlFreqRange.Visible = false; }
                    if (this.ctrlTorque != null) { this.ctrlTorque.Visible = true; }
                    if (this.ctrlMeasType != null) { this.ctrlMeasType.Visible = true; }
                    break;
                // Shows the velocity command rows instead of torque and the deviation rows.
                case SysAna.MeasType.ExtClose:
                    if (this.ctrlCurrentCmd != null) { this.ctrlCurrentCmd.Visible = false; }
                    if (this.ctrlVelCmdOffset != null) { this.ctrlVelCmdOffset.Visible = true; }
                    if (this.ctrlVelCmdAmplitude != null) { this.ctrlVelCmdAmplitude.Visible = true; }
                    if (this.ctrlDevWarningLevel != null) { this.ctrlDevWarningLevel.Visible = false; }
                    if (this.ctrlDevCounterOverflow != null) { this.ctrlDevCounterOverflow.Visible = false; }
                    if (this.ctrlMisalignmentPrevention != null) { this.ctrlMisalignmentPrevention.Visible = false; }
                    if (this.ctrlFreqResolution != null) { this.ctrlFreqResolution.Visible = true; }
                    if (this.ctrlFreqUpperLower != null) { this.ctrlFreqUpperLower.Visible = true; }
                    if (this.ctrlFreqRange != null) { this.ctrlFreqRange.Visible = false; }
                    if (this.ctrlTorque != null) { this.ctrlTorque.Visible = false; }
                    if (this.ctrlMeasType != null) { this.ctrlMeasType.Visible = true; }
                    break;
                // Shows only the current command beside the shared measurement type, frequency
                // band and resolution rows.
                case SysAna.MeasType.CurrentLoop:
                    if (this.ctrlCurrentCmd != null) { this.ctrlCurrentCmd.Visible = true; }
                    if (this.ctrlVelCmdOffset != null) { this.ctrlVelCmdOffset.Visible = false; }
                    if (this.ctrlVelCmdAmplitude != null) { this.ctrlVelCmdAmplitude.Visible = false; }
                    if (this.ctrlDevWarningLevel != null) { this.ctrlDevWarningLevel.Visible = false; }
                    if (this.ctrlDevCounterOverflow != null) { this.ctrlDevCounterOverflow.Visible = false; }
                    if (this.ctrlMisalignmentPrevention != null) { this.ctrlMisalignmentPrevention.Visible = false; }
                    if (this.ctrlFreqResolution != null) { this.ctrlFreqResolution.Visible = true; }
                    if (this.ctrlFreqUpperLower != null) { this.ctrlFreqUpperLower.Visible = true; }
                    if (this.ctrlFreqRange != null) { this.ctrlFreqRange.Visible = false; }
                    if (this.ctrlTorque != null) { this.ctrlTorque.Visible = false; }
                    if (this.ctrlMeasType != null) { this.ctrlMeasType.Visible = true; }
                    break;
                case SysAna.MeasType.None:
                default:
                    // Hides every child in the collection, not just the known fields. This covers
                    // None and any mode value not listed above.
                    foreach (Control item in this.Controls)
                    {
                        item.Visible = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// コントロールの値を更新する。
        /// </summary>
        /// <param name="mInfo">計測情報。</param>
        private void updateValue(MeasureInfo mInfo)
        {
            // A null info or an unlisted mode leaves the values unchanged. Only visibility changes
            // in that case.
            if (mInfo != null)
            {
                switch (mInfo.MeasType)
                {
                    case SysAna.MeasType.Normal:
                        this.updateValueNml(mInfo);
                        break;
                    case SysAna.MeasType.ExtOpen:
                    case SysAna.MeasType.ExtClose:
                    case SysAna.MeasType.CurrentLoop:
                        this.updateValueExt(mInfo);
                        break;
                    case SysAna.MeasType.None:
                        break;
                }
            }
        }

        /// <summary>
        /// 標準モードの値を更新する。
        /// </summary>
        /// <param name="mInfo">計測情報。</param>
        private void updateValueNml(MeasureInfo mInfo)
        {
            if (this.ctrlMeasType != null)
            {
                // The mode enum is turned into its numeric code, and that code is then turned into
                // display text using the type row.
                decimal? value = SysAna.ConvertMeasType(mInfo.MeasType);
                if (value.HasValue)
                {
                    this.ctrlMeasType.Value = SysAna.GetDispText(this.rowMeasType, value.Value);
                }
                else
                {
                    // A mode with no numeric code stops the update with an exception whose text is
                    // looked up by message key. SetViewInfo does not catch it, so it reaches the
                    // caller.
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                }
            }

            if (this.ctrlTorque != null)
            {
                this.ctrlTorque.Value = SysAna.GetDispText(this.rowTorque, mInfo.Torque);
            }

            if (this.ctrlFreqRange != null)
            {
                // Frequency is stored as a string, so it is converted to a number before display.
                // On the way back, readParameterNml converts the number into a string again.
                decimal convVal = ConvertUtil.ToNumber(mInfo.Frequency, 0, false);
                this.ctrlFreqRange.Value = SysAna.GetDispText(this.rowFreqRange, convVal);
            }
        }

        /// <summary>
        /// 拡張モードの値を更新する。
        /// </summary>
        /// <param name="mInfo">計測情報。</param>
        private void updateValueExt(MeasureInfo mInfo)
        {
            // Same mode-to-text conversion and error as in the Normal update.
            if (this.ctrlMeasType != null)
            {
                decimal? value = SysAna.ConvertMeasType(mInfo.MeasType);
                if (value.HasValue)
                {
                    this.ctrlMeasType.Value = SysAna.GetDispText(this.rowMeasType, value.Value);
                }
                else
                {
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                }
            }

            // Torque text is also written in ExtClose and CurrentLoop, even though the row is
            // hidden there.
            if (this.ctrlTorque != null)
            {
                this.ctrlTorque.Value = SysAna.GetDispText(this.rowTorque, mInfo.Torque);
            }


            if (this.ctrlFreqUpperLower != null)
            {
                // Each bound is formatted with its own row. For example, lower text "10" and upper
                // text "1000" give "10 - 1000", with the lower bound first.
                string upper = SysAna.GetDispText(this.rowFreqUpper, mInfo.LimitUpperFrequency);
                string lower = SysAna.GetDispText(this.rowFreqLower, mInfo.LimitLowerFrequency);
                this.ctrlFreqUpperLower.Value = string.Format("{0} - {1}", lower, upper);
            }

            if(this.ctrlFreqResolution != null)
            {
                this.ctrlFreqResolution.Value = SysAna.GetDispText(this.rowFreqResolution, mInfo.DeltaLogIndex);
            }

            if(this.ctrlMisalignmentPrevention != null)
            {
                // The flag is shown through its row as the number 1 for true and 0 for false.
                int val = (mInfo.PreventionMisalignment) ? 1: 0;
                this.ctrlMisalignmentPrevention.Value = SysAna.GetDispText(this.rowMisalignmentPrevention, val);
            }

            // initControl creates this control only when the row is non-null, so the row check
            // also guards the control after InitControls has run.
            if (this.rowDevCounterOverflow != null)
            {
                this.ctrlDevCounterOverflow.Value = SysAna.GetDispText(this.rowDevCounterOverflow, mInfo.DeviationCounterOverflow);
            }

            if (this.rowDevWarningLevel != null)
            {
                this.ctrlDevWarningLevel.Value = SysAna.GetDispText(this.rowDevWarningLevel, mInfo.DeviationWarningLevel);
            }

            if (this.rowVelCmdAmplitude != null)
            {
                this.ctrlVelCmdAmplitude.Value = SysAna.GetDispText(this.rowVelCmdAmplitude, mInfo.VelocityCommandAmplitude);
            }

            if (this.rowVelCmdOffset != null)
            {
                this.ctrlVelCmdOffset.Value = SysAna.GetDispText(this.rowVelCmdOffset, mInfo.VelocityCommandOffset);
            }

            if (this.rowCurrentCmd != null)
            {
                this.ctrlCurrentCmd.Value = SysAna.GetDispText(this.rowCurrentCmd, mInfo.CurrentCommandValue);
            }
        }

        /// <summary>
        /// 標準情報を読込む。
        /// </summary>
        /// <param name="mInfo">計測情報。</param>
        /// <returns>読込みに成功した場合は true、それ以外は false。</returns>
        private bool readParameterNml(MeasureInfo mInfo)
        {
            // Reads run in order and stop at the first failure, which returns false. Fields
            // assigned before the failing read keep their new values.
            if(this.rowMeasType != null)
            {
                decimal? retVal = this.readParameter(this.rowMeasType);
                if(retVal.HasValue)
                {
                    // Overwrites the mode in mInfo with the value read, so the mode after a
                    // successful read may differ from the one that chose this branch.
                    mInfo.MeasType = SysAna.ConvertMeasType(retVal.Value);
                }
                else
                {
                    return false;
                }
            }

            if(this.rowTorque != null)
            {
                decimal? retVal = this.readParameter(this.rowTorque);
                if(retVal.HasValue)
                {
                    // Torque is read only here. The extended reader never reads it back.
                    mInfo.Torque = retVal.Value;
                }
                else
                {
                    return false;
                }
            }

            if(this.rowFreqRange != null)
            {
                decimal? retVal = this.readParameter(this.rowFreqRange);
                if(retVal.HasValue)
                {
                    // The number is turned back into the string form that Frequency holds, with
                    // the row's DataLen as the length. For example, a DataLen of "4" passes 4. A
                    // DataLen that is not a number makes byte.Parse throw.
                    string revconv = ConvertUtil.ToHex(retVal.Value, byte.Parse(this.rowFreqRange.DataLen), false, 0);
                    mInfo.Frequency = revconv;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 拡張情報を読込む。
        /// </summary>
        /// <param name="mInfo">計測情報。</param>
        /// <returns>読込みに成功した場合は true、それ以外は false。</returns>
        private bool readParameterExt(MeasureInfo mInfo)
        {
            // Same fail-fast order as the Normal reader. Each row that exists is read, and the
            // first null read returns false.
            if (this.rowMeasType != null)
            {
                decimal? retVal = this.readParameter(this.rowMeasType);
                if (retVal.HasValue)
                {
                    mInfo.MeasType = SysAna.ConvertMeasType(retVal.Value);
                }
                else
                {
                    return false;
                }
            }

            if(this.rowFreqUpper != null)
            {
                decimal? retVal = this.readParameter(this.rowFreqUpper);
                if(retVal.HasValue)
                {
                    mInfo.LimitUpperFrequency = retVal.Value;
                }
                else
                {
                    return false;
                }
            }

            if (this.rowFreqLower != null)
            {
                decimal? retVal = this.readParameter(this.rowFreqLower);
                if(retVal.HasValue)
                {
                    mInfo.LimitLowerFrequency = retVal.Value;
                }
                else
                {
                    return false;
                }
            }

            if(this.rowFreqResolution != null)
            {
                decimal? retVal = this.readParameter(this.rowFreqResolution);
                if(retVal.HasValue)
                {
                    // Convert.ToByte rounds to the nearest whole number, with halves going to the
                    // even one. It throws OverflowException for values outside 0 to 255.
                    mInfo.DeltaLogIndex = Convert.ToByte(retVal.Value);
                }
                else
                {
                    return false;
                }
            }

            if(this.rowMisalignmentPrevention != null)
            {
                decimal? retVal = this.readParameter(this.rowMisalignmentPrevention);
                if(retVal.HasValue)
                {
                    // Any nonzero value counts as true. For example, a read of 2 gives true and a
                    // read of 0 gives false.
                    mInfo.PreventionMisalignment = retVal.Value != 0 ? true : false;
                }
                else
                {
                    return false;
                }
            }

            if(this.rowDevCounterOverflow != null)
            {
                decimal? retVal = this.readParameter(this.rowDevCounterOverflow);
                if(retVal.HasValue)
                {
                    mInfo.DeviationCounterOverflow = retVal.Value;
                }
                else
                {
                    return false;
                }
            }

            if(this.rowDevWarningLevel != null)
            {
                decimal? retVal = this.readParameter(this.rowDevWarningLevel);
                if(retVal.HasValue)
                {
                    mInfo.DeviationWarningLevel = retVal.Value;
                }
                else
                {
                    return false;
                }
            }

            if (this.rowVelCmdAmplitude != null)
            {
                decimal? retVal = this.readParameter(this.rowVelCmdAmplitude);
                if (retVal.HasValue)
                {
                    mInfo.VelocityCommandAmplitude = retVal.Value;
                }
                else
                {
                    return false;
                }
            }

            if (this.rowVelCmdOffset != null)
            {
                decimal? retVal = this.readParameter(this.rowVelCmdOffset);
                if (retVal.HasValue)
                {
                    mInfo.VelocityCommandOffset = retVal.Value;
                }
                else
                {
                    return false;
                }
            }

            // The current command is read in every extended mode, even ExtOpen, where its row is
            // hidden.
            if(this.rowCurrentCmd != null)
            {
                decimal? retVal = this.readParameter(this.rowCurrentCmd);
                if(retVal.HasValue)
                {
                    mInfo.CurrentCommandValue = retVal.Value;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// パラメータを読込む。
        /// </summary>
        /// <param name="row">アドレス情報。</param>
        /// <returns>読込みに失敗した場合は null、それ以外は値。</returns>
        private decimal? readParameter(DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            // The container returns the raw value as a hex string, or null when the read fails.
            // Null is passed on as a failed read.
            string hexParameter = this.container.ReadParameter(row);
            if (hexParameter != null)
            {
                // The hex text is parsed to a number using the row's definition.
                return AxisUtils.ParseParameterHexValue(hexParameter, row);
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region [Dispose]

        /// <summary>
        /// アプリケーションで使用しているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposal comes from Dispose() rather than from a
            // finalizer, and only if the designer container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class still runs its own cleanup in both cases.
            base.Dispose(disposing);
        }

        #endregion
        #region [InitializeComponent]

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSysAnaSettings));
            this.SuspendLayout();
            // 
            // CtrlSysAnaSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = null;
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(400, 100);
            this.Name = "CtrlSysAnaSettings";
            this.ResumeLayout(false);

        }

        #endregion


    }

}
