/*
 * Adds per-channel and per-history show and hide to the inherited trace graph, and can bring one
 * history to the front. It turns the Channel and int arguments into the base class's analog flag,
 * channel number and byte index.
 */
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
	/// <summary>
	/// 推奨値導出チューニングのトレース波形グラフです。
	/// 測定共通のトレースグラフに、チャネル・履歴（調整前/調整後）単位の表示切替を加えます。
	/// </summary>
	public class GraphPTuningTrace : GraphTrace
	{
		/// <summary>
		/// チャネルの表示/非表示を切り替えます。
		/// </summary>
		public void SetVisibleCh(Channel ch, bool visible)
		{
			// The analog flag and channel number together select the series in the base graph.
			SetVisible(ch.IsAnalogChannel(), ch.GetNo(), visible);
		}

		/// <summary>
		/// 履歴（0:最新）の表示/非表示を切り替えます。
		/// </summary>
		public void SetHistoryVisible(int histIdx, bool visible)
		{
			base.SetHistoryVisible((byte)histIdx, visible);
		}

		/// <summary>
		/// 指定した履歴を最前面に描画します。
		/// </summary>
		public void SetHistoryFront(int histIdx)
		{
			FrontHistory = (byte)histIdx;
			// Called after the setter so the new front history is drawn at once.
			RefleshGraph();
		}
	}
}
