/*
 * Shows a fixed dialog listing axis numbers, plus optional "Online" and "Offline" entries, and
 * reports the chosen value through SelectedValue. Each entry is a ChoiceItem that pairs the
 * returned value with the text the list shows. The constructor fills the list, picks the initial
 * selection and sets OK's enabled state. The list handlers keep OK in step with the selection, and
 * a double-click closes the dialog with OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01023
{
	/// <summary>
	/// 軸選択画面。機能を実行する軸（軸番号）、接続中の全軸（"Online"）、ファイル（"Offline"）から一つを選ぶ。
	/// </summary>
	public partial class FrmSS01023 : Form
	{
		/// <summary> 選択値: 接続中の全軸 </summary>
		public const string VALUE_ONLINE = "Online";
		/// <summary> 選択値: オフライン（ファイル） </summary>
		public const string VALUE_OFFLINE = "Offline";

		/// <summary>
		/// 軸選択画面
		/// </summary>
		/// <param name="axesNo">選択できる軸番号（string）</param>
		/// <param name="selectedAxis">初期選択の軸番号（なしは null）</param>
		/// <param name="withOnline">"Online" を選択肢に含める</param>
		/// <param name="withOffline">"Offline" を選択肢に含める</param>
		public FrmSS01023(ArrayList axesNo, string selectedAxis, bool withOnline, bool withOffline)
		{
			InitializeComponent();

			// 軸番号（表示文字列は非表示ラベルに持つ）
			foreach (string axisNo in axesNo)
			{
				// dAxisCaption.Text serves as a format string, so a {0} in it takes the axis
				// number. Each element of axesNo is cast to string by the foreach.
				dAxisList.Items.Add(new ChoiceItem(axisNo, string.Format(dAxisCaption.Text, axisNo)));
			}
			if (withOnline)
			{
				dAxisList.Items.Add(new ChoiceItem(VALUE_ONLINE, dOnlineCaption.Text));
			}
			if (withOffline)
			{
				dAxisList.Items.Add(new ChoiceItem(VALUE_OFFLINE, dOfflineCaption.Text));
			}

			// 初期選択：指定の軸、なければ先頭
			foreach (ChoiceItem item in dAxisList.Items)
			{
				// The match is by exact string content, so "0a" does not select "0A".
				if (item.Value == selectedAxis)
				{
					dAxisList.SelectedItem = item;
					break;
				}
			}
			// Falls back to the first entry when nothing matched. An empty list stays unselected.
			if (dAxisList.SelectedIndex < 0 && 0 < dAxisList.Items.Count)
			{
				dAxisList.SelectedIndex = 0;
			}
			// With no entries OK stays disabled, so the dialog can only be cancelled.
			dOK.Enabled = 0 <= dAxisList.SelectedIndex;
		}

		/// <summary>
		/// 選択値（軸番号、"Online" または "Offline"）
		/// </summary>
		public string SelectedValue
		{
			get
			{
				ChoiceItem item = dAxisList.SelectedItem as ChoiceItem;
				// Returns null when nothing is selected.
				return item == null ? null : item.Value;
			}
		}

		private void dAxisList_SelectedIndexChanged(object sender, EventArgs e)
		{
			dOK.Enabled = 0 <= dAxisList.SelectedIndex;
		}

		private void dAxisList_DoubleClick(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal dialog, and this only happens while an entry
			// is selected.
			if (0 <= dAxisList.SelectedIndex)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary> 選択肢（値と表示） </summary>
		private class ChoiceItem
		{
			public readonly string Value;
			private readonly string label;

			public ChoiceItem(string value, string label)
			{
				this.Value = value;
				this.label = label;
			}

			/// <summary>
			/// The ListBox shows ToString, so the label is displayed while Value stays hidden.
			/// </summary>
			public override string ToString()
			{
				return label;
			}
		}
	}
}
