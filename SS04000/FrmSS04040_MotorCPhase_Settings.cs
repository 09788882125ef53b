/*
 * Supplies the values that the MessageBoxBaseSS04000 dialog reads from its overrides: a window
 * name from the module-name table, a confirmation message looked up by key, and a fixed
 * test-operation code.
 */
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using static CalvaVik.SetupSystem.SS00051.Services.TestOperationTuningService;

namespace CalvaVik.SetupSystem.SS04000
{
  /// <summary>
  /// 磁極相測定
  /// </summary>
    public partial class FrmSS04040 : MessageBoxBaseSS04000
    {
        #region 初期化

        public FrmSS04040()
        {
            InitializeComponent();
        }
        #endregion

        protected override string WindowName
        {
            get
            {
                // The name comes from the magnetic-pole-position module entry.
                return SystemConstant.GetModuleName(SystemConstant.Module_Type.MAGNETIC_POLE_POSITION_INFERENCE);
            }
        }

        protected override string AddConfirmMessage
        {
            get
            {
                return MessageManager.GetMessage("MSG_04000_S001");
            }
        }

        protected override TestOperationTuningType TestOperationCode
        {
            get { return TestOperationTuningType.MagneticPole; }
        }
    }
}
