/*
 * Follows the same override pattern as FrmSS04040, but with the EncoderClear module name, message
 * key and test-operation code, and it adds a PrepareLoad override.
 */
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using static CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService;

namespace CalvaVik.SetupSystem.SS04000
{
  /// <summary>
  /// モータ相数設定
  /// </summary>
    public partial class FrmSS04050 : MessageBoxBaseSS04000
    {
        #region 初期化

        public FrmSS04050()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Discards any base result and returns the outcome of Axis.PasswordCheck for this form, so
        /// a false check is passed straight back to the caller of PrepareLoad.
        /// </summary>
        public override bool PrepareLoad()
        {
            return Axis.PasswordCheck(this);
        }
        #endregion

        protected override string WindowName
        {
            get
            {
                return SystemConstant.GetModuleName(SystemConstant.Module_Type.ENCODER_CLEAR);
            }
        }

        protected override string AddConfirmMessage
        {
            get
            {
                return MessageManager.GetMessage("MSG_04000_S002");
            }
        }

        protected override TestOperationTuningType TestOperationCode
        {
            get { return TestOperationTuningType.EncoderClear; }
        }
    }
}
