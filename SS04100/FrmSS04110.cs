/*
 * Sets up the shared test-operation base form for the automatic notch filter. It supplies the
 * window title from the module name, the tuning type passed to the tuning service, and the address
 * row "151"/"210" that holds the tuning result.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS04100
{
    /// <summary>
    /// 自動ノッチフィルタ（オートチューニング区分 "151"）
    /// </summary>
    public class FrmSS04110 : FrmBaseSS04100
    {
        protected override string WindowName
        {
            get { return SystemConstant.GetModuleName(SystemConstant.Module_Type.AUTO_NOTCH_FILTER); }
        }

        protected override TestOperationTuningService.TestOperationTuningType AutoTuningCode
        {
            get { return TestOperationTuningService.TestOperationTuningType.AutoNotchFilter; }
        }

        /// <summary>結果（"151"/"210"）</summary>
        protected override DSAmpInfo.TBL_500_SetupApplicationAddressRow TuningResultInfo
        {
            // The row is looked up again on every access rather than cached.
            get { return Axis.TBL500SetupApplicationAddress.SelectRow("151", "210"); }
        }
    }
}
