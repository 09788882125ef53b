/*
 * Contract for a reboot step: set Axis, host Control, call BeginReboot or AbortReboot, then await
 * RebootCompleted.
 */
using CalvaVik.SetupSystem.SS00090;
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01061.WizardPages.Reboot
{
    public interface RebootInterface
    {
        event EventHandler RebootCompleted;

        AxisManager Axis { get; set; }

        Control Control { get; }

        void BeginReboot();

        void AbortReboot();
    }
}
