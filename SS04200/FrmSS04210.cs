using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS04200
{
    /// <summary>
    /// A test operation form for the auto tuning performance function.
    /// </summary>
    public partial class FrmSS04210 : FrmBaseSS04200
    {
        /// <summary>
        /// A test operation form for the auto tuning performance function.
        /// </summary>
        public FrmSS04210()
        {
            this.InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// Gets the window name in MDI child.
        /// </summary>
        protected override string WindowName
        {
            get
            {
                // The caption is looked up by module type, so the title does not depend on the
                // class or form name.
                return SS00000.SystemConstant.GetModuleName(
                    SS00000.SystemConstant.Module_Type.ANALOG_AUTO_OFFSET);
            }
        }

        /// <summary>
        /// Gets the tuning definition.
        /// </summary>
        protected override SS00051.Services.TestOperationTuningService.TestOperationTuningType TuningCode
        {
            get 
            {
                // Selects which tuning the base form runs. This is the only point where this form
                // differs from FrmSS04220.
                return SS00051.Services.TestOperationTuningService.TestOperationTuningType.AnalogAutoOffset; 
            }
        }

        #endregion
    }
}
