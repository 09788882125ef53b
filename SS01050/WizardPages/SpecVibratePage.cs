/*
 * Edits the model antiresonance value (parameter 070) and resonance value (071), both in division
 * 180. The declared lower and upper limits of each parameter are used for validation, and the
 * upper limits also serve as the default pair. A checkbox chooses between custom values from the
 * two edit controls and those defaults. Entering the page reads the device parameters into
 * TuningInfo and then into the controls; leaving with Next validates, stores into TuningInfo and
 * writes to the device. The measure button reloads after a successful analysis, and the info
 * button opens a help page.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS01050.Data;
using CalvaVik.SetupSystem.SS01050.Properties;
using CalvaVik.SetupSystem.SS06300;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
    [ToolboxItem(false)]
    public partial class SpecVibratePage : PageBase
    {
        private const string DBSysAnaDivision = "180";
        private const string DBTuneCondDivision = "301";

        /// <summary>
        /// Read from division 301 in OnPrepareLoad and passed to the analysis dialog as its initial
        /// analysis frequency.
        /// </summary>
        private byte? sysAnaFreq;

        /// <summary>
        /// Keeps the designer text as a format template, because dBaseVibrateExplain.Text is
        /// overwritten with the formatted result.
        /// </summary>
        private string iniExplain;

        /// <summary>
        /// The reso1 bounds belong to 070 (the antiresonance control) and the reso2 bounds to 071
        /// (the resonance control); the Max values are also what storeTuningSetting saves when the
        /// checkbox is cleared.
        /// </summary>
        private decimal reso1Min;
        private decimal reso1Max;
        private decimal reso2Min;
        private decimal reso2Max;

        public SpecVibratePage()
        {
            InitializeComponent();

            iniExplain = dBaseVibrateExplain.Text;

            dMeasureVibrate.Click +=
                new EventHandler(dMeasureVibrate_Click);
            dUseSetting.CheckedChanged +=
                new EventHandler(dUseSetting_CheckedChanged);
            dMeasureVibrateInfo.Click +=
                new EventHandler(dMeasureVibrateInfo_Click);
        }

        protected override void OnPrepareLoad()
        {
            AppAddrInfo reso1Info = AppAddrInfo[DBSysAnaDivision, "070"];
            AppAddrInfo reso2Info = AppAddrInfo[DBSysAnaDivision, "071"];
            // The mapping crosses the field names: 070 goes to the antiresonance control and 071
            // to the resonance control.
            InitNumberEditControl(reso1Info, dBaseVibrateAntiresonance, true);
            InitNumberEditControl(reso2Info, dBaseVibrateResonance, true);

            // Parses the limits through each parameter's own data type so they compare directly
            // with the decimal Values of the controls.
            reso1Min = AxisUtils.ParseNumericDataTypeValue(reso1Info.Row.LimitLower, reso1Info); //No.070
            reso1Max = AxisUtils.ParseNumericDataTypeValue(reso1Info.Row.LimitUpper, reso1Info); //No.070
            reso2Min = AxisUtils.ParseNumericDataTypeValue(reso2Info.Row.LimitLower, reso2Info); //No.071
            reso2Max = AxisUtils.ParseNumericDataTypeValue(reso2Info.Row.LimitUpper, reso2Info); //No.071

            try
            {
                // Fills the placeholders with both parameter names and the raw upper-limit text of
                // 070; if the format does not match, it throws and the text is left unchanged.
                dBaseVibrateExplain.Text =
                    string.Format(iniExplain, reso1Info.ParameterName, reso2Info.ParameterName, reso1Info.Row.LimitUpper);
            }
            catch
            {
                /* do nothing */
            }

            AppAddrInfo sysAnaFreqInfo = AppAddrInfo[DBTuneCondDivision, "026"];
            sysAnaFreq = (byte)ReadAppParameter(sysAnaFreqInfo); //No.026
        }

        protected override bool OnPageEntering(PageBase prevPage, TuningWizard.Navigate reason)
        {
            readTuningParameter();
            loadTuningSetting();

            return true;
        }

        protected override bool OnPageLeaving(PageBase nextPage, TuningWizard.Navigate reason)
        {
            if (reason != TuningWizard.Navigate.Next)
            {
                return true;
            }

            // Returning false after the warning keeps the wizard on this page.
            bool valid = validateSetting();
            if (!valid)
            {
                string msg = Properties.Resources.Msg_WrnInvalidModelResoFreq;
                MessageBox.Show(this, msg, ParentForm.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            // Stores first so that the write sends the values chosen on the page.
            storeTuningSetting();
            writeTuningParameter();
            return true;
        }

        private void readTuningParameter()
        {
            //No.070 - Antiresonance
            AppAddrInfo reso1Info = AppAddrInfo[DBSysAnaDivision, "070"];
            TuningInfo.SpecModelAntiresonance = ReadAppParameter(reso1Info);

            //No.071 - Resonance
            AppAddrInfo reso2Info = AppAddrInfo[DBSysAnaDivision, "071"];
            TuningInfo.SpecModelResonance = ReadAppParameter(reso2Info);
        }

        private void writeTuningParameter()
        {
            //No.070 - Antiresonance
            AppAddrInfo reso1Info = AppAddrInfo[DBSysAnaDivision, "070"];
            WriteAppParameter(reso1Info, TuningInfo.SpecModelAntiresonance);

            //No.071 - Resonance
            AppAddrInfo reso2Info = AppAddrInfo[DBSysAnaDivision, "071"];
            WriteAppParameter(reso2Info, TuningInfo.SpecModelResonance);
        }

        private bool validateSetting()
        {
            if (dBaseVibrateAntiresonance.ValueError ||
                dBaseVibrateResonance.ValueError)
            {
                return false;
            }

            // Example: antiresonance 300 and resonance 250 both pass the range check but fail the
            // order check below; equal values pass.
            decimal reso1 = dBaseVibrateAntiresonance.Value;
            decimal reso2 = dBaseVibrateResonance.Value;
            if (reso1 < reso1Min || reso1Max < reso1 ||
                reso2 < reso2Min || reso2Max < reso2)
            {
                return false;
            }

            // The resonance value must not be below the antiresonance value.
            if (reso2 < reso1)
            {
                return false;
            }

            return true;
        }

        private void loadTuningSetting()
        {
            dBaseVibrateAntiresonance.Value = TuningInfo.SpecModelAntiresonance;
            dBaseVibrateResonance.Value = TuningInfo.SpecModelResonance;

            //推奨値でない場合は、チェックボックスにチェックを入れる
            bool autoSettings = (TuningInfo.SpecModelAntiresonance != reso1Max) ||
                                (TuningInfo.SpecModelResonance != reso2Max);

            // The box is checked when either value differs from its upper limit; if both equal
            // their limits, it is cleared and the panel is disabled.
            dUseSetting.Checked = autoSettings;
            // Also set directly, because CheckedChanged does not fire when Checked keeps its
            // value, and the panel must still match the box.
            dSettingsPanel.Enabled = autoSettings;
        }

        private void storeTuningSetting()
        {
            bool autoSettings = dUseSetting.Checked;

            //チェックが入っている場合は、設定値を保存
            if (autoSettings)
            {
                TuningInfo.SpecModelAntiresonance = dBaseVibrateAntiresonance.Value;
                TuningInfo.SpecModelResonance = dBaseVibrateResonance.Value;
            }
            //チェックが入っていない場合は、推奨値を保存
            else
            {
                // Saving the upper limits means the next load finds both values at their limits
                // and leaves the box cleared again.
                TuningInfo.SpecModelAntiresonance = reso1Max;
                TuningInfo.SpecModelResonance = reso2Max;
            }
        }

        private void dMeasureVibrate_Click(object sender, EventArgs e)
        {
            using (var dlg = new FrmSystemAnalysis())
            {
                dlg.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                dlg.Axis = Axis;
                dlg.Startup = FrmSystemAnalysis.OpenMode.MeasureModelResonance;
                dlg.InitialAnalyzeFreq = sysAnaFreq;

                // After a successful measurement, re-reads the device values, which replaces any
                // unsaved edits and re-derives the checkbox state.
                bool result = WizardHost.LaunchModalFunction(dlg);
                if (result)
                {
                    readTuningParameter();
                    loadTuningSetting();
                }
            }
        }

        private void dUseSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel greys out both edit controls and the measure button while the
            // default values are in use.
            dSettingsPanel.Enabled = dUseSetting.Checked;
        }

        private void dMeasureVibrateInfo_Click(object sender, EventArgs e)
        {
            var webManager = WebManager.Instance;
            // Opens the help page for this wizard page through the shared WebManager instance,
            // with this page passed as the owner.
            webManager.Exce_WebPage(this, Resources_HtmlFilePath.HelpPage_SpecVibratePage);
        }
    }
}
