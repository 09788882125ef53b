using System;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01050.WizardPages.Reboot
{
	/// <summary>
	/// ソフトウェアリセット完了待ち画面のためのインターフェイスを提供します。
	/// </summary>
	public interface IResetWaitingPanel
	{
		/// <summary>
		/// 再起動成功またはタイムアウト時に発生するイベントです。
		/// </summary>
		event EventHandler RebootCompleted;

		/// <summary>
		/// 再起動対象の軸を参照または設定します。
		/// </summary>
		AxisManager Axis { get; set; }

		/// <summary>
		/// 再起動処理を開始します。
		/// </summary>
		void BeginReboot();

		/// <summary>
		/// 再起動処理を中断します。
		/// </summary>
		void AbortReboot();

		/// <summary>
		/// このパネルを表現するウィンドウを取得します。
		/// </summary>
		Control Control { get; }
	}
}
