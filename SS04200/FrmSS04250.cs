/*
 * Runs a dialog that adjusts one offset parameter of a single axis. The offset is set either by an
 * automatic sequence run through AdjustmentManager or by writing a value by hand, while a
 * thread-pool timer polls a monitor parameter once a second. LoadProcess drives startup in a fixed
 * order: it resolves the offset and monitor rows for the chosen AdjustmentMode, subscribes to
 * connection changes, asks for confirmation and readies the manager, reads the initial values,
 * configures the controls, starts the monitor and shows the form. Monitor reads run on the timer
 * thread and reach the labels through BeginInvoke, with latestMonitorValue guarded by syncMonitor.
 * Closing, disconnection and manager errors all end in stopMonitor and termAdjustment, and
 * AbortForm lets a close skip the exit confirmation and show a message afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS04200.Properties;
using System.Threading;

namespace CalvaVik.SetupSystem.SS04200
{
  /// <summary>
  /// AdjustmentMode and the caption setters must be used before LoadProcess runs, because loading
  /// fixes the mode by setting isLoaded.
  /// </summary>
  public class FrmSS04250 : FrmSS00101
  {
    #region メッセージID
    /// <summary>
    /// IDs resolved by MessageManager; every use of these constants in this form passes
    /// FunctionCaption as the only format argument.
    /// </summary>
    const string MsgID_ConfirmExecute   = @"MSG_C060";
    const string MsgID_ConfirmExit = @"MSG_C069";

    const string MsgID_WarningCantExecNotReady = @"MSG_W060";
    const string MsgID_WarningCantExecNotSupport = @"MSG_W061";
    const string MsgID_WarningCantExecAlarm = @"MSG_W064";
    const string MsgID_WarningCantExec = @"MSG_W062";

    const string MsgID_NofityExecSucces = @"MSG_I062";

    const string MsgID_ErrorIllegalDatabaseContent = @"MSG_E020";

    const string MsgID_ErrorFunctionExecuting_P = @"MSG_04000_E001";
    #endregion

    #region 定数
    /// <summary>
    /// Passed as the timer period, after a first tick with zero delay.
    /// </summary>
    private const int MonitorUpdatePeriod = 1000; // モニタ更新周期(ms)
    #endregion

    #region 調整種類確認
    /// <summary>
    /// Each value is a key into AdjustmentInfoTable, so a new member needs a matching table entry
    /// or the dictionary lookups in loadParameterInfo and ReadyAdjustment throw
    /// KeyNotFoundException.
    /// </summary>
    public enum AdjustmentType : int
    {
      Common = 0,
      TorqueCompensation = 1,
    }

    /// <summary>
    /// For each mode, holds the second key used to select the offset and monitor rows from TBL500
    /// (the first key is always "153") and the tuning type passed to AdjustmentManager.Ready.
    /// </summary>
    private static readonly Dictionary<AdjustmentType, AdjustmentInfo> AdjustmentInfoTable =
      new Dictionary<AdjustmentType, AdjustmentInfo>()
      {
        { AdjustmentType.Common, new AdjustmentInfo()
          {
            OffsetCode = "100",
            MonitorCode = "101",
            AdjustCode = TestOperationTuningService.TestOperationTuningType.Common,
          }
        },
        { AdjustmentType.TorqueCompensation, new AdjustmentInfo()
          {
            OffsetCode = "200",
            MonitorCode = "201",
            AdjustCode = TestOperationTuningService.TestOperationTuningType.TorqCompensation,
          }
        },
      };

    private class AdjustmentInfo
    {
      public string OffsetCode;
      public string MonitorCode;
      public TestOperationTuningService.TestOperationTuningType AdjustCode;
    }
    #endregion

    #region 調整モード
    /// <summary>
    /// Set only when loadParameterInfo succeeds, after which the AdjustmentMode setter throws.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Designer-time size. updateAdjustMethod subtracts the heights of the hidden panels from it,
    /// so it must be captured before initControls resizes the form.
    /// </summary>
    private Size designFormSize;

    /// <summary>
    /// Guards OnFormClosed so that cleanup and the abort message run only once.
    /// </summary>
    private bool isClosed;
    /// <summary>
    /// Written by AbortForm, which checks InvokeRequired and so can be called off the UI thread.
    /// OnFormClosing reads it to skip the exit confirmation.
    /// </summary>
    private volatile bool isAborting;
    /// <summary>
    /// Serializes concurrent AbortForm calls so that isAborting and abortedMessage are set as a
    /// pair.
    /// </summary>
    private object abortSync = new object();
    /// <summary>
    /// Guards latestMonitorValue, which the timer thread writes and the UI thread reads.
    /// </summary>
    private object syncMonitor = new object();
    /// <summary>
    /// Null closes silently; otherwise the text is shown in an error box after cleanup in
    /// OnFormClosed.
    /// </summary>
    private string abortedMessage;

    /// <summary>
    /// Axis number parsed from the axis's hex string, e.g. "0A" becomes 10; read and write calls
    /// use it.
    /// </summary>
    private byte axisNo;
    private AdjustmentType adjustmentMode;
    /// <summary>
    /// The setter rebuilds all three captions with empty names, so a caller must set the mode first
    /// and then call SetFunctionName, SetOffsetName and SetMonitorName.
    /// </summary>
    public AdjustmentType AdjustmentMode
    {
      get { return this.adjustmentMode; }
      set
      {
        if (this.isLoaded)
        {
          throw new InvalidOperationException();
        }
        this.adjustmentMode = value;
        this.SetFunctionName(string.Empty);
        this.SetOffsetName(string.Empty);
        this.SetMonitorName(string.Empty);
      }
    }

    /// <summary>
    /// RefValueName, RefParameterName を利用するか
    /// </summary>
    public bool UseParameterName { get; set; }

    /// <summary>
    /// 機能名称
    /// </summary>
    public string FunctionCaption { get; set; }

    /// <summary>
    /// Row describing the offset parameter: data type, length, decimals, limits, unit and master
    /// code. It drives both the conversion of values and the configuration of the input control.
    /// </summary>
    private DSAmpInfo.TBL_500_SetupApplicationAddressRow offsetParamInfo;
    public string OffsetCaption { get; set; }

    /// <summary>
    /// Row describing the monitored parameter, used for converting and displaying its values.
    /// </summary>
    private DSAmpInfo.TBL_500_SetupApplicationAddressRow monitorParamInfo;
    public string MonitorCaption { get; set; }

    /// <summary>
    /// Only read and written on the UI thread (the load path, input handlers and the
    /// ExecuteCompleted invoke), so it has no lock. It stays at its previous value when a read
    /// fails.
    /// </summary>
    private decimal latestOffsetValue;
    /// <summary>
    /// Written by monitorUpdate on the timer thread; access only under syncMonitor.
    /// </summary>
    private decimal latestMonitorValue;
    #endregion

    #region private member
    /// <summary>
    /// Null whenever monitoring is stopped; stopMonitor relies on this to be callable repeatedly.
    /// </summary>
    private System.Threading.Timer monitorUpdateTimer;

    /// <summary>
    /// Non-null only between a successful ReadyAdjustment and termAdjustment. The Execute button
    /// checks it because a disconnect can clear it while the form stays open.
    /// </summary>
    AdjustmentManager adjManager;
    #endregion

    #region controls
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel dFormControlPanel;
    private System.Windows.Forms.Button dCloseButton;
    private System.Windows.Forms.GroupBox dAdjustGroup;
    private System.Windows.Forms.GroupBox dMonitorGroup;
    private System.Windows.Forms.Label dAdjustTypeCaption;
    private System.Windows.Forms.Panel dAdjustTypeSelectPanel;
    private System.Windows.Forms.RadioButton dAdjustTypeManualCase;
    private System.Windows.Forms.RadioButton dAdjustTypeAutoCase;
    private System.Windows.Forms.Button dAdjustManualDecisionButton;
    private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dAdjustManualOffsetValue;
    private System.Windows.Forms.Label dAdjustManualOffsetRange;
    private System.Windows.Forms.Label dAdjustManualOffsetUnit;
    private System.Windows.Forms.Panel dAdjustManualPanel;
    private System.Windows.Forms.Label dMonitorOffsetCaption;
    private System.Windows.Forms.Label dMonitorAdjustedUnit;
    private System.Windows.Forms.Label dMonitorAdjustedValue;
    private System.Windows.Forms.Label dMonitorAdjustedCaption;
    private System.Windows.Forms.Label dMonitorOffsetUnit;
    private System.Windows.Forms.Label dMonitorOffsetValue;
    private System.Windows.Forms.CheckBox dAdjustManualValueSpecify;
    private System.Windows.Forms.ToolTip dControlToolTip;
    private System.Windows.Forms.Panel dAdjustTypeSettingPanel;
    private System.Windows.Forms.Panel dAdjustAutoPanel;
    private System.Windows.Forms.Button dAdjustAutoExecuteButton;
    private System.Windows.Forms.Label dAdjustAutoResult;
    private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
    private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
    private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;
    #endregion

    #region constructor
    public FrmSS04250()
    {
      InitializeComponent();
      // Captured before the mode and control setup so that it reflects the designer size.
      this.designFormSize = this.Size;

      // 初期化既定値下記
      this.AdjustmentMode = AdjustmentType.Common;

      // Runs while isLoaded is still false, so the default Common mode can still be replaced by
      // the caller.
      this.initControls();
    }

    #endregion

    #region 公開プロパティ

    public override FORM_TYPE ExclusiveForms
    {
      // Every form type except parameter setting is treated as exclusive with this dialog.
      get { return ~(FORM_TYPE.ListParameter | FORM_TYPE.FuncParameter); }
    }

    public override bool IsDefaultLoad
    {
      get { return false; }
    }

    #endregion

    #region 公開メソッド

    /// <summary>
    /// 機能名称を設定します。
    /// </summary>
    public void SetFunctionName(string name)
    {
      // Each caption setter wraps the name in a resource format string, so an empty name still
      // yields the format's fixed text.
      this.FunctionCaption = string.Format(Resources.Format_FunctionCaption, name);
    }

    /// <summary>
    /// オフセット名称を設定します。
    /// </summary>
    public void SetOffsetName(string name)
    {
      this.OffsetCaption = string.Format(Resources.Format_OffsetCaption, name);
    }

    /// <summary>
    /// モニタ名称を設定します。
    /// </summary>
    public void SetMonitorName(string name)
    {
      this.MonitorCaption = string.Format(Resources.Format_MonitorCaption, name);
    }

    /// <summary>
    /// <para>画面表示前処理です。</para>
    /// </summary>
    /// <returns>継続の場合はTrue、中断の場合はFalse</returns>
    public override bool PrepareLoad()
    {
      // A false result from the password check stops the form from loading.
      return this.Axis.PasswordCheck(this);
    }

    /// <summary>
    /// Refuses any AMP form for the same axis whose ExclusiveForms include TestOperation. The
    /// exclusive message is shown only when the other form is not this type or uses a different
    /// mode; a second instance with the same mode is refused silently. Every other form may open.
    /// </summary>
    public override bool IsNewFormOpen(FrmSS00101 openingForm)
    {
      if   (openingForm.OpenKBN == OPEN_KBN.AMP
          && openingForm.Axis != null
          && openingForm.Axis.AxisNo == this.Axis.AxisNo
          && (openingForm.ExclusiveForms & FORM_TYPE.TestOperation) == FORM_TYPE.TestOperation)
      {
        // 同じ軸の adjustment 系の Form は開けさせない。モードが合わなければメッセージを表示する
        FrmSS04250 newForm = openingForm as FrmSS04250;
        if (newForm == null || newForm.AdjustmentMode != this.AdjustmentMode)
        {
          // 既に互換性のない調整画面は開いている
          this.ShowExclusiveMessage();
        }
        return false;
      }
      return true;
    }

    /// <summary>
    /// The order matters: the handle must exist before anything can BeginInvoke, and the controls
    /// are configured before the values are assigned. Monitoring starts only after the manager is
    /// ready.
    /// </summary>
    protected override void LoadProcess()
    {
      base.LoadProcess();

      // 対象軸
      this.axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
      this.SetWindowTitle(this.FunctionCaption);

      // パラメータ情報取得
      if (!this.loadParameterInfo())
      {
        // loadParameterInfo has already shown its own message, so the close carries none.
        this.AbortForm(null);
        return;
      }

      // 接続状態監視
      this.Axis.ConnectStateChanged += this.Axis_ConnectStateChanged;

      // InvokeRequired を正しく反映させるため、ハンドルを生成する
      this.CreateHandle();

      // 調整モジュールを生成
      if (!this.initAdjustment())
      {
        // Cancelling the confirmation or a refused Ready closes the form without asking to exit,
        // because AbortForm sets isAborting.
        this.AbortForm(null);
        return;
      }

      // 初期状態の現在値を取得する
      this.readOffsetParameter();
      this.readMonitorParameter();

      // Must precede updateOffsetValue, because it sets the input's type, decimals and Min/Max
      // before the value is assigned.
      this.updateParameterControls();
      this.updateOffsetValue();
      this.updateMonitorValue();
      this.updateAutoAdjustResult(Resources.Msg_AutoAdjustNotExecute);

      // 監視開始
      this.startMonitor();

      this.Show();
    }

    /// <summary>
    /// Asks for confirmation only on a user-initiated close while the axis is connected; declining
    /// sets Cancel and keeps the form open.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      base.OnFormClosing(e);

      if (!this.isAborting && this.Axis != null && this.Axis.IsConnected)
      {
        DialogResult result = MessageManager.Show(MsgID_ConfirmExit, this.Text, new[] { this.FunctionCaption });
        if (result != DialogResult.OK)
        {
          e.Cancel = true; // abort
        }
      }
    }

    /// <summary>
    /// The monitor stops before the manager ends, so no timer tick posts into a form whose
    /// adjustment is torn down. The abort message appears only after that cleanup.
    /// </summary>
    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      if (this.isClosed)
      {
        return;
      }
      this.isClosed = true;

      // unregister event
      this.Axis.ConnectStateChanged -= this.Axis_ConnectStateChanged;

      // 監視終了
      this.stopMonitor();

      // 調整モジュールを破棄
      this.termAdjustment();

      if (this.abortedMessage != null)
      {
        MessageBox.Show(this.abortedMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      base.OnFormClosed(e);
    }

    #endregion

    #region private event handler

    /// <summary>
    /// The initial check states are set before the handlers are attached, so they fire no events;
    /// the update methods are called directly instead. AllowsReadOnlyUpDown overrides the
    /// designer's false so the spinner works while the value is read-only.
    /// </summary>
    private void initControls()
    {
      dAdjustManualOffsetValue.AllowsReadOnlyUpDown = true;

      // 調整方法
      this.dAdjustTypeAutoCase.Checked = true;
      this.updateAdjustMethod();

      this.dAdjustManualValueSpecify.Checked = false;
      this.updateParamWriteMethod();

      #region event handler

      this.dTopMenu_HelpManual.Click += new System.EventHandler(this.dTopMenu_HelpManual_Click);
      this.dAdjustTypeAutoCase.CheckedChanged += new EventHandler(this.dAdjustTypeCase_CheckedChanged);
      this.dAdjustTypeManualCase.CheckedChanged += new EventHandler(this.dAdjustTypeCase_CheckedChanged);

      this.dAdjustManualValueSpecify.CheckedChanged += new EventHandler(this.dAdjustManualValueSpecify_CheckedChanged);

      this.dAdjustAutoExecuteButton.Click += new EventHandler(this.dAdjustAutoExecuteButton_Click);
      this.dAdjustManualDecisionButton.Click += new EventHandler(this.dAdjustManualDecisionButton_Click);
      this.dAdjustManualOffsetValue.ValueChanged += new EventHandler(this.dAdjustManualOffsetValue_ValueChanged);

      this.dCloseButton.Click += new EventHandler(this.dCloseButton_Click);

      #endregion
    }

    /// <summary>
    /// パラメータ情報反映
    /// </summary>
    private void updateParameterControls()
    {
      string offsetName = this.OffsetCaption;
      string monitorName = this.MonitorCaption;

      // Names from the DS901 table replace the captions only when a row is found; otherwise the
      // caption given through SetOffsetName or SetMonitorName stays.
      if (this.UseParameterName)
      {
        DS901DataName ds901 = new DS901DataName();
        ds901.LoadTBL_901_DataName(
          3,
          this.Axis.TBL010Amp[0].PatternCode, this.Axis.TBL010Amp[0].AmpMainID,
          offsetParamInfo.ParameterCode,
          ApplicationSettingsManager.Instance.DbLanguageCode);
        if (0 < ds901.TBL_901_DataName.Rows.Count)
        {
          offsetName = ds901.TBL_901_DataName.Rows[0][ds901.TBL_901_DataName.NameStringColumn].ToString();
        }

        // Cleared so that the monitor lookup cannot pick up the row loaded for the offset.
        ds901.TBL_901_DataName.Clear();
        ds901.LoadTBL_901_DataName(
          3,
          this.Axis.TBL010Amp[0].PatternCode, this.Axis.TBL010Amp[0].AmpMainID,
          monitorParamInfo.ParameterCode,
          ApplicationSettingsManager.Instance.DbLanguageCode);
        if (0 < ds901.TBL_901_DataName.Rows.Count)
        {
          monitorName = ds901.TBL_901_DataName.Rows[0][ds901.TBL_901_DataName.NameStringColumn].ToString();
        }
      }

      bool isDataTypeHex = CommonUtil.IsDataTypeHex(this.offsetParamInfo.DataTypeCode); // 16 進数パラメーターですか
      bool isDataTypeSigned = CommonUtil.IsDataTypeSigned(this.offsetParamInfo.DataTypeCode); // 符号ありタイプですか
      byte dataLen = byte.Parse(this.offsetParamInfo.DataLen); // 桁数
      int pointUnderLen = this.offsetParamInfo.IsPointUnderLenNull() ? 0 : int.Parse(this.offsetParamInfo.PointUnderLen); // 小数点以下桁数
      // オフセット範囲
      decimal minOffsetValue;
      decimal maxOffsetValue;
      // A missing lower or upper limit makes both come from elsewhere. For data type "10", the
      // master code's table values are parsed as bytes and their minimum and maximum are taken,
      // e.g. values "0","2","5" give a range of 0 to 5; other types fall back to 0 to 255.
      if (this.offsetParamInfo.IsLimitLowerNull() || this.offsetParamInfo.IsLimitUpperNull())
      {
        // Limit が指定されていない場合はトルク補正用パラメーター(TBL500-113)のプルダウン範囲を使用する
        // 他のレコードでの使い方は未調査なので、正しくないケースがあるかもしれない
        if (this.offsetParamInfo.DataTypeCode == "10")
        {
          short masterCode = short.Parse(this.offsetParamInfo.MasterCode);
          DSAmpInfo amp = new DSAmpInfo();
          amp.LoadTBL_121_AmpTableItemValue(this.Axis.TBL010Amp[0].AmpMainID, this.Axis.TBL010Amp[0].AmpSubID, masterCode);
          var range = amp.EXT_TBL_121_AmpTableItemValue.Rows.Cast<DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow>().Select(tableItem => byte.Parse(tableItem.TableValue));
          minOffsetValue = range.Min();
          maxOffsetValue = range.Max();
        }
        else
        {
          minOffsetValue = 0;
          maxOffsetValue = 255;
        }
      }
      else
      {
        // Limits are parsed with the same data-type rules as parameter values, so decimals and
        // sign follow the row.
        minOffsetValue = AxisUtils.ParseNumericDataTypeValue(this.offsetParamInfo.LimitLower, this.offsetParamInfo); // オフセット下限
        maxOffsetValue = AxisUtils.ParseNumericDataTypeValue(this.offsetParamInfo.LimitUpper, this.offsetParamInfo); // オフセット上限
      }

      // オフセット調整コントロール
      this.dAdjustManualOffsetValue.DisplayType = isDataTypeHex ? ExtDecimalHexaInput.DecimalHexaType.Hexa : ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dAdjustManualOffsetValue.DataType = DataTypeUtil.GetDataType(dataLen, isDataTypeSigned);
      this.dAdjustManualOffsetValue.DecimalPlaces = pointUnderLen;
      this.dAdjustManualOffsetValue.MinValue = minOffsetValue;
      this.dAdjustManualOffsetValue.MaxValue = maxOffsetValue;

      string strOffsetRange = string.Format(Resources.Format_Rnage, minOffsetValue, maxOffsetValue);
      string offsetUnit = string.Empty;
      // An empty unit leaves both unit labels blank instead of showing an empty format.
      if (!string.IsNullOrEmpty(this.offsetParamInfo.Unit))
      {
        offsetUnit = string.Format(Resources.Format_Unit, this.offsetParamInfo.Unit);
      }

      string monitorUnit = string.Empty;
      if (!string.IsNullOrEmpty(this.monitorParamInfo.Unit))
      {
        monitorUnit = string.Format(Resources.Format_Unit, this.monitorParamInfo.Unit);
      }

      // ラベル
      this.dAdjustManualOffsetUnit.Text = offsetUnit;
      this.dAdjustManualOffsetRange.Text = strOffsetRange;
      this.dMonitorOffsetCaption.Text = offsetName;
      this.dMonitorOffsetUnit.Text = offsetUnit;
      this.dMonitorAdjustedCaption.Text = monitorName;
      this.dMonitorAdjustedUnit.Text = monitorUnit;
    }

    /// <summary>
    /// 調整方法(自動/手動)に合わせて、調整画面を切り替えます。
    /// </summary>
    private void updateAdjustMethod()
    {
      // Shows only the panel for the checked method and shrinks the form by the hidden panel's
      // height. Example: with a design height of 400, an auto panel of 80 and a manual panel of
      // 120, choosing auto gives 400-0-120=280. From a height of 400 that is a delta of -120,
      // which is applied to the setting panel as well.
      try
      {
        this.dAdjustTypeSettingPanel.SuspendLayout();

        this.dAdjustAutoPanel.Visible = this.dAdjustTypeAutoCase.Checked;
        this.dAdjustManualPanel.Visible = this.dAdjustTypeManualCase.Checked;

        int newFormHeight = this.designFormSize.Height
                    - (this.dAdjustTypeAutoCase.Checked ? 0 : this.dAdjustAutoPanel.Height)
                    - (this.dAdjustTypeManualCase.Checked ? 0 : this.dAdjustManualPanel.Height);
        int deltaHeight = newFormHeight - this.Height;

        // Adjust TypeAutoPanel
        this.dAdjustTypeSettingPanel.Height += deltaHeight;

        // Form
        this.Height = newFormHeight;
      }
      finally
      {
        this.dAdjustTypeSettingPanel.ResumeLayout();
      }
    }

    /// <summary>
    /// 調整パラメータ書き込み方法(自動/手動)に合わせて、調整画面を更新します。
    /// </summary>
    private void updateParamWriteMethod()
    {
      // When unchecked, the value is read-only but can still be stepped (AllowsReadOnlyUpDown),
      // and each step is written at once. When checked, typing is allowed and only the decision
      // button writes.
      this.dAdjustManualOffsetValue.ReadOnly = !this.dAdjustManualValueSpecify.Checked;
      this.dAdjustManualDecisionButton.Enabled = this.dAdjustManualValueSpecify.Checked;
    }

    /// <summary>
    /// オフセット調整を更新します。
    /// </summary>
    private void updateOffsetValue()
    {
      // 値をセットする場合は値変更イベントを反応しないようにする
      // 操作ではなくプログラム。
      try
      {
        // The finally block reattaches the handler even if the assignment throws, for example for
        // a value outside MinValue/MaxValue.
        this.dAdjustManualOffsetValue.ValueChanged -= this.dAdjustManualOffsetValue_ValueChanged;

        // オフセット調整とモニタの桁数が異なる可能性があるので、調整値の変更はオフセット側の桁数で実施
        // モニタ側の桁数でオフセットを表示すると表示オーバーフローのリスクがある
        this.dAdjustManualOffsetValue.Value = this.latestOffsetValue;
        this.dMonitorOffsetValue.Text = AxisUtils.ParameterToDispString(this.latestOffsetValue, this.offsetParamInfo);
      }
      finally
      {
        this.dAdjustManualOffsetValue.ValueChanged += this.dAdjustManualOffsetValue_ValueChanged;
      }
    }
    /// <summary>
    /// Runs on the UI thread, posted by monitorUpdate; copying under the lock keeps the formatting
    /// outside it.
    /// </summary>
    private void updateMonitorValue()
    {
      // スレッド保護のため、デリゲートを使わず、一旦スレッド内変数に待避
      decimal monitorValue;
      lock(this.syncMonitor)
      {
        monitorValue = this.latestMonitorValue;
      }

      this.dMonitorAdjustedValue.Text = AxisUtils.ParameterToDispString(monitorValue, this.monitorParamInfo);
    }

    private void updateAutoAdjustResult(string msg)
    {
      this.dAdjustAutoResult.Text = string.Format(Resources.Format_AutoAdjustResult, msg);
    }

    /// <summary>
    /// Chooses the manual page by mode; a failure to open it is logged and reported with a generic
    /// error instead of propagating.
    /// </summary>
    private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
    {
      string pageID;
      if (this.AdjustmentMode == AdjustmentType.Common)
      {
        pageID = CalvaVik.SetupSystem.SS00510.Properties.Resources_OperatingManual.Manual_AdjustVRef;
      }
      else
      {
        pageID = CalvaVik.SetupSystem.SS00510.Properties.Resources_OperatingManual.Manual_AdjustTComp;
      }
      
      try
      {
        WebManager.Instance.Exce_HelpPage(this, pageID);
      }
      catch (Exception ex)
      {
        LogManager.WriteErrorLog(ex);
        MessageManager.Show(
                    this,
                    "MSG_E000",
                    this.Text,
                    new string[0]);
      }
    }

    /// <summary>
    /// Both radio buttons share this handler and each change fires for the one losing its check
    /// too; acting only on the checked one resizes the form once per switch.
    /// </summary>
    private void dAdjustTypeCase_CheckedChanged(object sender, EventArgs e)
    {
      RadioButton rb = (RadioButton)sender;
      if (rb.Checked)
      {
        this.updateAdjustMethod();
      }
    }

    /// <summary>
    /// Leaving the specify mode drops any typed but unwritten value by reloading the last value
    /// read from the device.
    /// </summary>
    private void dAdjustManualValueSpecify_CheckedChanged(object sender, EventArgs e)
    {
      this.updateParamWriteMethod();
      if (!this.dAdjustManualValueSpecify.Checked)
      {
        this.updateOffsetValue();
      }
    }

    /// <summary>
    /// Writes only in stepping mode. The value is read back from the device, so the input shows
    /// what the axis holds; writeOffsetParameter's result is not checked.
    /// </summary>
    private void dAdjustManualOffsetValue_ValueChanged(object sender, EventArgs e)
    {
      if (!this.dAdjustManualValueSpecify.Checked)
      {
        this.updateAutoAdjustResult(Resources.Msg_AutoAdjustNotExecute);
        // オフセットの書き込み
        this.writeOffsetParameter(this.dAdjustManualOffsetValue.Value);
        // 現在値の読込
        this.readOffsetParameter();

        this.updateOffsetValue();
      }
    }

    /// <summary>
    /// Writes the typed value, then reads it back and redisplays it, as stepping mode does.
    /// </summary>
    private void dAdjustManualDecisionButton_Click(object sender, EventArgs e)
    {
      this.updateAutoAdjustResult(Resources.Msg_AutoAdjustNotExecute);
      // オフセットの書き込み
      this.writeOffsetParameter(this.dAdjustManualOffsetValue.Value);
      // 現在値の読込
      this.readOffsetParameter();

      this.updateOffsetValue();
    }

    /// <summary>
    /// The group stays disabled until ExecuteCompleted re-enables it, which prevents a second
    /// request while one is running.
    /// </summary>
    private void dAdjustAutoExecuteButton_Click(object sender, EventArgs e)
    {
      if (this.adjManager != null)
      {
        this.updateAutoAdjustResult(Resources.Msg_AutoAdjustNotExecute);
        this.dAdjustGroup.Enabled = false;
        this.adjManager.RequestExecute();
      }
    }

    private void dCloseButton_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Leaves the form open but stops polling and drops the manager; termAdjustment skips End
    /// because the axis is no longer connected.
    /// </summary>
    private void Axis_ConnectStateChanged(object sender, EventArgs e)
    {
      if (!this.Axis.IsConnected)
      {
        this.stopMonitor();
        this.termAdjustment();
      }
    }

    #endregion

    #region private

    /// <summary>
    /// Posted to the UI thread; the offset is re-read because the automatic sequence may have
    /// changed it on the device.
    /// </summary>
    private void adjManager_ExecuteCompleted(object sender, AdjustmentManager.ExecuteCompletedEventArgs e)
    {
      this.BeginInvoke((MethodInvoker)(() =>
      {
        // ResultCode が "05" ならば「正常終了」、それ以外は「異常終了」
        string msg;
        if (e.ResultCode == "05")
        {
        	msg = Resources.Msg_AutoAdjustSuccess;
        }
        else
        {
        	msg = Resources.Msg_AutoAdjustFailed;
        }

        this.updateAutoAdjustResult(msg);
        this.readOffsetParameter();
        this.updateOffsetValue();

        this.dAdjustGroup.Enabled = true;
      }));
    }

    #region Error

    /// <summary>
    /// Any manager error closes the form, with the message formatted from FunctionCaption and shown
    /// after cleanup.
    /// </summary>
    private void adjManager_Error(object sender, AdjustmentManager.ErrorEventArgs e)
    {
      this.AbortForm(MessageManager.GetMessage(MsgID_ErrorFunctionExecuting_P, new[] { this.FunctionCaption }));
    }

    /// <summary>
    /// Off the UI thread, Close is posted asynchronously and a failing BeginInvoke is swallowed; on
    /// the UI thread it closes at once. The IsDisposed check covers a form already gone by the time
    /// the posted delegate runs.
    /// </summary>
    private void AbortForm(string abortedMessage)
    {
      lock (this.abortSync)
      {
        this.isAborting = true;
        this.abortedMessage = abortedMessage;
        Action closeDelegate = delegate
        {
          if (!this.IsDisposed)
          {
            this.Close();
          }
        };
        if (this.InvokeRequired)
        {
          try
          {
            this.BeginInvoke(closeDelegate); // 先に Invoke 中のイベントを消化するため、同期せずに投げる
          }
          catch
          {
          }
        }
        else
        {
          closeDelegate();
        }
      }
    }

    #endregion

    #region Paramter

    /// <summary>
    /// 参照先とオフセット先の情報を取得する
    /// </summary>
    private bool loadParameterInfo()
    {
      var setupTable = this.Axis.TBL500SetupApplicationAddress;

      string offsetCode = AdjustmentInfoTable[this.AdjustmentMode].OffsetCode;
      this.offsetParamInfo = setupTable.SelectRow("153", offsetCode);

      string monitorCode = AdjustmentInfoTable[this.AdjustmentMode].MonitorCode;
      this.monitorParamInfo = setupTable.SelectRow("153", monitorCode);

      // 桁チェック
      try
      {
        AxisUtils.ParseNumericDataTypeValue(offsetParamInfo.StandardValue, offsetParamInfo);
        AxisUtils.ParseNumericDataTypeValue(monitorParamInfo.StandardValue, monitorParamInfo);
      }
      catch
      {
        MessageManager.Show(MsgID_ErrorIllegalDatabaseContent, this.Text, new[] { this.FunctionCaption });
        return false;
      }

      this.isLoaded = true;
      return true;
    }

    private void startMonitor()
    {
      // Created without a due time, then started by Change with the first tick immediate and one
      // tick per MonitorUpdatePeriod after that.
      this.monitorUpdateTimer = new System.Threading.Timer(this.monitorUpdate);
      this.monitorUpdateTimer.Change(0, FrmSS04250.MonitorUpdatePeriod);
    }

    private void stopMonitor()
    {
      if (this.monitorUpdateTimer != null)
      {
        // Dispose does not wait for a tick already running, so monitorUpdate can still run once
        // after this.
        this.monitorUpdateTimer.Dispose();
        this.monitorUpdateTimer = null;
      }
    }

    /// <summary>
    /// Runs on a thread-pool thread: reads the device, stores the value under the lock, then posts
    /// the label update. A failed read re-displays the previous value.
    /// </summary>
    private void monitorUpdate(Object state)
    {
      MethodInvoker readDelegate = null;

      this.readMonitorParameter();
      
      try
      {
        if (readDelegate == null)
        {
          readDelegate = delegate
          {
            if (!this.IsDisposed)
            {
              this.updateMonitorValue();
            }
          };
        }
        this.BeginInvoke(readDelegate);
      }
      catch
      {
        // モニタ中の切断は発生しうるので、このエラーは黙殺
        // 切断時にモニタ終了要求するため、モニタ Dispose 前に Invoke の中止処理が入り、
        // モニタ Dispose 後に BeginInvoke で例外が発生する可能性はある
      }
    }
    #endregion

    #region 調整シーケンス関連
    /// <summary>
    /// Returns the result of ReadyAdjustment, which shows its own messages.
    /// </summary>
    private bool initAdjustment()
    {
      if (!this.ReadyAdjustment())
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Unsubscribes first so that no event arrives during teardown; End is sent only while
    /// connected. Clearing the field makes later calls no-ops.
    /// </summary>
    private void termAdjustment()
    {
      if (this.adjManager != null)
      {
        this.adjManager.Error -= this.adjManager_Error;
        this.adjManager.ExecuteCompleted -= this.adjManager_ExecuteCompleted;
        if (this.Axis.IsConnected)
        {
          this.adjManager.End();
        }
        this.adjManager.Dispose();
        this.adjManager = null;
      }
    }

    /// <summary>
    /// Asks for confirmation, creates the manager and subscribes before Ready so that errors raised
    /// during Ready reach adjManager_Error. Only result "00" starts adjusting. "01" shows the alarm
    /// or not-ready warning depending on isAlarmOccurred, "02" the not-supported warning, and any
    /// other code the general one. An exception returns false without a message, and any failure
    /// disposes the manager.
    /// </summary>
    protected bool ReadyAdjustment()
    {
      DialogResult result = MessageManager.Show(MsgID_ConfirmExecute, this.Text, new[] { this.FunctionCaption });
      bool ready = (result == DialogResult.OK);
      if (!ready)
      {
        return false;
      }

      this.adjManager = new AdjustmentManager(SystemConstant.ApplicationCulture);
      this.adjManager.Error += this.adjManager_Error;
      this.adjManager.ExecuteCompleted += this.adjManager_ExecuteCompleted;

      byte axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
      TestOperationTuningService.TestOperationTuningType adjustMode
        = AdjustmentInfoTable[this.AdjustmentMode].AdjustCode;

      bool isAdjusting = false;
      try
      {
        string readyResult = this.adjManager.Ready(axisNo, adjustMode);
        switch (readyResult)
        {
          case "00":
            isAdjusting = true;
            break;
          case "01":
            if (this.isAlarmOccurred())
            {
              MessageManager.Show(MsgID_WarningCantExecAlarm, this.Text, new[] { this.FunctionCaption });
            }
            else
            {
              MessageManager.Show(MsgID_WarningCantExecNotReady, this.Text, new[] { this.FunctionCaption });
            }
            break;
          case "02":
            MessageManager.Show(MsgID_WarningCantExecNotSupport, this.Text, new[] { this.FunctionCaption });
            break;
          default:
            MessageManager.Show(MsgID_WarningCantExec, this.Text, new[] { this.FunctionCaption });
            break;
        }
      }
      catch
      {
      }

      if (!isAdjusting)
      {
        this.adjManager.Dispose();
        this.adjManager = null;
      }

      return isAdjusting;
    }
    #endregion

    /// <summary>
    /// オフセットの書き込みを行う
    /// </summary>
    private bool writeOffsetParameter(decimal writeValue)
    {
      return AxisUtils.WriteParameterValue(this.axisNo, this.offsetParamInfo, writeValue);
    }

    /// <summary>
    /// オフセットの現在値の取得を行う
    /// </summary>
    private bool readOffsetParameter()
    {
      // A null hex string means the read failed, so latestOffsetValue is left unchanged and false
      // is returned.
      string rHex = AxisUtils.ReadParameter(this.axisNo, this.offsetParamInfo);
      if (rHex == null)
      {
        return false;
      }

      // Hex文字列×小数点→数値へ変換
      decimal value = AxisUtils.ParseParameterHexValue(rHex, this.offsetParamInfo);
      this.latestOffsetValue = value;

      return true;
    }

    /// <summary>
    /// モニタの現在値の取得を行う
    /// </summary>
    private bool readMonitorParameter()
    {
      // The conversion runs outside the lock; only the assignment is guarded.
      string rHex = AxisUtils.ReadParameter(this.axisNo, this.monitorParamInfo);
      if (rHex == null)
      {
        return false;
      }

      // Hex文字列×小数点→数値へ変換
      var value = AxisUtils.ParseParameterHexValue(rHex, this.monitorParamInfo);
      lock (this.syncMonitor)
      {
        this.latestMonitorValue = value;
      }

      return true;
    }

    private bool isAlarmOccurred()
    {
      // Parses the axis number again instead of using the axisNo field, so it also works before
      // LoadProcess has set that field.
      byte axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
      return AxisUtils.IsAlarmOccurred(axisNo, this.Axis.TBL500SetupApplicationAddress);
    }

    #endregion




    /// <summary>
    /// components owns the tooltip created in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: texts and positions come from resources. The input's type, decimals and
    /// Min/Max set here are replaced by updateParameterControls at load.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04250));
      this.dFormControlPanel = new System.Windows.Forms.Panel();
      this.dCloseButton = new System.Windows.Forms.Button();
      this.dAdjustGroup = new System.Windows.Forms.GroupBox();
      this.dAdjustTypeSettingPanel = new System.Windows.Forms.Panel();
      this.dAdjustTypeSelectPanel = new System.Windows.Forms.Panel();
      this.dAdjustTypeManualCase = new System.Windows.Forms.RadioButton();
      this.dAdjustTypeAutoCase = new System.Windows.Forms.RadioButton();
      this.dAdjustAutoPanel = new System.Windows.Forms.Panel();
      this.dAdjustAutoResult = new System.Windows.Forms.Label();
      this.dAdjustAutoExecuteButton = new System.Windows.Forms.Button();
      this.dAdjustManualPanel = new System.Windows.Forms.Panel();
      this.dAdjustManualValueSpecify = new System.Windows.Forms.CheckBox();
      this.dAdjustManualDecisionButton = new System.Windows.Forms.Button();
      this.dAdjustManualOffsetRange = new System.Windows.Forms.Label();
      this.dAdjustManualOffsetUnit = new System.Windows.Forms.Label();
      this.dAdjustManualOffsetValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dAdjustTypeCaption = new System.Windows.Forms.Label();
      this.dMonitorGroup = new System.Windows.Forms.GroupBox();
      this.dMonitorAdjustedUnit = new System.Windows.Forms.Label();
      this.dMonitorAdjustedValue = new System.Windows.Forms.Label();
      this.dMonitorAdjustedCaption = new System.Windows.Forms.Label();
      this.dMonitorOffsetUnit = new System.Windows.Forms.Label();
      this.dMonitorOffsetValue = new System.Windows.Forms.Label();
      this.dMonitorOffsetCaption = new System.Windows.Forms.Label();
      this.dControlToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
      this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
      this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
      this.pnlBase.SuspendLayout();
      this.dFormControlPanel.SuspendLayout();
      this.dAdjustGroup.SuspendLayout();
      this.dAdjustTypeSettingPanel.SuspendLayout();
      this.dAdjustTypeSelectPanel.SuspendLayout();
      this.dAdjustAutoPanel.SuspendLayout();
      this.dAdjustManualPanel.SuspendLayout();
      this.dMonitorGroup.SuspendLayout();
      this.dTopMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // ampMotorTypeFlame
      // 
      this.ampMotorTypeFlame.AccessibleDescription = null;
      this.ampMotorTypeFlame.AccessibleName = null;
      resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
      this.ampMotorTypeFlame.BackgroundImage = null;
      this.ampMotorTypeFlame.Font = null;
      this.dControlToolTip.SetToolTip(this.ampMotorTypeFlame, resources.GetString("ampMotorTypeFlame.ToolTip"));
      // 
      // pnlBase
      // 
      this.pnlBase.AccessibleDescription = null;
      this.pnlBase.AccessibleName = null;
      resources.ApplyResources(this.pnlBase, "pnlBase");
      this.pnlBase.BackgroundImage = null;
      this.pnlBase.Font = null;
      this.dControlToolTip.SetToolTip(this.pnlBase, resources.GetString("pnlBase.ToolTip"));
      // 
      // dFormControlPanel
      // 
      this.dFormControlPanel.AccessibleDescription = null;
      this.dFormControlPanel.AccessibleName = null;
      resources.ApplyResources(this.dFormControlPanel, "dFormControlPanel");
      this.dFormControlPanel.BackgroundImage = null;
      this.dFormControlPanel.Controls.Add(this.dCloseButton);
      this.dFormControlPanel.Font = null;
      this.dFormControlPanel.Name = "dFormControlPanel";
      this.dControlToolTip.SetToolTip(this.dFormControlPanel, resources.GetString("dFormControlPanel.ToolTip"));
      // 
      // dCloseButton
      // 
      this.dCloseButton.AccessibleDescription = null;
      this.dCloseButton.AccessibleName = null;
      resources.ApplyResources(this.dCloseButton, "dCloseButton");
      this.dCloseButton.BackgroundImage = null;
      this.dCloseButton.Font = null;
      this.dCloseButton.Name = "dCloseButton";
      this.dControlToolTip.SetToolTip(this.dCloseButton, resources.GetString("dCloseButton.ToolTip"));
      this.dCloseButton.UseVisualStyleBackColor = true;
      // 
      // dAdjustGroup
      // 
      this.dAdjustGroup.AccessibleDescription = null;
      this.dAdjustGroup.AccessibleName = null;
      resources.ApplyResources(this.dAdjustGroup, "dAdjustGroup");
      this.dAdjustGroup.BackgroundImage = null;
      this.dAdjustGroup.Controls.Add(this.dAdjustTypeSettingPanel);
      this.dAdjustGroup.Controls.Add(this.dAdjustTypeCaption);
      this.dAdjustGroup.Font = null;
      this.dAdjustGroup.Name = "dAdjustGroup";
      this.dAdjustGroup.TabStop = false;
      this.dControlToolTip.SetToolTip(this.dAdjustGroup, resources.GetString("dAdjustGroup.ToolTip"));
      // 
      // dAdjustTypeSettingPanel
      // 
      this.dAdjustTypeSettingPanel.AccessibleDescription = null;
      this.dAdjustTypeSettingPanel.AccessibleName = null;
      resources.ApplyResources(this.dAdjustTypeSettingPanel, "dAdjustTypeSettingPanel");
      this.dAdjustTypeSettingPanel.BackgroundImage = null;
      this.dAdjustTypeSettingPanel.Controls.Add(this.dAdjustTypeSelectPanel);
      this.dAdjustTypeSettingPanel.Controls.Add(this.dAdjustAutoPanel);
      this.dAdjustTypeSettingPanel.Controls.Add(this.dAdjustManualPanel);
      this.dAdjustTypeSettingPanel.Font = null;
      this.dAdjustTypeSettingPanel.Name = "dAdjustTypeSettingPanel";
      this.dControlToolTip.SetToolTip(this.dAdjustTypeSettingPanel, resources.GetString("dAdjustTypeSettingPanel.ToolTip"));
      // 
      // dAdjustTypeSelectPanel
      // 
      this.dAdjustTypeSelectPanel.AccessibleDescription = null;
      this.dAdjustTypeSelectPanel.AccessibleName = null;
      resources.ApplyResources(this.dAdjustTypeSelectPanel, "dAdjustTypeSelectPanel");
      this.dAdjustTypeSelectPanel.BackColor = System.Drawing.Color.Gainsboro;
      this.dAdjustTypeSelectPanel.BackgroundImage = null;
      this.dAdjustTypeSelectPanel.Controls.Add(this.dAdjustTypeManualCase);
      this.dAdjustTypeSelectPanel.Controls.Add(this.dAdjustTypeAutoCase);
      this.dAdjustTypeSelectPanel.Font = null;
      this.dAdjustTypeSelectPanel.Name = "dAdjustTypeSelectPanel";
      this.dControlToolTip.SetToolTip(this.dAdjustTypeSelectPanel, resources.GetString("dAdjustTypeSelectPanel.ToolTip"));
      // 
      // dAdjustTypeManualCase
      // 
      this.dAdjustTypeManualCase.AccessibleDescription = null;
      this.dAdjustTypeManualCase.AccessibleName = null;
      resources.ApplyResources(this.dAdjustTypeManualCase, "dAdjustTypeManualCase");
      this.dAdjustTypeManualCase.BackgroundImage = null;
      this.dAdjustTypeManualCase.Font = null;
      this.dAdjustTypeManualCase.Name = "dAdjustTypeManualCase";
      this.dAdjustTypeManualCase.TabStop = true;
      this.dControlToolTip.SetToolTip(this.dAdjustTypeManualCase, resources.GetString("dAdjustTypeManualCase.ToolTip"));
      this.dAdjustTypeManualCase.UseVisualStyleBackColor = true;
      // 
      // dAdjustTypeAutoCase
      // 
      this.dAdjustTypeAutoCase.AccessibleDescription = null;
      this.dAdjustTypeAutoCase.AccessibleName = null;
      resources.ApplyResources(this.dAdjustTypeAutoCase, "dAdjustTypeAutoCase");
      this.dAdjustTypeAutoCase.BackgroundImage = null;
      this.dAdjustTypeAutoCase.Font = null;
      this.dAdjustTypeAutoCase.Name = "dAdjustTypeAutoCase";
      this.dAdjustTypeAutoCase.TabStop = true;
      this.dControlToolTip.SetToolTip(this.dAdjustTypeAutoCase, resources.GetString("dAdjustTypeAutoCase.ToolTip"));
      this.dAdjustTypeAutoCase.UseVisualStyleBackColor = true;
      // 
      // dAdjustAutoPanel
      // 
      this.dAdjustAutoPanel.AccessibleDescription = null;
      this.dAdjustAutoPanel.AccessibleName = null;
      resources.ApplyResources(this.dAdjustAutoPanel, "dAdjustAutoPanel");
      this.dAdjustAutoPanel.BackColor = System.Drawing.Color.Gainsboro;
      this.dAdjustAutoPanel.BackgroundImage = null;
      this.dAdjustAutoPanel.Controls.Add(this.dAdjustAutoResult);
      this.dAdjustAutoPanel.Controls.Add(this.dAdjustAutoExecuteButton);
      this.dAdjustAutoPanel.Font = null;
      this.dAdjustAutoPanel.Name = "dAdjustAutoPanel";
      this.dControlToolTip.SetToolTip(this.dAdjustAutoPanel, resources.GetString("dAdjustAutoPanel.ToolTip"));
      // 
      // dAdjustAutoResult
      // 
      this.dAdjustAutoResult.AccessibleDescription = null;
      this.dAdjustAutoResult.AccessibleName = null;
      resources.ApplyResources(this.dAdjustAutoResult, "dAdjustAutoResult");
      this.dAdjustAutoResult.AutoEllipsis = true;
      this.dAdjustAutoResult.Font = null;
      this.dAdjustAutoResult.Name = "dAdjustAutoResult";
      this.dControlToolTip.SetToolTip(this.dAdjustAutoResult, resources.GetString("dAdjustAutoResult.ToolTip"));
      // 
      // dAdjustAutoExecuteButton
      // 
      this.dAdjustAutoExecuteButton.AccessibleDescription = null;
      this.dAdjustAutoExecuteButton.AccessibleName = null;
      resources.ApplyResources(this.dAdjustAutoExecuteButton, "dAdjustAutoExecuteButton");
      this.dAdjustAutoExecuteButton.BackgroundImage = null;
      this.dAdjustAutoExecuteButton.Font = null;
      this.dAdjustAutoExecuteButton.Name = "dAdjustAutoExecuteButton";
      this.dControlToolTip.SetToolTip(this.dAdjustAutoExecuteButton, resources.GetString("dAdjustAutoExecuteButton.ToolTip"));
      this.dAdjustAutoExecuteButton.UseVisualStyleBackColor = true;
      // 
      // dAdjustManualPanel
      // 
      this.dAdjustManualPanel.AccessibleDescription = null;
      this.dAdjustManualPanel.AccessibleName = null;
      resources.ApplyResources(this.dAdjustManualPanel, "dAdjustManualPanel");
      this.dAdjustManualPanel.BackColor = System.Drawing.Color.Gainsboro;
      this.dAdjustManualPanel.BackgroundImage = null;
      this.dAdjustManualPanel.Controls.Add(this.dAdjustManualValueSpecify);
      this.dAdjustManualPanel.Controls.Add(this.dAdjustManualDecisionButton);
      this.dAdjustManualPanel.Controls.Add(this.dAdjustManualOffsetRange);
      this.dAdjustManualPanel.Controls.Add(this.dAdjustManualOffsetUnit);
      this.dAdjustManualPanel.Controls.Add(this.dAdjustManualOffsetValue);
      this.dAdjustManualPanel.Font = null;
      this.dAdjustManualPanel.Name = "dAdjustManualPanel";
      this.dControlToolTip.SetToolTip(this.dAdjustManualPanel, resources.GetString("dAdjustManualPanel.ToolTip"));
      // 
      // dAdjustManualValueSpecify
      // 
      this.dAdjustManualValueSpecify.AccessibleDescription = null;
      this.dAdjustManualValueSpecify.AccessibleName = null;
      resources.ApplyResources(this.dAdjustManualValueSpecify, "dAdjustManualValueSpecify");
      this.dAdjustManualValueSpecify.BackgroundImage = null;
      this.dAdjustManualValueSpecify.Font = null;
      this.dAdjustManualValueSpecify.Name = "dAdjustManualValueSpecify";
      this.dControlToolTip.SetToolTip(this.dAdjustManualValueSpecify, resources.GetString("dAdjustManualValueSpecify.ToolTip"));
      this.dAdjustManualValueSpecify.UseVisualStyleBackColor = true;
      // 
      // dAdjustManualDecisionButton
      // 
      this.dAdjustManualDecisionButton.AccessibleDescription = null;
      this.dAdjustManualDecisionButton.AccessibleName = null;
      resources.ApplyResources(this.dAdjustManualDecisionButton, "dAdjustManualDecisionButton");
      this.dAdjustManualDecisionButton.BackgroundImage = null;
      this.dAdjustManualDecisionButton.Font = null;
      this.dAdjustManualDecisionButton.Name = "dAdjustManualDecisionButton";
      this.dControlToolTip.SetToolTip(this.dAdjustManualDecisionButton, resources.GetString("dAdjustManualDecisionButton.ToolTip"));
      this.dAdjustManualDecisionButton.UseVisualStyleBackColor = true;
      // 
      // dAdjustManualOffsetRange
      // 
      this.dAdjustManualOffsetRange.AccessibleDescription = null;
      this.dAdjustManualOffsetRange.AccessibleName = null;
      resources.ApplyResources(this.dAdjustManualOffsetRange, "dAdjustManualOffsetRange");
      this.dAdjustManualOffsetRange.AutoEllipsis = true;
      this.dAdjustManualOffsetRange.Font = null;
      this.dAdjustManualOffsetRange.Name = "dAdjustManualOffsetRange";
      this.dControlToolTip.SetToolTip(this.dAdjustManualOffsetRange, resources.GetString("dAdjustManualOffsetRange.ToolTip"));
      // 
      // dAdjustManualOffsetUnit
      // 
      this.dAdjustManualOffsetUnit.AccessibleDescription = null;
      this.dAdjustManualOffsetUnit.AccessibleName = null;
      resources.ApplyResources(this.dAdjustManualOffsetUnit, "dAdjustManualOffsetUnit");
      this.dAdjustManualOffsetUnit.AutoEllipsis = true;
      this.dAdjustManualOffsetUnit.Font = null;
      this.dAdjustManualOffsetUnit.Name = "dAdjustManualOffsetUnit";
      this.dControlToolTip.SetToolTip(this.dAdjustManualOffsetUnit, resources.GetString("dAdjustManualOffsetUnit.ToolTip"));
      // 
      // dAdjustManualOffsetValue
      // 
      this.dAdjustManualOffsetValue.AccessibleDescription = null;
      this.dAdjustManualOffsetValue.AccessibleName = null;
      this.dAdjustManualOffsetValue.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dAdjustManualOffsetValue, "dAdjustManualOffsetValue");
      this.dAdjustManualOffsetValue.BackColor = System.Drawing.SystemColors.Window;
      this.dAdjustManualOffsetValue.BackgroundImage = null;
      this.dAdjustManualOffsetValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dAdjustManualOffsetValue.DecimalPlaces = 0;
      this.dAdjustManualOffsetValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dAdjustManualOffsetValue.Font = null;
      this.dAdjustManualOffsetValue.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dAdjustManualOffsetValue.HexaZeroPadding = true;
      this.dAdjustManualOffsetValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.dAdjustManualOffsetValue.InputBackColor = System.Drawing.SystemColors.Window;
      this.dAdjustManualOffsetValue.IsError = false;
      this.dAdjustManualOffsetValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.dAdjustManualOffsetValue.MaxValueHex = "7FFFFFFF";
      this.dAdjustManualOffsetValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.dAdjustManualOffsetValue.MinValueHex = "80000000";
      this.dAdjustManualOffsetValue.Name = "dAdjustManualOffsetValue";
      this.dAdjustManualOffsetValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dAdjustManualOffsetValue.ReadOnly = false;
      this.dAdjustManualOffsetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dAdjustManualOffsetValue.TextX = "00000000";
      this.dAdjustManualOffsetValue.ThousandsSeparator = false;
      this.dControlToolTip.SetToolTip(this.dAdjustManualOffsetValue, resources.GetString("dAdjustManualOffsetValue.ToolTip"));
      this.dAdjustManualOffsetValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // dAdjustTypeCaption
      // 
      this.dAdjustTypeCaption.AccessibleDescription = null;
      this.dAdjustTypeCaption.AccessibleName = null;
      resources.ApplyResources(this.dAdjustTypeCaption, "dAdjustTypeCaption");
      this.dAdjustTypeCaption.Font = null;
      this.dAdjustTypeCaption.Name = "dAdjustTypeCaption";
      this.dControlToolTip.SetToolTip(this.dAdjustTypeCaption, resources.GetString("dAdjustTypeCaption.ToolTip"));
      // 
      // dMonitorGroup
      // 
      this.dMonitorGroup.AccessibleDescription = null;
      this.dMonitorGroup.AccessibleName = null;
      resources.ApplyResources(this.dMonitorGroup, "dMonitorGroup");
      this.dMonitorGroup.BackgroundImage = null;
      this.dMonitorGroup.Controls.Add(this.dMonitorAdjustedUnit);
      this.dMonitorGroup.Controls.Add(this.dMonitorAdjustedValue);
      this.dMonitorGroup.Controls.Add(this.dMonitorAdjustedCaption);
      this.dMonitorGroup.Controls.Add(this.dMonitorOffsetUnit);
      this.dMonitorGroup.Controls.Add(this.dMonitorOffsetValue);
      this.dMonitorGroup.Controls.Add(this.dMonitorOffsetCaption);
      this.dMonitorGroup.Font = null;
      this.dMonitorGroup.Name = "dMonitorGroup";
      this.dMonitorGroup.TabStop = false;
      this.dControlToolTip.SetToolTip(this.dMonitorGroup, resources.GetString("dMonitorGroup.ToolTip"));
      // 
      // dMonitorAdjustedUnit
      // 
      this.dMonitorAdjustedUnit.AccessibleDescription = null;
      this.dMonitorAdjustedUnit.AccessibleName = null;
      resources.ApplyResources(this.dMonitorAdjustedUnit, "dMonitorAdjustedUnit");
      this.dMonitorAdjustedUnit.AutoEllipsis = true;
      this.dMonitorAdjustedUnit.Font = null;
      this.dMonitorAdjustedUnit.Name = "dMonitorAdjustedUnit";
      this.dControlToolTip.SetToolTip(this.dMonitorAdjustedUnit, resources.GetString("dMonitorAdjustedUnit.ToolTip"));
      // 
      // dMonitorAdjustedValue
      // 
      this.dMonitorAdjustedValue.AccessibleDescription = null;
      this.dMonitorAdjustedValue.AccessibleName = null;
      resources.ApplyResources(this.dMonitorAdjustedValue, "dMonitorAdjustedValue");
      this.dMonitorAdjustedValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.dMonitorAdjustedValue.Font = null;
      this.dMonitorAdjustedValue.Name = "dMonitorAdjustedValue";
      this.dControlToolTip.SetToolTip(this.dMonitorAdjustedValue, resources.GetString("dMonitorAdjustedValue.ToolTip"));
      // 
      // dMonitorAdjustedCaption
      // 
      this.dMonitorAdjustedCaption.AccessibleDescription = null;
      this.dMonitorAdjustedCaption.AccessibleName = null;
      resources.ApplyResources(this.dMonitorAdjustedCaption, "dMonitorAdjustedCaption");
      this.dMonitorAdjustedCaption.AutoEllipsis = true;
      this.dMonitorAdjustedCaption.Font = null;
      this.dMonitorAdjustedCaption.Name = "dMonitorAdjustedCaption";
      this.dControlToolTip.SetToolTip(this.dMonitorAdjustedCaption, resources.GetString("dMonitorAdjustedCaption.ToolTip"));
      // 
      // dMonitorOffsetUnit
      // 
      this.dMonitorOffsetUnit.AccessibleDescription = null;
      this.dMonitorOffsetUnit.AccessibleName = null;
      resources.ApplyResources(this.dMonitorOffsetUnit, "dMonitorOffsetUnit");
      this.dMonitorOffsetUnit.AutoEllipsis = true;
      this.dMonitorOffsetUnit.Font = null;
      this.dMonitorOffsetUnit.Name = "dMonitorOffsetUnit";
      this.dControlToolTip.SetToolTip(this.dMonitorOffsetUnit, resources.GetString("dMonitorOffsetUnit.ToolTip"));
      // 
      // dMonitorOffsetValue
      // 
      this.dMonitorOffsetValue.AccessibleDescription = null;
      this.dMonitorOffsetValue.AccessibleName = null;
      resources.ApplyResources(this.dMonitorOffsetValue, "dMonitorOffsetValue");
      this.dMonitorOffsetValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.dMonitorOffsetValue.Font = null;
      this.dMonitorOffsetValue.Name = "dMonitorOffsetValue";
      this.dControlToolTip.SetToolTip(this.dMonitorOffsetValue, resources.GetString("dMonitorOffsetValue.ToolTip"));
      // 
      // dMonitorOffsetCaption
      // 
      this.dMonitorOffsetCaption.AccessibleDescription = null;
      this.dMonitorOffsetCaption.AccessibleName = null;
      resources.ApplyResources(this.dMonitorOffsetCaption, "dMonitorOffsetCaption");
      this.dMonitorOffsetCaption.AutoEllipsis = true;
      this.dMonitorOffsetCaption.Font = null;
      this.dMonitorOffsetCaption.Name = "dMonitorOffsetCaption";
      this.dControlToolTip.SetToolTip(this.dMonitorOffsetCaption, resources.GetString("dMonitorOffsetCaption.ToolTip"));
      // 
      // dTopMenu
      // 
      this.dTopMenu.AccessibleDescription = null;
      this.dTopMenu.AccessibleName = null;
      resources.ApplyResources(this.dTopMenu, "dTopMenu");
      this.dTopMenu.BackgroundImage = null;
      this.dTopMenu.Font = null;
      this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Help});
      this.dTopMenu.Name = "dTopMenu";
      this.dControlToolTip.SetToolTip(this.dTopMenu, resources.GetString("dTopMenu.ToolTip"));
      // 
      // dTopMenu_Help
      // 
      this.dTopMenu_Help.AccessibleDescription = null;
      this.dTopMenu_Help.AccessibleName = null;
      resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
      this.dTopMenu_Help.BackgroundImage = null;
      this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
      this.dTopMenu_Help.Name = "dTopMenu_Help";
      this.dTopMenu_Help.ShortcutKeyDisplayString = null;
      // 
      // dTopMenu_HelpManual
      // 
      this.dTopMenu_HelpManual.AccessibleDescription = null;
      this.dTopMenu_HelpManual.AccessibleName = null;
      resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
      this.dTopMenu_HelpManual.BackgroundImage = null;
      this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS04200.Properties.Resources.ToolIcon_HelpManual;
      this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
      this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
      // 
      // FrmSS04250
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.dAdjustGroup);
      this.Controls.Add(this.dMonitorGroup);
      this.Controls.Add(this.dFormControlPanel);
      this.Controls.Add(this.dTopMenu);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.MainMenuStrip = this.dTopMenu;
      this.MaximizeBox = false;
      this.Name = "FrmSS04250";
      this.dControlToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.Controls.SetChildIndex(this.dTopMenu, 0);
      this.Controls.SetChildIndex(this.pnlBase, 0);
      this.Controls.SetChildIndex(this.dFormControlPanel, 0);
      this.Controls.SetChildIndex(this.dMonitorGroup, 0);
      this.Controls.SetChildIndex(this.dAdjustGroup, 0);
      this.pnlBase.ResumeLayout(false);
      this.dFormControlPanel.ResumeLayout(false);
      this.dAdjustGroup.ResumeLayout(false);
      this.dAdjustTypeSettingPanel.ResumeLayout(false);
      this.dAdjustTypeSelectPanel.ResumeLayout(false);
      this.dAdjustTypeSelectPanel.PerformLayout();
      this.dAdjustAutoPanel.ResumeLayout(false);
      this.dAdjustManualPanel.ResumeLayout(false);
      this.dAdjustManualPanel.PerformLayout();
      this.dMonitorGroup.ResumeLayout(false);
      this.dTopMenu.ResumeLayout(false);
      this.dTopMenu.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
