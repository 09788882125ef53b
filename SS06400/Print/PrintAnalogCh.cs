/*
 * User control whose public fields show a channel's visibility, color, parameter name and unit,
 * range and offset for printing.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06400.Print
{
  public partial class PrintAnalogCh : UserControl
  {
    public PrintAnalogCh()
    {
      InitializeComponent();
    }
  }
}
