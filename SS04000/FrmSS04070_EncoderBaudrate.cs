/*
 * Runs the encoder baud-rate switch as a test-operation tuning step through MessageBoxBaseSS04000.
 * The overrides below supply the window name, the operation code and the EndReqBeforeReady flag to
 * that base class.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00051.Services;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
    /// 全閉エンコーダのボーレート切替[テストオペレーションのチューニング機能]画面クラスです。
    /// </summary>
    public partial class FrmSS04070_EncoderBaudrate : MessageBoxBaseSS04000
    {
        protected override string WindowName { get { return SystemConstant.GetModuleName(SystemConstant.Module_Type.ENCODER_BAUDRATE_SETTING); } }
        protected override TestOperationTuningService.TestOperationTuningType TestOperationCode { get { return TestOperationTuningService.TestOperationTuningType.EncoderBaudrateSetting; } }
        protected override bool EndReqBeforeReady { get { return true; } }

        public FrmSS04070_EncoderBaudrate()
        {
            InitializeComponent();
        }

        protected override bool ShowMsgExecConfirm()
        {
            // Execution goes on only when the settings dialog, opened for the same Axis, closes
            // with OK; any other result, such as Cancel, returns false.
            if (new FrmSS04070_EncoderBaudrateSetting() { Axis = this.Axis }.ShowDialog() != DialogResult.OK) return false;
            else return true;
        }
    }
}
