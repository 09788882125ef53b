/*
 * Shows live adaptive notch filter values read from the amp for one axis and, on request, copies
 * them into the matching setting parameters. PrepareLoad builds the list of monitor/setting
 * address pairs from the address table, creates one display control per address and registers the
 * monitor addresses with dParamMonitor; OnLoad then reads the current settings and starts
 * monitoring. Each monitor reception stores the latest value in its pair, and the save button
 * writes those stored values to the settings, optionally writes the table standard values to the
 * init addresses, then rereads the settings. A memory-written notification for this axis sets a
 * flag that makes activation reread the settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00510;
using static CalvaVik.SetupSystem.SS00020.DataTypeUtil;
using static CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager;
using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;

namespace CalvaVik.SetupSystem.SS04130 {
	public partial class FrmSaveAdaptiveNotch : SS00100.FrmSS00101 {

		private const string MsgID_ErrorIllegalDatabaseContent = "MSG_E020";
		private const string MsgID_WarningCantExec = "MSG_W062";

		/// <summary>
		/// Division key for every table lookup in this form: codes 000–009 are monitor rows,
		/// 020–029 the paired setting rows, and 040–049 the rows reset by the option.
		/// </summary>
		private const string DBAppDivAdaptNotch = "154";
		private const int ParamMonitorInterval = 1000;

		/// <summary>
		/// Set first in OnFormClosed and checked both before queuing and inside the queued
		/// delegate, so monitor callbacks that arrive after closing never touch controls.
		/// </summary>
		private bool isClosed;
		/// <summary>
		/// Set by CommunicationManager_MemoryWritten; OnActivated rereads the settings while it is
		/// true and the axis is connected.
		/// </summary>
		private bool ampExtUpdated;
		/// <summary>
		/// MonitorParamValue holds the last received monitor value and is what the save writes;
		/// being a decimal it is 0 until the first reception.
		/// </summary>
		private class NotchParamInfo { public AppAddrInfo MonitorParamInfo { set; get; } public AppAddrInfo SettingParamInfo { set; get; } public ParamMonitorControl MonitorParamCtrl { set; get; } public ParamMonitorControl SettingParamCtrl { set; get; } public decimal MonitorParamValue { set; get; } }
		private List<NotchParamInfo> notchParamInfos = new List<NotchParamInfo>();
		/// <summary>
		/// Each init address mapped to its table StandardValue, parsed once at load and written
		/// unchanged by initAdaptNotchParameters.
		/// </summary>
		private Dictionary<AppAddrInfo, decimal> initParamInfos = new Dictionary<AppAddrInfo, decimal>();

		public FrmSaveAdaptiveNotch() {
			InitializeComponent();
		}

		#region 初期化
		/// <summary>
		/// The init calls must run in this order because the control and monitor setup both iterate
		/// the pairs built first. Returns false on a failed password check or any exception;
		/// SetupApplicationException shows its own message with an icon chosen by its level, while
		/// other exceptions are logged and shown as the generic cannot-execute message.
		/// </summary>
		public override bool PrepareLoad() {
			try {
				// パスワード認証
				var auth = base.Axis.PasswordCheck(this);
				if(!auth) {
					return false;
				}

				//　ノッチフィルタパラメータ情報の初期化
				initNotchParametersInfo();
				// ノッチフィルタパラメータ情報に基づくコントロールの初期化
				initNotchParametersControls();
				// パラメータ監視の初期化
				initParameterMonitor();
				// その他
				initForm();
			}
			catch(SetupApplicationException ex) {
				var icon = ex.ErrorType == SetupApplicationException.ErrorLevel.Warning ? MessageManager.MessageType.Warning : MessageManager.MessageType.Error;
				MessageManager.Show(ex.Message, Text, icon);
				return false;
			}
			catch(Exception ex) {
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(MsgID_WarningCantExec, Text, new string[] { base.FormFunctionTitle });
				return false;
			}
			return true;
		}

		/// <summary>
		/// Refuses a new form for the same amp axis if that form excludes test operation; the
		/// exclusion message is skipped when the new form is another instance of this type.
		/// </summary>
		public override bool IsNewFormOpen(FrmSS00101 openingForm) {
			if(openingForm.OpenKBN == OPEN_KBN.AMP && openingForm.Axis != null && openingForm.Axis.AxisNo == base.Axis.AxisNo && openingForm.ExclusiveForms.HasFlag(FORM_TYPE.TestOperation)) {
				if(!openingForm.GetType().Equals(GetType()))
				{
					base.ShowExclusiveMessage();
				}
				return false;
			}
			return true;
		}

		public override FORM_TYPE ExclusiveForms
		{
			// 試運転・チューニング系の画面を排他する
			get { return FORM_TYPE.TestOperation | FORM_TYPE.Autotuning | FORM_TYPE.Tuning | FORM_TYPE.ServoTuning; }
		}

		/// <summary>
		/// Event subscriptions are skipped in the designer; they are undone in OnFormClosed.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			if(DesignMode) {
				return;
			}

			base.Axis.ConnectStateChanged += axis_ConnectStateChanged;

			ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten += CommunicationManager_MemoryWritten;

			// ユーザパラメータの初期化
			loadSettingParameters();
			// パラメータ監視の開始
			dParamMonitor.Start();
		}

		protected override void OnActivated(EventArgs e) {
			base.OnActivated(e);

			// NVRAM更新時、設定パラメータ再読取
			if(ampExtUpdated && base.Axis.IsConnected) {
				loadSettingParameters();
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e) {
			isClosed = true;

			base.Axis.ConnectStateChanged -= axis_ConnectStateChanged;

			ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten -= CommunicationManager_MemoryWritten;

			base.OnFormClosed(e);
		}

		/// <summary>
		/// A pair is kept only when both its monitor and setting rows exist, e.g. if row 023 is
		/// missing, pair 003/023 is dropped and the rest keep their order. Init rows are optional
		/// and a missing one is simply not reset.
		/// </summary>
		private void initNotchParametersInfo() {
			var topEntries = new[] {
				new { Monitor = "000", Setting = "020" },
				new { Monitor = "001", Setting = "021" },
				new { Monitor = "002", Setting = "022" },
				new { Monitor = "003", Setting = "023" },
				new { Monitor = "004", Setting = "024" },
				new { Monitor = "005", Setting = "025" },
				new { Monitor = "006", Setting = "026" },
				new { Monitor = "007", Setting = "027" },
				new { Monitor = "008", Setting = "028" },
				new { Monitor = "009", Setting = "029" }
			};
			// Clearing first keeps a repeated call from adding the pairs twice.
			notchParamInfos.Clear();
			var tbl500 = base.Axis.TBL500SetupApplicationAddress;
			foreach(var item in topEntries) {
				var rowMonitor = tbl500.SelectRow(DBAppDivAdaptNotch, item.Monitor);
				var rowSetting = tbl500.SelectRow(DBAppDivAdaptNotch, item.Setting);
				if(rowMonitor != null && rowSetting != null) {
					var monitorParamInfo = new AppAddrInfo(rowMonitor);
					var settingParamInfo = new AppAddrInfo(rowSetting);
					var parameterInfo = new NotchParamInfo();
					parameterInfo.MonitorParamInfo = monitorParamInfo;
					parameterInfo.SettingParamInfo = settingParamInfo;
					notchParamInfos.Add(parameterInfo);
				}
			}
			// With no usable pair, PrepareLoad shows the illegal-database message and the form
			// does not open.
			if(notchParamInfos.Count <= 0) {
				throw new SetupApplicationException(MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent));
			}
			var initEntries = new[]
			{
				"040","041","042","043","044",
				"045","046","047","048","049"
			};
			initParamInfos.Clear();
			foreach(var item in initEntries) {
				var row = tbl500.SelectRow(DBAppDivAdaptNotch, item);
				if(row != null) {
					var info = new AppAddrInfo(row);
					var value = AxisUtils.ParseNumericDataTypeValue(info.Row.StandardValue, info);
					initParamInfos.Add(info, value);
				}
			}
		}

		private void initNotchParametersControls() {
			using(new LayoutSuspender(dParametersPanel)) {
				using(new LayoutSuspender(dMonitorParametersPanel)) {
					using(new LayoutSuspender(dSettingParametersPanel)) {
						dMonitorParametersPanel.Controls.Clear();
						dSettingParametersPanel.Controls.Clear();
						foreach(var monitorParamInfo in notchParamInfos) {
							monitorParamInfo.MonitorParamCtrl = makeParameterMonitorControl(monitorParamInfo.MonitorParamInfo);
							monitorParamInfo.SettingParamCtrl = makeParameterMonitorControl(monitorParamInfo.SettingParamInfo);
							dMonitorParametersPanel.Controls.Add(monitorParamInfo.MonitorParamCtrl);
							// With DockStyle.Top, the control brought to the front docks last, so
							// each new control sits below the previous one and the list reads top
							// to bottom in pair order.
							monitorParamInfo.MonitorParamCtrl.BringToFront();
							dSettingParametersPanel.Controls.Add(monitorParamInfo.SettingParamCtrl);
							monitorParamInfo.SettingParamCtrl.BringToFront();
						}
					}
				}
			}
			{
				// First() cannot fail here because initNotchParametersInfo throws on an empty
				// list. The label's resource text is used as a format string with the first
				// setting row's standard value as {0} and its unit as {1}.
				var item = notchParamInfos.First();
				dExplain.Text = string.Format(
					dExplain.Text, item.SettingParamInfo.Row.StandardValue, item.SettingParamInfo.Row.Unit);
			}
		}

		/// <summary>
		/// Only monitor addresses are polled; setting values are read on demand by
		/// loadSettingParameters.
		/// </summary>
		private void initParameterMonitor() {
			dParamMonitor.Interval = ParamMonitorInterval;

			dParamMonitor.Optimize = true;

			// 軸情報
			dParamMonitor.AxisNo = base.AxisNo;

			// イベントハンドラ
			dParamMonitor.ReceiveValue += dParamMonitor_ReceiveValue;

			// 監視パラメータ登録
			foreach(var item in notchParamInfos) {
				dParamMonitor.Add(item.MonitorParamInfo);
			}
		}

		private void initForm() {
			dTopMenu_HelpManual.Click += dTopMenu_HelpManual_Click;
			dSaveParameters.Click += dSaveParameters_Click;
		}
		#endregion

		#region イベントハンドラ
		private void dTopMenu_HelpManual_Click(object sender, EventArgs e) {
			try {
				WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_SaveAdaptNotchFilter);
			}
			catch(Exception ex) {
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_E000", Text);
			}
		}

		/// <summary>
		/// Writes the last received monitor values rather than what the setting controls show. The
		/// option checkbox starts checked, so by default the init values are written too; the final
		/// read shows what the amp now holds.
		/// </summary>
		private void dSaveParameters_Click(object sender, EventArgs e) {
			// EEPROM保存
			storeSettingParameters();
			// オプション
			if(dOptDisableAdaptNotch.Checked) {
				// 適応ノッチフィルタ無効化
				initAdaptNotchParameters();
			}
			// 保存値の再読込
			loadSettingParameters();
		}

		/// <summary>
		/// The work is queued to the UI thread; a pair whose address is absent from this reception
		/// keeps its previous value and display.
		/// </summary>
		private void dParamMonitor_ReceiveValue(object sender, ParameterValueMonitor<AppAddrInfo, decimal>.ReceiveValueEventArgs e) {
			asyncUIMethodInvoke(delegate {
				if(!IsHandleCreated || isClosed) {
					return;
				}
				foreach(var notchParamInfo in notchParamInfos) {
					var paramValue = e.ReceiveData.GetValue(notchParamInfo.MonitorParamInfo);
					if(paramValue != null) {
						notchParamInfo.MonitorParamValue = paramValue.Value;
						notchParamInfo.MonitorParamCtrl.ParameterValueControl.Value = paramValue.Value;
					}
				}
			});
		}

		/// <summary>
		/// With the watch filter off, any write to this axis counts as an update; with it on, only
		/// writes overlapping the axis NVRAM range do.
		/// </summary>
		private void CommunicationManager_MemoryWritten(object sender, CommunicationThreadManager.MemoryWrittenEventArgs e) {
			/*
			 * イベント引数e：書込要求メッセージ
			 */
			if(base.Axis != null && base.AxisNo == e.Request.Axis) {
				/*
				 * NVRAM更新完了
				 */
				var isAreaWrited = !ApplicationSettingsManager.Instance.MemoryWriteWatchFilter
									|| e.IsAreaWritten(base.Axis.MemoryNvRamAddress, base.Axis.MemoryNvRamSize);
				if(isAreaWrited) {
					ampExtUpdated = true;
				}
			}
		}

		/// <summary>
		/// Monitoring is stopped when the axis disconnects; nothing here restarts it on reconnect.
		/// </summary>
		private void axis_ConnectStateChanged(object sender, EventArgs e) {
			// ポート開放
			if(!base.Axis.IsConnected) {
				dParamMonitor.Stop();
			}
		}
		#endregion

		#region パラメータI/O
		/// <summary>
		/// A null read leaves that setting control showing its previous value.
		/// </summary>
		private void loadSettingParameters() {
			foreach(var notchParamInfo in notchParamInfos) {
				var settingParam = AxisUtils.ReadParameterValue(base.AxisNo, notchParamInfo.SettingParamInfo);
				if(settingParam != null) {
					notchParamInfo.SettingParamCtrl.ParameterValueControl.Value = settingParam.Value;
				}
			}
		}

		private void storeSettingParameters() {
			foreach(var notchParamInfo in notchParamInfos) {
				AxisUtils.WriteParameterValue(base.AxisNo, notchParamInfo.SettingParamInfo, notchParamInfo.MonitorParamValue);
			}
		}
		#endregion

		#region 共通関数
		private void initAdaptNotchParameters() {
			foreach(var item in initParamInfos) {
				var info = item.Key;
				var value = item.Value;
				AxisUtils.WriteParameterValue(base.AxisNo, info, value);
			}
		}

		/// <summary>
		/// Value type, decimal places and min/max limits all come from the address row, so entry is
		/// bounded by the table's lower and upper limits.
		/// </summary>
		private ParamMonitorControl makeParameterMonitorControl(SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo) {
			var c = new ParamMonitorControl();
			c.Dock = DockStyle.Top;
			c.TabStop = false;
			c.ParameterName = addrInfo.Row.Symbol;
			c.ParameterUnit = ParamUtils.FormatParamUnit(addrInfo);
			c.ParameterNameTip = addrInfo.ParameterName + "(" + addrInfo.Row.Symbol + ")";
			c.ParameterValueControl.DataType = GetDataType((int)addrInfo.DataLen, addrInfo.Signed);
			c.ParameterValueControl.UnderLen = (int)addrInfo.DecimalPlaces;
			c.ParameterValueControl.MinValue = AxisUtils.ParseNumericDataTypeValue(addrInfo.Row.LimitLower, addrInfo);
			c.ParameterValueControl.MaxValue = AxisUtils.ParseNumericDataTypeValue(addrInfo.Row.LimitUpper, addrInfo);
			return c;
		}

		/// <summary>
		/// BeginInvoke queues the action without waiting; an exception from queuing, such as the
		/// handle being destroyed after the check, is only written to the debug log.
		/// </summary>
		private void asyncUIMethodInvoke(MethodInvoker action) {
			MethodInvoker invoker = null;
			if(!IsHandleCreated || isClosed) {
				return;
			}
			try {
				if(invoker == null) {
					invoker = delegate {
						action();
					};
				}
				BeginInvoke(invoker);
			}
			catch(Exception ex) {
				LogManager.WriteDebugLog(ex);
			}
		}
		#endregion
	}
}
