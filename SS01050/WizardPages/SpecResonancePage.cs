/*
 * Edits the mechanical resonance filter settings on one tuning wizard page. OnPrepareLoad builds
 * one NumberParameterGroup for each filter/adjust parameter pair found in division 180, and
 * resoFilters keeps those groups in the same order as TuningInfo.SpecMechResonance. Entering the
 * page reads the device parameters into TuningInfo and then into the groups. Leaving with Next
 * copies the groups back into TuningInfo and writes the parameters. The measure button runs the
 * system analysis dialog and, if it succeeds, reloads the page in the same way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS01050.Data;
using CalvaVik.SetupSystem.SS01050.Properties;
using CalvaVik.SetupSystem.SS06300;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;
using AppAddrItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
    [ToolboxItem(false)]
    public partial class SpecResonancePage : PageBase
    {
        /// <summary>
        /// These are the division keys used in the AppAddrInfo lookups: the resonance pairs come
        /// from 180 and the analysis start value from 301.
        /// </summary>
        private const string DBSysAnaDivision = "180";
        private const string DBTuneCondDivision = "301";

        /// <summary>
        /// Keeps the designer caption as a format template, because dTopCaption.Text is overwritten
        /// with the formatted result and a second prepare would otherwise lose the placeholder.
        /// </summary>
        private string iniTopCaption;
        /// <summary>
        /// Holds one group per usable parameter pair in display order; entry i pairs with
        /// TuningInfo.SpecMechResonance[i] in the read, write, load and store methods.
        /// </summary>
        private List<NumberParameterGroup> resoFilters = new List<NumberParameterGroup>();
        /// <summary>
        /// Read once in OnPrepareLoad and passed to the analysis dialog as its initial analysis
        /// frequency.
        /// </summary>
        private byte? sysAnaFreq;

        public SpecResonancePage()
        {
            InitializeComponent();

            iniTopCaption = dTopCaption.Text;

            dMeasureResonance.Click +=
                new EventHandler(dMeasureResonance_Click);
        }

        protected override void OnPrepareLoad()
        {
            var resoParams = new[]
            {
                new { Filter = "080", Adjust = "100" },
                new { Filter = "081", Adjust = "101" },
                new { Filter = "082", Adjust = "102" },
                new { Filter = "083", Adjust = "103" },
                new { Filter = "084", Adjust = "104" },
                new { Filter = "085", Adjust = "105" },
                new { Filter = "086", Adjust = "106" },
                new { Filter = "087", Adjust = "107" },
                new { Filter = "088", Adjust = "108" },
                new { Filter = "089", Adjust = "109" },
            };

            // Drops any pair where either address lookup returns null, so there can be fewer than
            // ten groups; the query is deferred and only runs in the foreach below.
            var resoAddrInfos = (from resoParam in resoParams
                                 let filterInfo = AppAddrInfo.GetValue(new AppAddrItem(DBSysAnaDivision, resoParam.Filter)) //No.080
                                 let adjustInfo = AppAddrInfo.GetValue(new AppAddrItem(DBSysAnaDivision, resoParam.Adjust)) //No.100
                                 select (filterInfo == null || adjustInfo == null)
                                     ? null
                                     : new[] { filterInfo, adjustInfo })
                                .Where(addrInfos => addrInfos != null);
            using (var _ = new LayoutSuspender(dResonanceFreqPanel))
            {
                // Clears the panel and resoFilters together so they stay in step when the page is
                // prepared again.
                dResonanceFreqPanel.Controls.Clear();
                resoFilters.Clear();

                foreach (var addrInfos in resoAddrInfos)
                {
                    // addrInfos[0] is the filter parameter and addrInfos[1] is the adjust
                    // parameter; the group title comes from the filter parameter.
                    NumberParameterGroup numEditControl = new NumberParameterGroup()
                    {
                        GroupTitle = addrInfos[0].ParameterName,
                        ShowOperate = false,
                        LinkEnabled = true,
                    };
                    numEditControl.LinkClicked +=
                        (s, a) => { ShowParamHelp(a.AddresInfo); };
                    numEditControl.InfoClicked +=
                        (s, a) => { ShowParamHelp(a.AddresInfo); };
                    numEditControl.InitEditItem +=
                        (s, a) => { a.EditItem.RangeVisible = false; };

                    numEditControl.EditParams = addrInfos;
                    numEditControl.Dock = DockStyle.Top;
                    // TabIndex is the control count before adding, so the groups get tab order 0,
                    // 1, 2 and so on in creation order.
                    numEditControl.TabIndex = dResonanceFreqPanel.Controls.Count;
                    dResonanceFreqPanel.Controls.Add(numEditControl);
                    // Top-docked controls are laid out from the back of the z-order, so bringing
                    // each new group to the front places it below the earlier ones and keeps the
                    // list in order from top to bottom.
                    numEditControl.BringToFront();

                    resoFilters.Add(numEditControl);
                }
            }

            AppAddrInfo sysAnaFreqInfo = AppAddrInfo[DBTuneCondDivision, "025"];
            sysAnaFreq = (byte)ReadAppParameter(sysAnaFreqInfo); //No.025

            try
            {
                // If the caption resource does not fit this format, Format throws and the caption
                // keeps its previous text.
                dTopCaption.Text = string.Format(iniTopCaption, resoFilters.Count);
            }
            catch
            {
                /* do nothing */
            }
        }

        protected override bool OnPageEntering(PageBase prevPage, TuningWizard.Navigate reason)
        {
            // The read must come before the load, because it rebuilds the SpecMechResonance list
            // that the load indexes by position.
            readTuningParameter();
            loadTuningSetting();

            return true;
        }

        protected override bool OnPageLeaving(PageBase nextPage, TuningWizard.Navigate reason)
        {
            // Any other navigation leaves without storing, so edits in the groups reach neither
            // TuningInfo nor the device.
            if (reason != TuningWizard.Navigate.Next)
            {
                return true;
            }

            // Stores first so that the write sends the values just edited on the page.
            storeTuningSetting();
            writeTuningParameter();
            return true;
        }

        private void readTuningParameter()
        {
            // Rebuilds the list with one entry per group in resoFilters order; the other three
            // methods depend on this length and order.
            TuningInfo.SpecMechResonance.Clear();

            foreach (var numEdit in resoFilters)
            {
                AppAddrInfo[] resoParams = numEdit.EditParams;
                var resoPara = new TuningCommonInfo.ResonanceParam();
                resoPara.FilterValue = ReadAppParameter(resoParams[0]); //No.080
                resoPara.AdjustValue = ReadAppParameter(resoParams[1]); //No.100
                TuningInfo.SpecMechResonance.Add(resoPara);
            }
        }

        private void writeTuningParameter()
        {
            for (int i = 0; i < resoFilters.Count; i++)
            {
                var resoFilter = resoFilters[i];
                var resoPara = TuningInfo.SpecMechResonance[i];

                AppAddrInfo[] resoParams = resoFilter.EditParams;

                WriteAppParameter(resoParams[0], resoPara.FilterValue); //No.080
                WriteAppParameter(resoParams[1], resoPara.AdjustValue); //No.100
            }
        }

        private void loadTuningSetting()
        {
            for (int i = 0; i < resoFilters.Count; i++)
            {
                var resoFilter = resoFilters[i];
                var resoPara = TuningInfo.SpecMechResonance[i];

                // Edit item 0 of the group holds the filter value and item 1 the adjust value, the
                // same order as in EditParams.
                resoFilter[0].Value = resoPara.FilterValue;
                resoFilter[1].Value = resoPara.AdjustValue;
            }
        }

        private void storeTuningSetting()
        {
            for (int i = 0; i < resoFilters.Count; i++)
            {
                var resoFilter = resoFilters[i];
                var resoPara = TuningInfo.SpecMechResonance[i];

                resoPara.FilterValue = resoFilter[0].Value;
                resoPara.AdjustValue = resoFilter[1].Value;
            }
        }

        private void dMeasureResonance_Click(object sender, EventArgs e)
        {
            using (var dlg = new FrmSystemAnalysis())
            {
                dlg.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                dlg.Axis = Axis;
                dlg.Startup = FrmSystemAnalysis.OpenMode.MeasureMechResonance;
                dlg.InitialAnalyzeFreq = sysAnaFreq;

                // After a successful measurement, re-reads the device values, which replaces any
                // unsaved edits on the page.
                bool result = WizardHost.LaunchModalFunction(dlg);
                if (result)
                {
                    readTuningParameter();
                    loadTuningSetting();
                }
            }
        }
    }
}
