/*
 * User control whose public fields show a channel's visibility, color and parameter name for
 * printing.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06400.Print
{
  public partial class PrintDigitalCh : UserControl
  {
    public PrintDigitalCh()
    {
      InitializeComponent();
    }
  }
}
