/*
 * Shared contract for reboot panels: the caller sets Axis, shows Control, calls BeginReboot,
 * listens for RebootCompleted and may call AbortReboot.
 */
#region Using

using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;
using System;

#endregion
namespace CalvaVik.SetupSystem.SS01060.Reboot
{
    /// <summary>
    /// リブートパネル
    /// </summary>
    public interface RebootInterface
    {
        #region Interface

        event EventHandler RebootCompleted;
        AxisManager Axis { get; set; }
        Control Control { get; }

        void BeginReboot();

        void AbortReboot();

        #endregion
    }
}
