/*
 * Wizard page that shows a WaitRebootPanel while the amplifier restarts, and acts on the outcome.
 * The panel is created fresh on every entry and started once the page is shown. Success moves the
 * wizard to the next page on its own; timeout or failure enables End, while top menu, Back and
 * Next stay disabled throughout.
 */
using System.Linq;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS07000.WizardPages.Reboot;

namespace CalvaVik.SetupSystem.SS07000.WizardPages
{
    public partial class PageWaitReboot : PageBase
    {
        private WaitRebootPanel waitingPanel;
        private bool needExit;

        public PageWaitReboot()
        {
            InitializeComponent();
        }

        public override bool AllowTopMenu { get { return false; } }
        public override bool AllowNavigateBack { get { return false; } }
        public override bool AllowNavigateNext { get { return false; } }
        /// <summary>
        /// needExit stays false until RebootTimeout fires, so End is unavailable while waiting.
        /// </summary>
        public override bool AllowNavigateEnd { get { return needExit; } }

        protected override bool OnPageEntering(PageBase prevPage, FrmUploadWizard.Navigate reason)
        {
            // The children are copied to an array before Clear, then disposed, so each entry
            // starts from an empty page with one new panel.
            var oldCtrls = Controls.OfType<System.Windows.Forms.Control>().ToArray();
            Controls.Clear();
            foreach (var oldCtrl in oldCtrls)
            {
                oldCtrl.Dispose();
            }
            waitingPanel = new WaitRebootPanel();
            waitingPanel.Control.Dock = System.Windows.Forms.DockStyle.Fill;
            waitingPanel.Control.ResetFontFamilyKnowns();
            Controls.Add(waitingPanel.Control);
            return true;
        }

        protected override void OnPageEntered(PageBase prevPage, FrmUploadWizard.Navigate reason)
        {
            // Axis must be set before WaitReboot, because its worker calls Axis.Connect.
            waitingPanel.Axis = Axis;
            waitingPanel.RebootCompleted += (s, a) => { WizardHost.NavigateNext(); };
            // Timeout and every other failure arrive here; the flag enables End, and the refresh
            // makes the host read it again.
            waitingPanel.RebootTimeout += (s, a) => { needExit = true; WizardHost.RefreshNavigateControls(); };
            waitingPanel.WaitReboot();
        }

        protected override bool OnPageLeaving(PageBase prevPage, FrmUploadWizard.Navigate reason)
        {
            return base.OnPageLeaving(prevPage, reason);
        }

        protected override void OnPageLeaved(PageBase prevPage, FrmUploadWizard.Navigate reason)
        {
            base.OnPageLeaved(prevPage, reason);
        }

    }
}
