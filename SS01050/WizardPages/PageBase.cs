/*
 * Provides the common base for tuning wizard pages that a TuningWizard host drives. The host first
 * calls PrepareLoad, which stores the host and clears the cached axis number. It then calls
 * PageEntering, PageEntered, PageLeaving and PageLeaved around each page change, and
 * NotifyAxisStateChanged when the axis state changes; each of these forwards to an overridable
 * hook. The Axis, AxisNo, TuningInfo and AppAddrInfo accessors all read through WizardHost, so
 * they work only after PrepareLoad. Helpers read and write amplifier parameters, set up number
 * editors and help links, and turn exceptions into message boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;

using CalvaVik.SetupSystem.SS01050.Data;
using CalvaVik.SetupSystem.SS00100.Utils;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
  /// <summary>
  ///   ウィザードページ基底クラス
  /// </summary>
  [ToolboxItem(false)]
  public class PageBase : UserControl
  {
    #region Constants (Private)

    /// <summary>
    /// Message ID used for the generic error text that ShowErrorMessage shows for any exception
    /// other than SetupApplicationException.
    /// </summary>
    private const string MsgID_ErrUnknown = "MSG_E000";

    #endregion

    #region Fields (Private)

    /// <summary>
    /// Parsed axis number kept by AxisNo; PrepareLoad resets it to null so a new host's axis is
    /// parsed again.
    /// </summary>
    private byte? cacheAxisNo = null;

    /// <summary>
    /// Container disposed in Dispose(bool); InitializeComponent never assigns it here.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #endregion

    #region Constructors

    /// <summary>
    ///   コンストラクタ
    /// </summary>
    public PageBase()
    {
      InitializeComponent();
    }
    #endregion

    #region Properties

    /// <summary>
    /// Set only by PrepareLoad; until then it is null, and every accessor that goes through it
    /// throws NullReferenceException.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public TuningWizard WizardHost
    {
      get;
      private set;
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual bool AllowAlarmReset
    {
      get
      {
        return true;
      }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual bool AllowNavigateBack
    {
      get
      {
        return true;
      }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual bool AllowNavigateNext
    {
      get
      {
        return true;
      }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual bool AllowNavigateEnd
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// True only while an axis manager exists and reports itself connected.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual bool NeedCloseConfirm
    {
      get
      {
        return Axis != null && Axis.IsConnected;
      }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual bool VisibleAlramResetBottan
    {
      get
      {
        return true;
      }
    }

    #endregion

    #region Events

    #endregion

    #region Methods (Public)

    /// <summary>
    /// Set the host before running OnPrepareLoad, because overrides such as
    /// SpecInatiaPage.OnPrepareLoad read AppAddrInfo through WizardHost.
    /// </summary>
    public void PrepareLoad(TuningWizard wizHost)
    {
      WizardHost = wizHost;
      cacheAxisNo = null;

      OnPrepareLoad();
    }

    /// <summary>
    /// Returns the hook's result to the caller unchanged; the base hook returns true.
    /// </summary>
    public bool PageEntering(PageBase prevPage, TuningWizard.Navigate reason)
    {
      return OnPageEntering(prevPage, reason);
    }

    public void PageEntered(PageBase prevPage, TuningWizard.Navigate reason)
    {
      OnPageEntered(prevPage, reason);
    }

    /// <summary>
    /// Returns the hook's result to the caller unchanged; the base hook returns true.
    /// </summary>
    public bool PageLeaving(PageBase nextPage, TuningWizard.Navigate reason)
    {
      return OnPageLeaving(nextPage, reason);
    }

    public void PageLeaved(PageBase nextPage, TuningWizard.Navigate reason)
    {
      OnPageLeaved(nextPage, reason);
    }

    /// <summary>
    /// The base hook returns false, so a page reports true only if it overrides OnAxisStateChanged.
    /// </summary>
    public bool NotifyAxisStateChanged()
    {
      return OnAxisStateChanged();
    }

    #endregion

    #region Methods (protected)

    protected AxisManager Axis
    {
      get
      {
        return WizardHost.Axis;
      }
    }

    /// <summary>
    /// Parses the axis manager's AxisNo string as hexadecimal and caches the result, for example
    /// "0A" gives 10 and "1F" gives 31. Values above FF make byte.Parse throw OverflowException,
    /// and non-hex text throws FormatException.
    /// </summary>
    protected byte AxisNo
    {
      get
      {
        if( !cacheAxisNo.HasValue ) {
          cacheAxisNo = byte.Parse( Axis.AxisNo, System.Globalization.NumberStyles.HexNumber );
        }
        return cacheAxisNo.Value;
      }
    }
    protected TuningCommonInfo TuningInfo
    {
      get
      {
        return WizardHost.TuningInfo;
      }
    }
    protected ApplicationAddressInfoManager AppAddrInfo
    {
      get
      {
        return WizardHost.AppAddrInfo;
      }
    }

    /// <summary>
    ///   コントロールがバインドされたときに発生します
    /// </summary>
    /// <param name="e">
    ///   <see cref="EventArgs"/>
    /// </param>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if( !this.BelongControlDesignMode() ) {
        // フォント名の設定
        this.ResetFontFamilyKnowns();
      }
    }

    /// <summary>
    ///   子コントロールがフォーカスを得たときに、そのコントロールが見えるようにコンテナクラスのスクロールを調整する
    /// </summary>
    /// <param name="activeControl">
    ///   対象コントロール
    /// </param>
    /// <returns>
    ///   対象コントロールの位置情報
    /// </returns>
    /// <remarks>
    ///   フォーカスを得たコントロール内のキー操作ができないためカスタマイズ
    /// </remarks>
    protected override Point ScrollToControl(Control activeControl)
    {
      // With auto-scroll on, the page returns its current scroll position, so giving focus to a
      // child does not move the view.
      if( AutoScroll ) {
        return AutoScrollPosition;
      }
      return base.ScrollToControl(activeControl);
    }

    #endregion

    #region Methods (abstract)

    #endregion

    #region Methods (virtual)

    protected virtual void OnPrepareLoad()
    {
    }
    protected virtual bool OnPageEntering(PageBase prevPage, TuningWizard.Navigate reason)
    {
      return true;
    }
    protected virtual void OnPageEntered(PageBase prevPage, TuningWizard.Navigate reason)
    {
    }
    protected virtual bool OnPageLeaving(PageBase nextPage, TuningWizard.Navigate reason)
    {
      return true;
    }
    protected virtual void OnPageLeaved(PageBase nextPage, TuningWizard.Navigate reason)
    {
    }
    protected virtual bool OnAxisStateChanged()
    {
      return false;
    }

    #endregion

    #region Methods (Protected)

    /// <summary>
    /// A null result from AxisUtils becomes a SetupApplicationException carrying the read-error
    /// resource text. ShowErrorMessage shows that text as it is.
    /// </summary>
    protected decimal ReadAppParameter( ApplicationAddressInfoManager.AppAddrInfo addrInfo )
    {
      var value = AxisUtils.ReadParameterValue( AxisNo, addrInfo );
      if( !value.HasValue ) {
        throw new SetupApplicationException( Properties.Resources.Msg_ErrAmpRead );
      }
      return value.Value;
    }
    /// <summary>
    /// A false result becomes a SetupApplicationException carrying the write-error resource text.
    /// </summary>
    protected void WriteAppParameter( ApplicationAddressInfoManager.AppAddrInfo addrInfo, decimal value )
    {
      var ret = AxisUtils.WriteParameterValue( AxisNo, addrInfo, value );
      if( !ret ) {
        throw new SetupApplicationException( Properties.Resources.Msg_ErrAmpWrite );
      }
    }

    /// <summary>
    /// Either label control may be null, and it is then left alone; the number box is always set
    /// up.
    /// </summary>
    protected void InitNumberEditControl( ApplicationAddressInfoManager.AppAddrInfo addrInfo, ExtDecimalHexaInput numberBox, Control unitCtrl, Control rangeCtrl )
    {
      InitNumberBox( numberBox, addrInfo );
      if( unitCtrl != null ) {
        unitCtrl.Text = ParamUtils.FormatParamUnit( addrInfo );
      }
      if( rangeCtrl != null ) {
        rangeCtrl.Text = ParamUtils.FormatParamRange( addrInfo, true );
      }
    }
    protected void InitNumberEditControl( ApplicationAddressInfoManager.AppAddrInfo addrInfo, NumberParameterEdit numEdit )
    {
      InitNumberEditControl( addrInfo, numEdit, false );
    }
    protected void InitNumberEditControl( ApplicationAddressInfoManager.AppAddrInfo addrInfo, NumberParameterEdit numEdit, bool useParamName )
    {
      ParamUtils.InitNumberEditControl( addrInfo, numEdit, useParamName );

      // Clicking either the link or the info part of the editor opens help for the same addrInfo
      // captured here.
      LinkLabelLinkClickedEventHandler linkhandler = ( s, a ) => ShowParamHelp( addrInfo );
      numEdit.LinkClicked -= linkhandler;
      numEdit.LinkClicked += linkhandler;

      EventHandler infohandler = ( s, a ) => ShowParamHelp( addrInfo );
      numEdit.InfoClicked -= infohandler;
      numEdit.InfoClicked += infohandler;
    }

    protected void InitNumberBox( ExtDecimalHexaInput numberBox, ApplicationAddressInfoManager.AppAddrInfo addrInfo )
    {
      // The data type comes from the parameter's byte length and signedness.
      numberBox.DataType = DataTypeUtil.GetDataType( (int)addrInfo.DataLen, addrInfo.Signed );
      numberBox.DecimalPlaces = (int)( addrInfo.DecimalPlaces );
      // If a limit is present but cannot be parsed, the exception is swallowed and the box keeps
      // whatever maximum or minimum it already had.
      if( !addrInfo.Row.IsLimitUpperNull() ) {
        try {
          numberBox.MaxValue = AxisUtils.ParseNumericDataTypeValue( addrInfo.Row.LimitUpper, addrInfo.Row );
        } catch { }
      }
      if( !addrInfo.Row.IsLimitLowerNull() ) {
        try {
          numberBox.MinValue = AxisUtils.ParseNumericDataTypeValue( addrInfo.Row.LimitLower, addrInfo.Row );
        } catch { }
      }
      // Hex-typed parameters are shown in hexadecimal; all others are shown in decimal.
      numberBox.DisplayType = CommonUtil.IsDataTypeHex( addrInfo.DataType ) ? ExtDecimalHexaInput.DecimalHexaType.Hexa : ExtDecimalHexaInput.DecimalHexaType.Decimal;
    }

    protected void ShowParamHelp( ApplicationAddressInfoManager.AppAddrInfo addrInfo )
    {
      using( var frm = new SS00100.Dialog.ParamHelpForm() ) {
        // Only the first amplifier row's pattern code is used.
        frm.PatternCode = this.Axis.TBL010Amp[0].PatternCode;
        frm.AmpID = Axis.AmpId;
        frm.AmpModel = Axis.AmpModel;
        frm.MotorModel = Axis.MotorModel;
        frm.ParameterHelpInfo = new ApplicationAddressInfoManager.AppAddrHelpItem( addrInfo );
        frm.ShowStandardValue = true;
        frm.ShowRange = true;
        frm.ShowDialog( this );
      }
    }

    /// <summary>
    /// SetupApplicationException is treated as an expected error: it is logged at debug level and
    /// its own message is shown. Any other exception is logged as an error and replaced by the
    /// generic MSG_E000 text. Both dialogs use ParentForm.Text as the title, so the page must be
    /// inside a form.
    /// </summary>
    protected void ShowErrorMessage( Exception ex )
    {
      var setupException = ex as SetupApplicationException;
      if( setupException != null ) {
        LogManager.WriteDebugLog( ex );

        MessageBox.Show( this, setupException.Message, this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
      } else {
        LogManager.WriteErrorLog( ex );

        MessageBox.Show( this, MessageManager.GetMessage( MsgID_ErrUnknown ), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
    }

    #endregion

    #region Methods (Dispose)

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #endregion

    #region IContainer

    /// <summary>
    /// Turns auto-scroll on with a 24-pixel vertical margin, which is the mode ScrollToControl
    /// tests.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // PageBase
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.AutoScroll = true;
      this.AutoScrollMargin = new System.Drawing.Size( 0, 24 );
      this.Name = "PageBase";
      this.Size = new System.Drawing.Size( 634, 382 );
      this.ResumeLayout( false );

    }

    #endregion
  }
}
