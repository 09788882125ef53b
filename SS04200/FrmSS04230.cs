using System;

namespace CalvaVik.SetupSystem.SS04200
{
    /// <summary>
    /// A test operation form for the manual speed zero point adjustment (instantaneous stop enabled) function.
    /// </summary>
    public partial class FrmSS04230 : FrmBaseSS04201Manual
    {
        /// <summary>
        /// A test operation form for the manual speed zero point adjustment (instantaneous stop enabled) function.
        /// </summary>
        public FrmSS04230()
        {
            // Only the designer setup runs here; the help menu is added on top of the base form's
            // controls.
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
                return CalvaVik.SetupSystem.SS00000.SystemConstant.GetModuleName(
                    CalvaVik.SetupSystem.SS00000.SystemConstant.Module_Type.ANALOG_MANUAL_OFFSET);
            }
        }

        /// <summary>
        /// Gets the tuning definition.
        /// </summary>
        protected override SS00051.Services.TestOperationTuningService.TestOperationTuningType TuningCode
        {
            get 
            { 
                // Selects which tuning the base form runs for the speed zero-point adjustment.
                return SS00051.Services.TestOperationTuningService.TestOperationTuningType.AnalogManualOffset;
            }
        }

        /// <summary>
        /// Gets the app code.
        /// </summary>
        protected override string APP_CODE
        {
            get
            {
                // Combined with APP_DIVISION "153" to choose which offset parameter row the base
                // form reads and writes.
                return "100";
            }
        }

        #endregion

        #region 操作系

        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening the help page can throw. The error is logged and reported as MSG_E000
                // instead of escaping the click handler.
                SS00510.WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_AdjustManualVref);
            }
            catch (Exception ex)
            {
                SS00001.LogManager.WriteErrorLog(ex);
                SS00002.MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        #endregion
    }
}
