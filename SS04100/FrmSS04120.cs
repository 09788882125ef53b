/*
 * Sets up the shared test-operation base form for automatic frequency characteristics. It gives
 * the title, the tuning type and the result row "151"/"220". It also registers one parameter
 * control bound to row "151"/"120", so this form offers a settable parameter alongside the tuning
 * run.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS04100
{
    /// <summary>
    /// 自動周波数特性（オートチューニング区分 "151"）
    /// </summary>
    public class FrmSS04120 : FrmBaseSS04100
    {
        protected override string WindowName
        {
            get { return SystemConstant.GetModuleName(SystemConstant.Module_Type.AUTO_FREQUENCY); }
        }

        protected override TestOperationTuningService.TestOperationTuningType AutoTuningCode
        {
            get { return TestOperationTuningService.TestOperationTuningType.AutoFrequency; }
        }

        /// <summary>結果（"151"/"220"）</summary>
        protected override DSAmpInfo.TBL_500_SetupApplicationAddressRow TuningResultInfo
        {
            get { return Axis.TBL500SetupApplicationAddress.SelectRow("151", "220"); }
        }

        /// <summary>
        /// チューニングパラメータ２（"151"/"120"）を設定対象にする
        /// </summary>
        protected override void SetParameterSettingControlInfo()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow addRow = Axis.TBL500SetupApplicationAddress.SelectRow("151", "120");
            // When the address table has no "151"/"120" row, paramset1 is neither bound nor added
            // to listMoveControl, and the form then has no settable parameter.
            if (addRow != null)
            {
                // The control is bound to the first amplifier row before the address row, and only
                // then is it added to the list.
                paramset1.RowAmp = Axis.TBL010Amp[0];
                paramset1.DataRow = addRow;
                this.listMoveControl.Add(paramset1);
            }
        }
    }
}
