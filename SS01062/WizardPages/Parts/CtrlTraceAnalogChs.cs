/*
 * Builds a vertical stack of setting views, one for each visible analog channel, and later
 * refreshes the range and offset text shown in them. CreateAnalogChs must run first, because it
 * rebuilds the child controls and the channel-to-view dictionary that UpdateAllRangeOffset reads.
 * Both methods walk TraceAnalogChInfo.AllAnalogChannels and look up each channel in the given
 * dictionary, so every listed channel needs an entry.
 */
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06100.ChCtrl;
using CalvaVik.SetupSystem.SS01062.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
	/// <summary>
	/// ADコントロール群
	/// </summary>
	public partial class CtrlTraceAnalogChs : UserControl
	{
		/// <summary>
		/// ディクショナリ: Channel, UserControl
		/// </summary>
		private Dictionary<Channel, AnalogChSettingView> dicViews = new Dictionary<Channel, AnalogChSettingView>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtrlTraceAnalogChs()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ADを作成
		/// </summary>
		/// <param name="infos"></param>
		public void CreateAnalogChs(IDictionary<Channel, TraceAnalogChInfo> infos)
		{
			try
			{
				this.SuspendLayout();

				this.Controls.Clear();
				dicViews.Clear();

				int idx = 1;

				foreach(var key in TraceAnalogChInfo.AllAnalogChannels )
				{
					// A missing channel key throws KeyNotFoundException; hidden channels get no
					// view.
					var inf = infos[key];
					if( !inf.Visible ) { continue; }

					var view = new AnalogChSettingView(key);
					view.Dock = DockStyle.Top;
					view.TabIndex = idx;
					view.Visible = true;
					view.ChannelColor = inf.DefaultColor;
					view.ParameterName = inf.DisplayNameString;
					view.ParameterUnit = inf.FormattedUnitString;

					this.Controls.Add(view);
					dicViews.Add(key, view);
					// With Dock Top, a control brought to the front is docked after the earlier
					// ones, so each view and its 2-pixel separator line appear below the previous
					// channel.
					view.BringToFront();
					view.CreateControl();

					var lbl = new Label();
					lbl.Height = 2;
					lbl.AutoSize = false;
					lbl.BorderStyle = BorderStyle.Fixed3D;
					lbl.Dock = DockStyle.Top;

					this.Controls.Add(lbl);
					lbl.BringToFront();
					lbl.CreateControl();

					idx++;
				}
			}
			finally
			{
				this.ResumeLayout();
			}

			this.AutoSize = true;
		}

		/// <summary>
		/// オフセット値を更新する。
		/// </summary>
		/// <param name="infos"></param>
		public void UpdateAllRangeOffset(IDictionary<Channel, TraceAnalogChInfo> infos)
		{
			foreach (var key in TraceAnalogChInfo.AllAnalogChannels)
			{
				var inf = infos[key];
				if (!inf.Visible) { continue; }

				// Only visible channels are looked up, matching the ones that got views, so the
				// visibility flags must be the same as they were in CreateAnalogChs.
				var view = dicViews[key];
				view.ParameterInfo = string.Format(Properties.Resources.AnalogChParameterInfoFormat, inf.Range, inf.Offset);
			}
		}
	}
}
