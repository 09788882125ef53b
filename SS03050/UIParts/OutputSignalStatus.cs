/*
 * Shows one output-signal row: a title, an optional read-only editor for a condition value, and an
 * on/off status label. The three-argument constructor builds the editor from the condition's
 * address info, docks it in the middle panel and keeps both address infos. Condition reads or
 * writes through whichever editor was built, turning table values into and out of hex text. Status
 * only repaints the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using static CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS03050.Properties;
 
namespace CalvaVik.SetupSystem.SS03050.UIParts {
	/// <summary>
	/// 監視機能選択詳細画面「出力信号設定項目」バーツUserControl
	/// </summary>
	public partial class OutputSignalStatus : UserControl {
		public AppAddrInfo InfoCondition = null;
		/// <summary>
		/// Condition reads and writes through this editor and returns null while it is unset.
		/// </summary>
		public IParameterEditControl EditItemCondition = null;
		public AppAddrInfo InfoStatus = null;

		#region 初期化
		/// <summary>
		/// Leaves the title empty and the public fields null, so Condition reads as null and
		/// assignments to it do nothing.
		/// </summary>
		public OutputSignalStatus() {
			InitializeComponent();
		}

		public OutputSignalStatus(string itemTitle, AppAddrInfo infoCondition, AppAddrInfo infoStatus) {
			InitializeComponent();
			initDisplayItems(itemTitle, infoCondition, infoStatus);
		}
		#endregion

		#region プロパティ

		public decimal? Condition {
			get {
				NumberParameterEdit numConcition = EditItemCondition as NumberParameterEdit;
				if (numConcition != null) {
					return numConcition.Value;
				} else {
					TableParameterEdit tblConcition = EditItemCondition as TableParameterEdit;
					if (tblConcition != null) {
						// A table editor holds hex text, so a Value of "1A" gives 26.
						return Convert.ToInt32(tblConcition.Value.ToString(), 16);
					} else {
						return null;
					}
				}
			}
			set {
				NumberParameterEdit numConcition = EditItemCondition as NumberParameterEdit;
				if (numConcition != null) {
					numConcition.Value = value.Value;
				} else {
					TableParameterEdit tblConcition = EditItemCondition as TableParameterEdit;
					if (tblConcition != null) {
						int intValue = decimal.ToInt32(value.Value);
						// Truncates toward zero, then writes at least two uppercase hex digits:
						// 26.7 becomes 26 and then "1A", and 5 becomes "05". For either editor
						// type the assigned value must be non-null.
						tblConcition.Value = intValue.ToString("X2");
					}
				}
			}
		}

		private bool status;
		public bool Status {
			get { return status; }
			set {
				status = value;
				string statusText = status ? Properties.Resources.StatusEnabled : Properties.Resources.StatusDisabled;
				// true shows the enabled text on LawnGreen, false the disabled text on White.
				Color statusColor = status ? Color.LawnGreen : Color.White;
				lblStatus.Text = statusText;
				lblStatus.BackColor = statusColor;
			}
		}
        #endregion

		#region プライベートメソッド
		/// <summary>
		/// 画面表示の初期化
		/// </summary>
		/// <param name="itemTitle"></param>
		/// <param name="infoCondition"></param>
		/// <param name="infoStatus"></param>
		private void initDisplayItems(string itemTitle, AppAddrInfo infoCondition, AppAddrInfo infoStatus) {
			// 項目設定
			this.outputSignalTitle.lblMonitorIOItemTitle.Text = itemTitle;
			// 条件判定送信入力初期化
			if (infoCondition != null) {
				IParameterEditControl editItemCondition = makeEditItem(infoCondition);
				// The editor only displays the value here, with link, range and unit switched off.
				editItemCondition.ReadOnly = true;
				editItemCondition.LinkEnabled = false;
				editItemCondition.RangeVisible = false;
				editItemCondition.UnitVisible = false;
				Control pCtrl = editItemCondition as Control;
				// TabIndex follows the count of controls already in the panel, so the first editor
				// gets 0.
				pCtrl.TabIndex = this.pnlEditCtrl.Controls.Count;
				pCtrl.Dock = DockStyle.Top;
				this.pnlEditCtrl.Controls.Add(pCtrl);
				// The z-order set here also decides where it stacks among other top-docked
				// controls.
				pCtrl.BringToFront();
				this.EditItemCondition = editItemCondition;
			} else {
				// With no condition, EditItemCondition stays null after construction, so Condition
				// returns null.
				this.pnlEditCtrl.Controls.Clear();
			}
			this.InfoCondition = infoCondition;
			// ステータス表示初期化
			this.lblStatus.Visible = (infoStatus != null) ? true : false;
			this.InfoStatus = infoStatus;
		}

		/// <summary>
		/// EditItemを構築する
		/// Nコマンドの場合はNumberParameterEditを作る
		/// Tコマンドの場合はTableParameterEditを作る
		/// </summary>
		/// <param name="addrInfo"></param>
		/// <returns></returns>
		private IParameterEditControl makeEditItem(AppAddrInfo addrInfo) {
			IParameterEditControl editItem = null;
			// Only a DataType of exactly "10" gives the table editor; any other value gets the
			// number editor.
			if (addrInfo.DataType == "10") {
				TableParameterEdit editTable = new TableParameterEdit();
				editTable.InfoVisible = false;
				editTable.InfoEnabled = false;
				editItem = editTable;
				ParamUtils.InitTableEditControl(addrInfo, editTable, true);
			} else {
				NumberParameterEdit editNum = new NumberParameterEdit();
				editNum.InfoVisible = false;
				editNum.InfoEnabled = false;
				editItem = editNum;
				ParamUtils.InitNumberEditControl(addrInfo, editNum, true);
			}
			return editItem;
		}
		#endregion
    }
}
