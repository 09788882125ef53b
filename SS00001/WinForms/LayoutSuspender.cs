/*
 * Suspends a control's layout at construction and resumes it on Dispose; the second constructor
 * passes perform to ResumeLayout(bool) to choose whether pending layout runs at once.
 */
namespace CalvaVik.SetupSystem.SS00001.WinForms
{
    public class LayoutSuspender : DisposeProcessor
    {
        public LayoutSuspender(System.Windows.Forms.Control ctrl)
            : base(() =>
            {
                ctrl.SuspendLayout();
            },
            () =>
            {
                ctrl.ResumeLayout();
            })
        {
        }

        public LayoutSuspender(System.Windows.Forms.Control ctrl, bool perform)
            : base(() =>
            {
                ctrl.SuspendLayout();
            },
            () =>
            {
                ctrl.ResumeLayout(perform);
            })
        {
        }
    }
}
