/*
 * Page that edits the tuning value stored in TuningInfo.SpecLoadInatia, which is backed by
 * amplifier parameter "021" of division "301". When the page is entered, the value is read from
 * the amplifier into TuningInfo and shown in the editor. Only when the page is left with Next is
 * the edited value copied back to TuningInfo and written to the amplifier. The measure button can
 * replace the value with a measured candidate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS01050.Data;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
  /// <summary>
  ///   負荷イナーシャ設定ページ
  /// </summary>
  [ToolboxItem(false)]
  public partial class SpecInatiaPage : PageBase
  {
    #region Constants (Private)

    /// <summary>
    /// Division key used with AppAddrInfo to look up parameter "021".
    /// </summary>
    private const string DBTuneCondDivision = "301";

    #endregion

    #region Constructors

    public SpecInatiaPage()
    {
      InitializeComponent();
      dMeasureInatia.Click += dMeasureInatia_Click;
    }

    #endregion

    #region Events

    protected override void OnLoad( EventArgs e )
    {
      base.OnLoad( e );

      // The info button is hidden and disabled, so help for this parameter opens only through the
      // editor's link.
      dLoadInatiaEdit.InfoVisible = false;
      dLoadInatiaEdit.InfoEnabled = false;
    }

    protected override void OnPrepareLoad()
    {
      var pmInfo21 = AppAddrInfo[DBTuneCondDivision, "021"];
      InitNumberEditControl( pmInfo21, dLoadInatiaEdit );
    }

    /// <summary>
    /// Read errors throw SetupApplicationException out of this hook and do not return false.
    /// </summary>
    protected override bool OnPageEntering( PageBase prevPage, TuningWizard.Navigate reason )
    {
      readTuningParameter();
      loadTuningSetting();

      return true;
    }

    protected override bool OnPageLeaving( PageBase nextPage, TuningWizard.Navigate reason )
    {
      // When leaving by any reason other than Next, edits are dropped and nothing is written.
      if( reason != TuningWizard.Navigate.Next ) {
        return true;
      }

      // The editor value must reach TuningInfo before the write, because writeTuningParameter
      // sends TuningInfo.SpecLoadInatia.
      storeTuningSetting();
      writeTuningParameter();

      return true;
    }

    #endregion

    #region Methods (Private / Instance)

    private void readTuningParameter()
    {
      var pmInfo21 = AppAddrInfo[DBTuneCondDivision, "021"];

      // 負荷イナーシャ
      var inatia = ReadAppParameter( pmInfo21 );
      TuningInfo.SpecLoadInatia = inatia;
    }
    private void writeTuningParameter()
    {
      var pmInfo21 = AppAddrInfo[DBTuneCondDivision, "021"];
      // 負荷イナーシャ
      WriteAppParameter( pmInfo21, TuningInfo.SpecLoadInatia );
    }

    private void loadTuningSetting()
    {
      // 負荷イナーシャ
      dLoadInatiaEdit.Value = TuningInfo.SpecLoadInatia;
    }
    private void storeTuningSetting()
    {
      // 負荷イナーシャ
      TuningInfo.SpecLoadInatia = dLoadInatiaEdit.Value;
    }

    #endregion

    private void dMeasureInatia_Click( object sender, EventArgs e )
    {
      using( var frm = new MeasureInatia() ) {
        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
        frm.Axis = Axis;
        var ret = WizardHost.LaunchModalFunction( frm );
        // The candidate is used only if the host reports success and the dialog accepted it. It is
        // stored in TuningInfo and shown, but it reaches the amplifier only on Next.
        if( ret && frm.AcceptInatia ) {
          TuningInfo.SpecLoadInatia = frm.CandidateInatia;
          loadTuningSetting();
        }
      }
    }
  }
}
