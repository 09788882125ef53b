/*
 * Lets the user assign servo amplifiers to axis numbers 1 to F in AxisList, in one of four ways:
 * by COM port and baud rate, from the connected USB amplifiers, by querying one network address,
 * or by a background scan of an address and port range. Every path builds an AxisManager and
 * passes it to assignAxis, which refuses an occupied axis number. refreshAssignList then redraws
 * the list from AxisList. The axes present at load are kept in mInitialAxes, so removal disposes
 * only axes created on this form. The automatic paths report through showAssignResult, and closing
 * the form cancels a running scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01020.Properties;

namespace CalvaVik.SetupSystem.SS01020
{
	/// <summary>
	/// 通信設定画面。シリアル・USB・ネットワークのサーボアンプを軸番号（1～F）に割り当てる。
	/// </summary>
	/// <remarks>
	/// 呼び出し側が AxisList に現在の割り当てを入れてから表示し、閉じた後の AxisList をプロジェクトに反映する。
	/// </remarks>
	public partial class FrmSS01020USB : Form
	{
		/// <summary> 表示時点の割り当て（この画面で追加して外した軸だけを破棄するため） </summary>
		private List<AxisManager> mInitialAxes;
		/// <summary> ネットワーク探索 </summary>
		private NetworkAutoSearch mSearch;

		/// <summary>
		/// 通信設定画面
		/// </summary>
		public FrmSS01020USB()
		{
			InitializeComponent();
			this.AxisList = new AxisList();

			dAutoAssignUsb.Text = Resources.Button_AutoAssignUsb;
			dSearch.Text = Resources.Button_AutoAssignNetwork;
			dIPAddressHelp.Text = Resources.Help_ManualConnectIPAddress;

			// Axis numbers 1 to 15 are shown as uppercase hex, so 10 appears as "A" and 15 as "F";
			// these strings are also the AxisList keys.
			for (int num = 1; num <= 15; num++)
			{
				dAxisNo.Items.Add(num.ToString("X"));
			}
			dAxisNo.SelectedIndex = 0;

			var asm = ApplicationSettingsManager.Instance;
			dComPort.Items.AddRange(asm.CommunicationManager.GetPortNames());
			// A combo selects its first entry only when it has one, so an empty port list leaves
			// SelectedItem null, which dAddCom_Click refuses.
			if (0 < dComPort.Items.Count) { dComPort.SelectedIndex = 0; }
			dBaudrate.Items.AddRange(asm.BaudrateList);
			if (0 < dBaudrate.Items.Count) { dBaudrate.SelectedIndex = 0; }

			// ネットワーク（探索範囲は設定から）
			if (!asm.NetworkSupport)
			{
				// Only the tab is removed; the search fields below are still filled from the
				// settings.
				dTab.TabPages.Remove(dTabNetwork);
			}
			dSearchStartIP.Text = asm.AutoSearchStartAddress;
			dSearchEndIP.Text = asm.AutoSearchEndAddress;
			dSearchStartPort.Text = asm.AutoSearchStartPort.ToString();
			dSearchEndPort.Text = asm.AutoSearchEndPort.ToString();
			// Manual entry starts from the first address and port of the saved search range.
			dIPAddress.Text = asm.AutoSearchStartAddress;
			dPort.Text = asm.AutoSearchStartPort.ToString();
		}

		/// <summary>
		/// 軸の割り当て（キーは軸番号 "1"～"F"）
		/// </summary>
		public AxisList AxisList { get; private set; }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The snapshot is taken in OnLoad, after the caller has filled AxisList, not in the
			// constructor, where AxisList is still empty.
			mInitialAxes = this.AxisList.Values.ToList();
			refreshAssignList();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// A running scan is cancelled on close; its completion handler still runs and checks
			// IsDisposed before assigning.
			if (mSearch != null && mSearch.IsBusy)
			{
				mSearch.Cancel();
			}
			base.OnFormClosing(e);
		}

		#region 割り当て

		/// <summary>
		/// 割り当て一覧の再表示
		/// </summary>
		private void refreshAssignList()
		{
			dAssignList.BeginUpdate();
			dAssignList.Items.Clear();
			foreach (AxisManager axis in this.AxisList.Values)
			{
				string port;
				switch (axis.ConnectType)
				{
					case AxisManager.ConnectDeviceType.Usb:
						port = Resources.AssignList_USBPort + " " + axis.UsbSerialNumber;
						break;
					case AxisManager.ConnectDeviceType.Network:
						port = axis.NetworkConnect + ":" + axis.NetworkPort;
						break;
					default:
						port = axis.COMPort + " (" + axis.Baudrate + ")";
						break;
				}
				var item = new ListViewItem(new string[] {
					axis.AxisNo, port, axis.AmpModel, axis.MotorModel,
					ApplicationResourceManagerText(axis.IsConnected ? "SS01020_003" : "SS01020_004") });
				// The Tag carries the AxisManager, so dRemove_Click can reach the axis from a
				// selected row.
				item.Tag = axis;
				dAssignList.Items.Add(item);
			}
			dAssignList.EndUpdate();
			// Rebuilding the list clears the selection, so Remove stays disabled until
			// SelectedIndexChanged enables it again.
			dRemove.Enabled = false;
		}

		private static string ApplicationResourceManagerText(string key)
		{
			return SS00000.ApplicationResourceManager.GetString(key);
		}

		/// <summary>
		/// 軸を割り当てる（割り当て済みの軸番号には割り当てない）
		/// </summary>
		/// <returns>割り当てた場合 true</returns>
		private bool assignAxis(AxisManager axis)
		{
			// When the number is taken, the new axis is disposed here and the existing assignment
			// is kept, so a caller must not use the axis after a false result.
			if (this.AxisList.ContainsKey(axis.AxisNo))
			{
				axis.Dispose();
				return false;
			}
			this.AxisList.Add(axis.AxisNo, axis);
			return true;
		}

		private void dRemove_Click(object sender, EventArgs e)
		{
			if (dAssignList.SelectedItems.Count == 0) { return; }
			// One confirmation covers every selected row, and all of them are removed.
			if (MessageManager.Show(this, "MSG_01020_C002", this.Text) != DialogResult.OK) { return; }

			foreach (ListViewItem item in dAssignList.SelectedItems)
			{
				var axis = (AxisManager)item.Tag;
				this.AxisList.Remove(axis.AxisNo);
				// この画面で追加した軸は呼び出し側が知らないのでここで破棄する
				if (!mInitialAxes.Contains(axis))
				{
					axis.Dispose();
				}
			}
			refreshAssignList();
		}

		private void dAssignList_SelectedIndexChanged(object sender, EventArgs e)
		{
			dRemove.Enabled = 0 < dAssignList.SelectedItems.Count;
		}

		#endregion

		#region シリアル

		private void dAddCom_Click(object sender, EventArgs e)
		{
			if (dComPort.SelectedItem == null || dBaudrate.SelectedItem == null)
			{
				MessageManager.Show(this, "MSG_01020_W001", this.Text);
				return;
			}
			string axisNo = (string)dAxisNo.SelectedItem;
			// Checking before construction shows a specific warning; assignAxis would also refuse
			// the number, but silently.
			if (this.AxisList.ContainsKey(axisNo))
			{
				MessageManager.Show(this, "MSG_01020_W002", this.Text);
				return;
			}
			var axis = new AxisManager(axisNo);
			axis.ConnectType = AxisManager.ConnectDeviceType.Serial;
			axis.COMPort = (string)dComPort.SelectedItem;
			axis.Baudrate = (string)dBaudrate.SelectedItem;
			assignAxis(axis);
			refreshAssignList();
		}

		#endregion

		#region USB

		/// <summary>
		/// 接続されているUSBアンプを、各アンプの軸番号に割り当てる
		/// </summary>
		private void dAutoAssignUsb_Click(object sender, EventArgs e)
		{
			UsbAmpInfo[] usbAmps;
			try
			{
				// A failed USB query is logged and treated as no amplifiers, which leads to the
				// not-found message.
				usbAmps = ApplicationSettingsManager.Instance.CommunicationManager.GetUsbAmplifiers(true);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				usbAmps = new UsbAmpInfo[0];
			}

			int assigned = 0;
			bool failure = false;
			foreach (var group in usbAmps.GroupBy(amp => amp.Axis))
			{
				// 同じ軸番号のアンプが複数ある場合は割り当てない
				if (group.Count() > 1 || group.Key < 0x01 || 0x0F < group.Key) { failure = true; continue; }
				// Reaching here means the group has exactly one amplifier, with an axis from 1 to
				// 15. For example, axes 1, 1 and 2 form groups {1,1} and {2}: group 1 counts as a
				// failure, and axis 2 is assigned if it is free.
				var amp = group.First();
				var axis = new AxisManager(amp.Axis.ToString("X"));
				axis.ConnectType = AxisManager.ConnectDeviceType.Usb;
				axis.UsbDevicePath = amp.DeviceInfo.DevicePath;
				axis.AmpModel = amp.AmpModel;
				axis.MotorModel = amp.MotorModel;
				axis.UsbSerialNumber = amp.SerialNumber;
				if (assignAxis(axis)) { assigned++; } else { failure = true; }
			}
			refreshAssignList();
			// found counts every amplifier read, including skipped ones, so the example above
			// reports 3.
			showAssignResult(usbAmps.Length, assigned, failure);
		}

		#endregion

		#region ネットワーク

		/// <summary>
		/// 指定アドレス・ポートのアンプを問い合わせて、その軸番号に割り当てる
		/// </summary>
		private void dAddNetwork_Click(object sender, EventArgs e)
		{
			IPAddress ip;
			int port;
			if (!parseAddress(dIPAddress.Text, out ip)) { return; }
			if (!parsePort(dPort.Text, out port)) { return; }

			List<NetworkAxisInfo> found;
			try
			{
				// An exception and an empty result both end with the same W006 warning.
				found = ApplicationSettingsManager.Instance.CommunicationManager.GetConnectedNetworkAxis(ip.ToString(), port);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_01020_W006", this.Text);
				return;
			}
			if (found.Count == 0)
			{
				MessageManager.Show(this, "MSG_01020_W006", this.Text);
				return;
			}
			// Query results are mapped to NetworkAmpInfo so that manual entries and scan results
			// share assignNetworkAmps.
			var amps = found.Select(info => new NetworkAmpInfo() {
				Axis = info.AxisNumber, Connect = info.Connect, Port = info.Port, AmpModel = info.AmpModel, MotorModel = info.MotorModel });
			assignNetworkAmps(amps.ToList());
		}

		/// <summary>
		/// 探索範囲のアンプを探して、それぞれの軸番号に割り当てる
		/// </summary>
		private void dSearch_Click(object sender, EventArgs e)
		{
			// While a scan runs, the same button acts as cancel; its text is swapped at the start
			// and restored on completion.
			if (mSearch != null && mSearch.IsBusy)
			{
				mSearch.Cancel();
				return;
			}
			IPAddress startIP, endIP;
			int startPort, endPort;
			if (!parseAddress(dSearchStartIP.Text, out startIP) || !parseAddress(dSearchEndIP.Text, out endIP)) { return; }
			if (!parsePort(dSearchStartPort.Text, out startPort) || !parsePort(dSearchEndPort.Text, out endPort)) { return; }
			// The start and end are compared after NetworkUtil converts each address to an
			// unsigned integer; a start beyond the end is refused before anything is saved.
			if (NetworkUtil.cnvIPv4AddressToUInt32(startIP) > NetworkUtil.cnvIPv4AddressToUInt32(endIP))
			{
				MessageManager.Show(this, "MSG_01040_W001", this.Text);
				return;
			}
			if (startPort > endPort)
			{
				MessageManager.Show(this, "MSG_01040_W002", this.Text);
				return;
			}

			// 探索範囲は次回のために設定へ残す
			var asm = ApplicationSettingsManager.Instance;
			// The range is written to settings only after all four values have passed validation.
			asm.AutoSearchStartAddress = startIP.ToString();
			asm.AutoSearchEndAddress = endIP.ToString();
			asm.AutoSearchStartPort = startPort;
			asm.AutoSearchEndPort = endPort;

			mSearch = new NetworkAutoSearch();
			mSearch.commMngr = asm.CommunicationManager;
			mSearch.startAddress = startIP.ToString();
			mSearch.endAddress = endIP.ToString();
			mSearch.startPort = startPort;
			mSearch.endPort = endPort;
			// 割り当て済みのアドレス・ポートは探さない
			foreach (AxisManager axis in this.AxisList.Values.Where(a => a.ConnectType == AxisManager.ConnectDeviceType.Network))
			{
				int port;
				// An axis whose stored port does not parse as an integer is not added to the
				// ignore list.
				if (int.TryParse(axis.NetworkPort, out port)) { mSearch.addIgnoreNetworkAmp(axis.NetworkConnect, port); }
			}
			// The percentage is clamped to 0..100 because ProgressBar.Value throws outside its
			// default Minimum and Maximum.
			mSearch.ProgressChanged += (s, a) => { dSearchProgress.Value = Math.Max(0, Math.Min(100, a.ProgressPercentage)); };
			mSearch.RunWorkerCompleted += (s, a) =>
			{
				var search = (NetworkAutoSearch)s;
				dSearchProgress.Value = 0;
				dSearch.Text = Resources.Button_AutoAssignNetwork;
				setInputEnabled(true);
				// Progress, button text and inputs are reset first; assignment is then skipped if
				// the form has already been disposed.
				if (this.IsDisposed) { return; }
				assignNetworkAmps(search.FoundNetworkAmps.ToList());
			};
			// The range fields and the other add and remove buttons are disabled for the scan,
			// while dSearch stays enabled so it can cancel.
			setInputEnabled(false);
			dSearch.Text = ApplicationResourceManagerText("SS01023_002");
			// Scan starts the background work, and the results arrive in the RunWorkerCompleted
			// handler above.
			mSearch.Scan();
		}

		/// <summary>
		/// 見つかったネットワークアンプを割り当てる
		/// </summary>
		private void assignNetworkAmps(List<NetworkAmpInfo> amps)
		{
			int assigned = 0;
			bool failure = false;
			foreach (var amp in amps)
			{
				// Each axis is formatted as hex to match the AxisList keys; an amplifier on a
				// taken axis is disposed by assignAxis and counted as a failure.
				var axis = new AxisManager(amp.Axis.ToString("X"));
				axis.ConnectType = AxisManager.ConnectDeviceType.Network;
				axis.NetworkConnect = amp.Connect;
				axis.NetworkPort = amp.Port.ToString();
				axis.AmpModel = amp.AmpModel;
				axis.MotorModel = amp.MotorModel;
				if (assignAxis(axis)) { assigned++; } else { failure = true; }
			}
			refreshAssignList();
			showAssignResult(amps.Count, assigned, failure);
		}

		private void setInputEnabled(bool enabled)
		{
			dSearchStartIP.Enabled = dSearchEndIP.Enabled = dSearchStartPort.Enabled = dSearchEndPort.Enabled = enabled;
			dAddNetwork.Enabled = dAutoAssignUsb.Enabled = dAddCom.Enabled = dRemove.Enabled = enabled;
		}

		private bool parseAddress(string text, out IPAddress ip)
		{
			if (!IPAddress.TryParse(text.Trim(), out ip) || ip.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
			{
				MessageManager.Show(this, "MSG_01020_W003", this.Text);
				return false;
			}
			return true;
		}

		private bool parsePort(string text, out int port)
		{
			// Ports must be 1 to 65535, so "0" and "65536" are refused with W004.
			if (!int.TryParse(text.Trim(), out port) || port < 1 || 65535 < port)
			{
				MessageManager.Show(this, "MSG_01020_W004", this.Text);
				return false;
			}
			return true;
		}

		#endregion

		/// <summary>
		/// 自動割り当ての結果表示
		/// </summary>
		private void showAssignResult(int found, int assigned, bool failure)
		{
			string message;
			// Nothing found takes precedence over failure. For example, 3 found, 1 assigned and
			// failure true gives the failure text plus the already-assigned note.
			if (found == 0)
			{
				message = Resources.AutoAssignMsg_NotFound;
			}
			else if (failure)
			{
				message = Resources.AutoAssignMsg_IncludeFailure + Environment.NewLine + Resources.AutoAssignMsg_Fail_AssignExist;
			}
			else
			{
				message = Resources.AutoAssignMsg_Successful;
			}
			MessageManager.Show(this, message, this.Text, MessageManager.MessageType.Information);
		}
	}
}
