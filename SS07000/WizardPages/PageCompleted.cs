/*
 * Final wizard page that only turns off Next. Its entering and leaving hooks call the base
 * versions, so every move in or out is allowed. Back, End and the top menu stay enabled through
 * the inherited defaults.
 */
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS07000.WizardPages {
    public partial class PageCompleted : PageBase {
        public PageCompleted() {
            InitializeComponent();
        }

        /// <summary>次へボタン有効無効</summary>
        public override bool AllowNavigateNext {
            // Returning false here keeps the Next button disabled on this page.
            get { return false; }
        }

        protected override bool OnPageEntering(PageBase prevPage, FrmUploadWizard.Navigate reason) {
            return base.OnPageEntering(prevPage, reason);
        }

        protected override void OnPageEntered(PageBase prevPage, FrmUploadWizard.Navigate reason) {
            base.OnPageEntered(prevPage, reason);
        }

        protected override bool OnPageLeaving(PageBase prevPage, FrmUploadWizard.Navigate reason) {
            return base.OnPageLeaving(prevPage, reason);
        }

        protected override void OnPageLeaved(PageBase prevPage, FrmUploadWizard.Navigate reason) {
            base.OnPageLeaved(prevPage, reason);
        }
    }
}
