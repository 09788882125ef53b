/*
 * Calls the SetRedraw extension with false at construction and with true on Dispose, so a
 * control's redrawing is switched off for the using block.
 */
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00001.WinForms
{
    public class RedrawSuppressor : DisposeProcessor
    {
        public RedrawSuppressor(Control ctrl)
            : base(() =>
                {
                    ctrl.SetRedraw(false);
                },
                () =>
                {
                    ctrl.SetRedraw(true);
                })
        {
        }
    }
}
