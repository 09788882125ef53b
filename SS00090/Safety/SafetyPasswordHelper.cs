/*
 * Shows the safety password dialogs for an axis and connects them to a SafetyEditProtectAdapter.
 * ShowVerify checks each entered password through adapter.Verify, and ShowSetting applies a new
 * one through adapter.SetPassword. Both return true only when the dialog ends with OK. While
 * either dialog is open, a disconnect of the adapter's axis closes it, and the handler is removed
 * in finally so it doesn't outlive the dialog.
 */
using System;
using System.Windows.Forms;


namespace CalvaVik.SetupSystem.SS00090.Safety
{
    public static class SafetyPasswordHelper
    {
        public static bool ShowVerify(IWin32Window parent, SafetyEditProtectAdapter adapter)
        {
            using (var inputForm = new SafetyPasswordInputForm())
            {
                EventHandler disableAction = (s, a) =>
                    {
                        if (!adapter.Axis.IsConnected)
                        {
                            // Closing is posted with BeginInvoke so it runs on the form's UI
                            // thread.
                            inputForm.BeginInvoke(new Action(() => { inputForm.Close(); }));
                        }
                    };

                try
                {
                    adapter.Axis.ConnectStateChanged += disableAction;
                    // The adapter's answer for the typed password is written into the event
                    // argument; a failed request also comes back as false.
                    inputForm.TryVerify += (s, a) => { a.Result = adapter.Verify(a.InputPassword); };
                    inputForm.StartPosition = FormStartPosition.CenterParent;
                    // Passing parent makes it the dialog's owner, which CenterParent uses for
                    // positioning.
                    var result = inputForm.ShowDialog(parent);
                    return (result == DialogResult.OK);
                }
                finally
                {
                    adapter.Axis.ConnectStateChanged -= disableAction;
                }
            }
        }

        public static bool ShowSetting(IWin32Window parent, SafetyEditProtectAdapter adapter)
        {
            using (var settingForm = new SafetyPasswordSettingForm())
            {
                EventHandler disableAction = (s, a) =>
                    {
                        if (!adapter.Axis.IsConnected)
                        {
                            settingForm.BeginInvoke(new Action(() => { settingForm.Close(); }));
                        }
                    };

                try
                {
                    adapter.Axis.ConnectStateChanged += disableAction;
                    // SetPassword reports true as soon as the axis replies, whatever the reply
                    // says.
                    settingForm.ApplyPassword += (s, a) => { a.Result = adapter.SetPassword(a.Password); };
                    settingForm.StartPosition = FormStartPosition.CenterParent;
                    var result = settingForm.ShowDialog(parent);
                    return (result == DialogResult.OK);
                }
                finally
                {
                    adapter.Axis.ConnectStateChanged -= disableAction;
                }
            }
        }
    }
}
