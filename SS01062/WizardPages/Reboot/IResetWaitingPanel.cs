using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Reboot
{
    /// <summary>
    /// Provides the reboot mechanism.
    /// </summary>
    public interface IResetWaitingPanel
    {
        /// <summary>
        /// Raised when the reboot begun by BeginReboot finishes; AbortReboot cancels an operation
        /// still in progress.
        /// </summary>
        event EventHandler RebootCompleted;

        /// <summary>
        /// AxisManager instance.
        /// </summary>
        AxisManager Axis { get; set; }

        /// <summary>
        /// Provides Control instance to show in dialog.
        /// </summary>
        Control Control { get; }

        /// <summary>
        /// Begins the reboot operation.
        /// </summary>
        void BeginReboot();

        /// <summary>
        /// Cancels the reboot operation in progress.
        /// </summary>
        void AbortReboot();
    }
}
