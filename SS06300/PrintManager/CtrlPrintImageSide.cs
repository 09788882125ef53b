/*
 * Wraps one CtrlPrintLoopParam, docked to fill this control, and passes print information on to
 * it. SetDisplayData always calls the child's ClearControl before SetInfoCtrlLoopParams.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    /// <summary>
    /// 印刷イメージ横の制御ループパラメータ一覧
    /// </summary>
    public class CtrlPrintImageSide : UserControl
    {
        private readonly CtrlPrintLoopParam ctrlLoopParam = new CtrlPrintLoopParam();

        public CtrlPrintImageSide()
        {
            ctrlLoopParam.Dock = DockStyle.Fill;
            Controls.Add(ctrlLoopParam);
        }

        /// <param name="pinfo">印刷情報</param>
        public void SetDisplayData(SS06300ClsPrintInfo pinfo)
        {
            // The reset runs before every refill, in this order.
            ctrlLoopParam.ClearControl();
            ctrlLoopParam.SetInfoCtrlLoopParams(pinfo);
        }

        /// <summary>表示更新</summary>
        public void UpdateDisplay()
        {
            Refresh();
        }
    }
}
