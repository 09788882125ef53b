/*
 * Lets the user pick one point data number or an inclusive range, and shows two amp status values
 * for the axis, read-only, refreshed by a polling monitor. Axis and PointData are read in OnLoad
 * to build the display group and the monitor, so they must be assigned before the form loads. Any
 * change to the selection raises EventNoChanged with a start and end number. Execute pauses the
 * monitor, writes the displayed value for code "001" as a hex string into Position of every
 * selected PointDataValue row, raises EventPositionUpdate, restarts the monitor and then shows a
 * modal confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS10000.Data;

using CalvaVik.SetupSystem.SS00001;


namespace CalvaVik.SetupSystem.SS10000
{
	public partial class FrmTeaching : Form
	{
		#region - Const -
		#region - db key -
		/// <summary>
		/// Application division key passed with the codes "000" and "001" to SelectRow in
		/// loadAmpStatusInfos.
		/// </summary>
		private const string DBAppDivPointDataCommon = "400";
		#endregion
		
		/// <summary>
		/// Assigned to ampStatusMonitor.Interval in setAmpStatusMonitor.
		/// </summary>
		private const int AmpStatusMonitorInterval = 1000;
		#endregion



		#region - public field -
		/// <summary>
		/// Supplies AxisNumber and ConnectStateChanged to the monitor; used without a null check in
		/// OnLoad.
		/// </summary>
		public AxisManager Axis;
		/// <summary>
		/// Supplies the address table, the lookup tables for table items and the PointDataValue
		/// rows that Execute overwrites.
		/// </summary>
		public PointDataManager PointData;
		#endregion

		#region - private field -
		/// <summary>
		/// 現在位置、アラーム状態、実トルク監視用パラメータ情報
		/// </summary>
		private Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> ampStatusInfos;
		/// <summary>
		/// 現在位置、アラーム状態、実トルクの監視処理
		/// </summary>
		private AppAddrInfoParamMonitor ampStatusMonitor;

		/// <summary>
		/// フォームが閉じられたことを示すフラグ
		/// </summary>
		private bool isClosed;
		#endregion




		#region - 初期化 -
		/// <summary>
		/// newでインスタンス化した際に呼び出される
		/// </summary>
		public FrmTeaching()
		{
			InitializeComponent();
			// Handlers are wired after InitializeComponent has checked rbOneSelect, so that
			// initial setting raises no EventNoChanged.
			initForm();
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!this.DesignMode) {
				this.Icon = CommonImages.ApplicationIcon;
			}

			base.OnLoad(e);
			// The group and monitor are built here rather than in the constructor, so Axis and
			// PointData assigned after construction are used.
			createGrpMonitorAmpStatus();
			this.ampStatusMonitor.Start();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Set before cleanup so that monitor callbacks already queued with BeginInvoke return
			// without touching the controls.
			this.isClosed = true;

			disposeResources();
			base.OnFormClosing(e);
		}
		#endregion

		#region - Event -
		#region - public event
		/// <summary>
		/// 選択ポインタデータが変更された時に発生する
		/// </summary>
		public event EventHandler<EventNoChangedArgs> EventNoChanged;
		/// <summary>
		/// EventNoChangedのイベントデータ情報クラス
		/// </summary>
		/// <remarks>
		/// 開始位置から終了位置ポインタとして扱う
		/// </remarks>
		public class EventNoChangedArgs : EventArgs
		{
			public EventNoChangedArgs(int start, int end)
			{
				this.StartNo = start;
				this.EndNo = end;
			}

			public int StartNo { get; private set; }
			public int EndNo { get; private set; }
		}

		/// <summary>
		/// 現在位置設定が実行される時に発生する
		/// </summary>
		public event EventHandler<EventArgs> EventPositionUpdate;

		/// <summary>
		/// Each assignment fires the handlers, so subscribers may receive several EventNoChanged
		/// calls. Start is set before End: for (5, 8) with the current end at 3, setting start to 5
		/// first raises end to 5, and then end becomes 8. Values above Maximum make NumericUpDown
		/// throw.
		/// </summary>
		public void SetPointDataNo(int start, int end)
		{
			if (start == end) {
				this.rbOneSelect.Checked = true;
			} else {
				this.rbMultiSelect.Checked = true;
			}
			this.numOnePointData.Value = start;
			this.numPointDataStart.Value = start;
			this.numPointDataEnd.Value = end;
		}

		public void SetMaxPointDataNum(int max)
		{
			// Lowering Maximum below the current Value makes NumericUpDown clamp Value, which
			// raises ValueChanged and EventNoChanged.
			this.numOnePointData.Maximum = max;
			this.numPointDataStart.Maximum = max;
			this.numPointDataEnd.Maximum = max;
		}
		#endregion

		#region - private event
		/// <summary>
		/// フォームのイベント定義をする
		/// </summary>
		void initForm()
		{
			// Both buttons share one handler, and it fires for the button being unchecked as well
			// as for the one being checked.
			this.rbOneSelect.CheckedChanged += new EventHandler(rbSelectMode_CheckedChanged);
			this.rbMultiSelect.CheckedChanged += new EventHandler(rbSelectMode_CheckedChanged);
			this.btnExecute.Click += new EventHandler(btnExecute_Click);
			this.btnClose.Click += new EventHandler(btnClose_Click);
			this.numOnePointData.ValueChanged += new EventHandler(numOnePointData_ValueChanged);
			this.numPointDataStart.ValueChanged += new EventHandler(numPointDataStart_ValueChanged);
			this.numPointDataEnd.ValueChanged += new EventHandler(numPointDataEnd_ValueChanged);
		}

		#region - 0channelでの現在位置、アラーム状態、実トルク監視用 -
		/// <summary>
		/// 現在位置、アラーム状態、実トルク監視用グループボックスを作成する
		/// </summary>
		void createGrpMonitorAmpStatus()
		{
			this.grpMonitorAmpStatus.GroupTitle = Properties.Resources.AmpStatusGroupName;

			this.grpMonitorAmpStatus.ShowOperate = false;
			this.grpMonitorAmpStatus.LinkEnabled = false;
			this.grpMonitorAmpStatus.ReadOnly = true;
			// Configures each edit item: numeric items hide their info, and table items get their
			// lookup table from the row's MasterCode, which Int16.Parse rejects if it is not
			// numeric. The value width absorbs the width of the hidden unit.
			this.grpMonitorAmpStatus.InitEditItem += (s, a) => {
				a.EditItem.RangeVisible = false;
				var numCtrl = a.EditItem as NumberParameterEdit;
				if (numCtrl != null) {
					numCtrl.InfoVisible = false;
					numCtrl.InfoEnabled = false;
					return;
				}
				var tableCtrl = a.EditItem as TableParameterEdit;
				if (tableCtrl != null) {
					tableCtrl.InfoVisible = false;
					tableCtrl.InfoEnabled = false;
					var code = Int16.Parse(a.AddresInfo.Row.MasterCode);
					var tbl = this.PointData.tblItemMngr.GetContextTableItems(code, null);
					tableCtrl.ValueSourceDisplayMember = tbl.NameColumn.ColumnName;
					tableCtrl.ValueSourceValueMember = tbl.ValueColumn.ColumnName;
					tableCtrl.ValueSource = tbl;
					tableCtrl.ValueWidth += tableCtrl.UnitWidth;
					tableCtrl.UnitVisible = false;
				}
			};

			// The infos must be loaded before EditParams is assigned and the monitor is built,
			// because both read ampStatusInfos.
			this.loadAmpStatusInfos();
			this.grpMonitorAmpStatus.EditParams = this.ampStatusInfos.Values.ToArray();
			this.setAmpStatusMonitor();
		}


		/// <summary>
		/// Codes with no matching row are skipped, so the dictionary holds zero, one or two
		/// entries.
		/// </summary>
		void loadAmpStatusInfos()
		{
			var tbl = this.PointData.dsAmpInfo.TBL_500_SetupApplicationAddress;
			var reads = new string[] { "000", "001" };
			this.ampStatusInfos = new Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo>();
			
			foreach (var read in reads) {
				var row = tbl.SelectRow(DBAppDivPointDataCommon, read);
				if (row != null) {
					this.ampStatusInfos.Add(read, new ApplicationAddressInfoManager.AppAddrInfo(row));
				}
			}
		}

		void setAmpStatusMonitor()
		{
			// Subscribed so that the monitor stops when the axis disconnects. disposeResources
			// removes this subscription.
			this.Axis.ConnectStateChanged += new EventHandler(axis_ConnectStateChanged);

			this.ampStatusMonitor = new AppAddrInfoParamMonitor();
			this.ampStatusMonitor.AxisNo = this.Axis.AxisNumber;
			this.ampStatusMonitor.Interval = AmpStatusMonitorInterval;
			foreach (var info in this.ampStatusInfos) {
				this.ampStatusMonitor.Add(info.Value);
			}
			this.ampStatusMonitor.Optimize = true;
			this.ampStatusMonitor.ReceiveValue += new EventHandler<ParameterValueMonitor<ApplicationAddressInfoManager.AppAddrInfo, decimal>.ReceiveValueEventArgs>(ampStatusMonitor_ReceiveValue);
			this.ampStatusMonitor.Error += new EventHandler<ParameterMonitor.ErrorEventArgs>(ampStatusMonitor_Error);
		}
		#endregion

		/// <summary>
		/// ポインタデータの選択モードが切り替わったら発生する。
		/// </summary>
		void rbSelectMode_CheckedChanged(object sender, EventArgs e)
		{
			// Ignores the call for the button that just lost its check, so each mode switch raises
			// the event once.
			if (((RadioButton)sender).Checked) {
				int start = 0, end = 0;
				if (this.rbOneSelect.Checked) {
					this.numPointDataStart.Enabled = false;
					this.numPointDataEnd.Enabled = false;
					this.numOnePointData.Enabled = true;
					start = Convert.ToInt32(this.numOnePointData.Value);
					// -1 marks a single selection; raiseEventNoChanged replaces it with start.
					end = -1;
				} else {
					this.numOnePointData.Enabled = false;
					this.numPointDataStart.Enabled = true;
					this.numPointDataEnd.Enabled = true;
					start = Convert.ToInt32(this.numPointDataStart.Value);
					end = Convert.ToInt32(this.numPointDataEnd.Value);
				}
				raiseEventNoChanged(start, end);
			}
		}

		#region - ボタン -
		/// <summary>
		/// 実行ボタンをクリックすると発生する
		/// </summary>
		void btnExecute_Click(object sender, EventArgs e)
		{
			// Polling is paused while positions are written. It restarts before the confirmation
			// dialog, so the display keeps updating while the dialog is open.
			this.ampStatusMonitor.Stop();

			executePositionUpdate();

			this.ampStatusMonitor.Start();

			executeTeachingMassage();
		}

		/// <summary>
		/// 閉じるボタンをクリックすると発生する
		/// </summary>
		void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		/// <summary>
		/// １つのポインタデータを選択する数値エディットの値が変更されると発生する
		/// </summary>
		void numOnePointData_ValueChanged(object sender, EventArgs e)
		{
			var start = Convert.ToInt32(this.numOnePointData.Value);
			// For example, choosing 4 raises EventNoChanged with (4, 4).
			raiseEventNoChanged(start, -1);
		}
		/// <summary>
		/// 複数のポインタデータを選択する数値エディットの値が変更されると発生する
		/// </summary>
		void numPointDataStart_ValueChanged(object sender, EventArgs e)
		{
			var start = this.numPointDataStart.Value;
			var end = this.numPointDataEnd.Value;
			// Keeps start no greater than end. Raising start to 7 while end is 4 sets end to 7,
			// and that re-enters numPointDataEnd_ValueChanged, so one edit raises EventNoChanged
			// twice.
			if (start > end) {
				this.numPointDataEnd.Value = start;
			}
			numMultiPointData_ValueChanged();
		}
		/// <summary>
		/// 複数のポインタデータを選択する数値エディットの値が変更されると発生する
		/// </summary>
		void numPointDataEnd_ValueChanged(object sender, EventArgs e)
		{
			var start = this.numPointDataStart.Value;
			var end = this.numPointDataEnd.Value;
			// Mirror of the start handler: lowering end below start pulls start down to end.
			if (start > end) {
				this.numPointDataStart.Value = end;
			}
			numMultiPointData_ValueChanged();
		}

		void axis_ConnectStateChanged(object sender, EventArgs e)
		{
			// 切断されていたら停止する
			if (!this.Axis.IsConnected) {
				// Only stops the monitor; nothing here restarts it when the axis reconnects.
				this.ampStatusMonitor.Stop();
			}
		}

		void ampStatusMonitor_ReceiveValue(object sender, ParameterValueMonitor<ApplicationAddressInfoManager.AppAddrInfo, decimal>.ReceiveValueEventArgs e)
		{
			// The UI update is posted to the UI thread. Each key in the received data looks up its
			// edit control in the group.
			this.asyncUIMethodInvoke(() => {
				// Checked again because the form may close between posting the update and running
				// it.
				if (!this.IsHandleCreated || this.isClosed) {
					return;
				}
				foreach (var row in e.ReceiveData) {
					var ctrl = this.grpMonitorAmpStatus[row.Key];
					PointDataUtil.SetEditControlValue(ctrl, row.Value.Value);
				}
			});
		}

		void ampStatusMonitor_Error(object sender, ParameterMonitor.ErrorEventArgs e)
		{
			// A read error stops polling and disables the selection, the display and Execute;
			// nothing in this form re-enables them.
			this.asyncUIMethodInvoke(() => {
				this.disabledItemsForReadError();
			});
		}
		#endregion
		#endregion

		#region - private method -
		/// <summary>
		/// ポインタデータの選択情報が変更されたら発生する
		/// </summary>
		void raiseEventNoChanged(int start, int end)
		{
			// With no subscriber nothing happens.
			if (this.EventNoChanged != null) {
				// A negative end means a single selection, so (4, -1) is sent as (4, 4).
				if (end < 0) {
					end = start;
				}
				var arg = new EventNoChangedArgs(start, end);
				this.EventNoChanged(this, arg);
			}
		}

		/// <summary>
		/// 現在位置が更新されたら発生する
		/// </summary>
		void raiseEventPositionUpdate()
		{
			if (this.EventPositionUpdate != null) {
				var arg = new EventArgs();
				this.EventPositionUpdate(this, arg);
			}
		}

		/// <summary>
		/// 別スレッドからのアクセスをUIスレッドに代理させる
		/// </summary>
		void asyncUIMethodInvoke(MethodInvoker action)
		{
			MethodInvoker mi = null;

			// BeginInvoke needs a window handle, and after closing the controls must not be
			// touched, so the call is dropped in either case.
			if (!this.IsHandleCreated || this.isClosed) {
				return;
			}

			try {
				if (mi == null) {
					mi = new MethodInvoker(() => {
						action.Invoke();
					});
				}
				// Queues the action and returns without waiting. Failures of BeginInvoke itself
				// are logged, not rethrown; exceptions thrown later inside the action are not
				// caught here.
				this.BeginInvoke(mi);
			} catch (Exception ex) {
				LogManager.WriteDebugLog(ex);
			}
		}


		/// <summary>
		/// 複数選択を操作したら発生する
		/// </summary>
		void numMultiPointData_ValueChanged()
		{
			var start = Convert.ToInt32(this.numPointDataStart.Value);
			var end = Convert.ToInt32(this.numPointDataEnd.Value);
			raiseEventNoChanged(start, end);
		}

		/// <summary>
		/// Uses the value last displayed for code "001", not a fresh read. If the control has no
		/// value, it returns without writing any row or raising an event.
		/// </summary>
		void executePositionUpdate()
		{
			// Axis0:現在位置を更新する
			var appAddrInfo = this.ampStatusInfos["001"];
			var ctrl = this.grpMonitorAmpStatus[appAddrInfo];
			var nullableValue = PointDataUtil.GetEditControlValue(ctrl);

			if (!nullableValue.HasValue) {
				return;
			}

			// データバイナリ抽出
			var value = AxisUtils.ParameterToHexString(nullableValue.Value, appAddrInfo);

			int start = 0, end = 0;
			if (this.rbOneSelect.Checked) {
				start = end = Convert.ToInt32(this.numOnePointData.Value);
			} else {
				start = Convert.ToInt32(this.numPointDataStart.Value);
				end = Convert.ToInt32(this.numPointDataEnd.Value);
			}

			var i = this.PointData.PointDataValue;
			// The range is inclusive: selecting 3 to 5 writes rows 3, 4 and 5 with the same hex
			// string.
			for (var j = start; j <= end; j++) {
				var row = i[j];
				row.Position = value;
			}

			// Raised once, after every selected row has been written.
			raiseEventPositionUpdate();
		}

		void executeTeachingMassage()
		{
			using (var frm = new FrmTeachingExe()) {
				// The dialog title copies this form's text. The message takes the number as {0}
				// for a single selection, or start and end as {0} and {1} for a range.
				frm.FormMsg = this.Text;
				if (this.rbOneSelect.Checked) {
					var msg = Properties.Resources.Msg_ExeOneSelectText;
					var no = Convert.ToInt32(this.numOnePointData.Value);
					frm.SetMsg = String.Format(msg, no);
				} else {
					var msg = Properties.Resources.Msg_ExeMultiSelectText;
					var start = Convert.ToInt32(this.numPointDataStart.Value);
					var end = Convert.ToInt32(this.numPointDataEnd.Value);
					frm.SetMsg = String.Format(msg, start, end);
				}
				// Blocks until the dialog is closed; the using block then disposes it.
				frm.ShowDialog(this);
			}
		}

		/// <summary>
		/// 監視対象の読み込みでエラーがあった場合に呼ばれる。
		/// </summary>
		void disabledItemsForReadError()
		{
			// 動作を停止する
			this.ampStatusMonitor.Stop();
			// UIを操作不可にする
			this.pnlSetPointDataNo.Enabled = false;
			this.pnlMonitorAmpStatus.Enabled = false;
			// Called from the error handler, which runs on the UI thread.
			this.btnExecute.Enabled = false;
		}

		void disposeResources()
		{
			this.ampStatusMonitor.Stop();
			if (this.Axis != null) {
				// Unsubscribing with a new delegate works because delegates compare by target and
				// method; without it, Axis would keep a reference to this closed form.
				this.Axis.ConnectStateChanged -= new EventHandler(axis_ConnectStateChanged);
			}
		}
		#endregion
	}
}
