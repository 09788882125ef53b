/*
 * Fixed-width print control with no logic beyond InitializeComponent: one panel holds a single
 * close-margin unit, another holds three open-margin units.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    /// <summary>
    /// CtrlPrintGainFreqMargin
    /// </summary>
    public partial class CtrlPrintGainFreqMargin : UserControl
    {
        /// <summary>
        /// ctrlPrintGainFreqMargin
        /// </summary>
        public CtrlPrintGainFreqMargin()
        {
            InitializeComponent();
        }
    }
}
