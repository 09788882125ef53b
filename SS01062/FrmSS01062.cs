// ┏━┓
// ┃ 
// ┣━
// ┃ Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇ設定ダイアログ
// ┗━━━━
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS01061.Util;
using CalvaVik.SetupSystem.SS01062.File;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01062.WizardPages;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS01062.Properties;

namespace CalvaVik.SetupSystem.SS01062
{
	/// <summary>
	/// Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇ　設定画面ダイアログクラスです。
	/// </summary>
	public partial class FrmSS01062 : FrmSS01062_Base
	{
		#region フィールド
		/// <summary>
		/// Created in initPositionTuning during PrepareLoad. OnClosing, OnAxisStateChanged,
		/// btnRun_Click and the reboot handler all dereference it, so PrepareLoad must run before
		/// the form is shown.
		/// </summary>
		private PositionTuningSequence tuningSequence;   // Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇシーケンス管理

		/// <summary>
		/// Reset to Err in PrepareLoad and changed only by execPositionTuning. OnClosing maps it to
		/// the DialogResult.
		/// </summary>
		private PositionTuningSequence.RunResult positionTuningResult = PositionTuningSequence.RunResult.Err;

		/// <summary>
		/// True from the Run click's switch to the reboot page until RebootCompleted. While set,
		/// axis-state changes are ignored and closing runs the reboot page's leave steps.
		/// </summary>
		private bool isRebootting;                      // 再起動中かどうか
		/// <summary>
		/// Null until OnShown, so the first page entry receives null as its previous page.
		/// </summary>
		private PageBase currentPage;					// 現在のページ
		#endregion

		#region 初期化処理
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public FrmSS01062()
			: base()
		{
			InitializeComponent();

			initControls();
		}

		# endregion

		#region 外部公開操作

		#region ＡＭＰ状態確認の実行
		/// <summary>
		/// ＡＭＰステータスが、Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇを実行可能な状態かどうかを判定します。
		/// </summary>
		/// <param name="axisMng">軸情報管理クラス</param>
		/// <param name="errMsg">未対応時のメッセージ
		///     Nullなら対応状態、Nullでないなら未対応状態のメッセージ
		/// </param>
		/// <returns>Trueなら対応状態、Falseなら未対応状態を意味する</returns>
		public static bool IsAmpStatusExecutable(AxisManager axisMng, out string errMsg)
        {
			DSAmpInfo.TBL_500_SetupApplicationAddressRow row;	// TBL500_SetupApplicationAddressテーブルの行

			// 制御指令記憶機能設定
			row = axisMng.TBL500SetupApplicationAddress.SelectRow("610", "000");
			// Rows 610/000 and 610/001 must exist and have a master code, while 020, 030 and 040
			// only need to exist. The first failing check returns false with MSG_E020.
			if (row == null || row.IsMasterCodeNull())
            {
                errMsg = MessageManager.GetMessage("MSG_E020");     // TBL500_SetupApplicationAddressテーブルの行に対する
                                                                    // Masterコードの参照に失敗しました
                return false;
			}

			// パラメータの一時記憶実行
			row = axisMng.TBL500SetupApplicationAddress.SelectRow("610", "001");
			if (row == null || row.IsMasterCodeNull())
            {
				errMsg = MessageManager.GetMessage("MSG_E020");     // TBL500_SetupApplicationAddressテーブルの行に対する
                                                                    // Masterコードの参照に失敗しました
				return false;
			}

			row = axisMng.TBL500SetupApplicationAddress.SelectRow("610", "020");
			if (row == null)
            {
				errMsg = MessageManager.GetMessage("MSG_E020");     // TBL500_SetupApplicationAddressテーブルの行に対する
                                                                    // Masterコードの参照に失敗しました
				return false;
			}

			row = axisMng.TBL500SetupApplicationAddress.SelectRow("610", "030");
			if (row == null)
			{
				errMsg = MessageManager.GetMessage("MSG_E020");     // TBL500_SetupApplicationAddressテーブルの行に対する
                                                                    // Masterコードの参照に失敗しました
				return false;
			}

			row = axisMng.TBL500SetupApplicationAddress.SelectRow("610", "040");
			if (row == null)
			{
				errMsg = MessageManager.GetMessage("MSG_E020");     // TBL500_SetupApplicationAddressテーブルの行に対する
                                                                    // Masterコードの参照に失敗しました
				return false;
			}

			// NULLを返却
			errMsg = null;

			// 対応状態である旨を返却
			return true;
		}
		# endregion

		/// <summary>
		/// 表示直前の初期化を行います。
		/// </summary>
		/// <retruns>
		/// Trueならば正常、Falseならば異常。
		/// </returns>
		public override bool PrepareLoad()
		{
			// Resetting here keeps a result from an earlier showing of this form from carrying
			// over.
			positionTuningResult = PositionTuningSequence.RunResult.Err;

			// 一時記憶パラメータ情報の初期化
			TuningInfo = new TuningCommonInfo();				// 共通情報管理クラスの実体を生成
			AppAddrInfo = new ApplicationAddressInfoManager(	// アプリADDR管理クラスの実体を生成
				Axis.TBL500SetupApplicationAddress,             // TBL500テーブル
				new string[]
				{														// 対象となるグループのインデックス
					"160", 
					"610", 
					"611",
					"612",
					"613",
					"150" 
				});

			// 条件設定の呼出し
			this.pageConditionSetting.PrepareLoad(this);

			// 再起動の呼出し
			this.pageReboot.PrepareLoad(this);

			// If sequence preparation fails, the interruption file is written under the window
			// title, and false tells the caller not to show the dialog. Both pages have already
			// been prepared by then.
			if (!this.initPositionTuning())
			{
				// ファイル:Ｆｒｅｑ割り込み解除リクエストファイル
				string axisName = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
				// This key must match the window title built in OnLoad; the same string is rebuilt
				// wherever an interruption file is written.
				string windowKey = Resources.Title_PositionTuningDialog + "(" + axisName + ")";
				ATuningUtility.CreateFreqInterruptionFile(windowKey);

				return false;
			}

			return true;
		}
		#endregion

		#region フォーム内オーバーライド処理
		/// <summary>
		/// ロード完了時のイベント処理です。
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLoad(EventArgs e)
		{
			string axisName = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
			this.Text = Resources.Title_PositionTuningDialog + "(" + axisName + ")";
			// The condition page's entering step runs before base.OnLoad, while its entered step
			// waits for OnShown, after which currentPage is set.
			this.pageConditionSetting.PageEntering(this.currentPage, TuningCommonInfo.Navigate.Next);

			base.OnLoad(e);
		}
		/// <summary>
		/// フォーム表示完了のイベント処理です。
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			this.pageConditionSetting.PageEntered(this.currentPage, TuningCommonInfo.Navigate.Next);

			this.currentPage = pageConditionSetting;
		}
		/// <summary>
		/// フォーム、アプリケーション終了時のイベント処理です。
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Confirmation is asked only while tuning is running. Answering No cancels the close,
			// and Yes has already written the interruption file inside confirmCancel.
			if (tuningSequence.TuningStatus == PositionTuningSequence.RunStatus.RunTuning)       // 実行状態
			{
				// Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇの設定中キャンセルを確認する
				if (!confirmCancel())
				{
					e.Cancel = true;
					return;
				}
			}

			// OK maps to OK and Redo to Retry. Err, including a result left unchanged after a
			// failed run, maps to Abort.
			switch (this.positionTuningResult)
			{
			case PositionTuningSequence.RunResult.OK:
				// OK
				this.DialogResult = DialogResult.OK;
				break;
			case PositionTuningSequence.RunResult.Redo:
				// Redo
				this.DialogResult = DialogResult.Retry;
				break;
			default:
				// Cancel
				this.DialogResult = DialogResult.Abort;
				break;
			}

			// Closing during a reboot still runs the reboot page's leave steps, with Exit as the
			// reason.
			if (isRebootting)
			{
				this.pageReboot.PageLeaving(this.pageReboot, TuningCommonInfo.Navigate.Exit);
				this.pageReboot.PageLeaved(this.pageReboot, TuningCommonInfo.Navigate.Exit);
			}

			base.OnClosing(e);
		}

		/// <summary>
		/// 軸状態変更時の処理です。
		/// </summary>
		protected override void OnAxisStateChanged()
		{
			// Outside a reboot, an axis-state change while tuning is running writes the
			// interruption file, marks the status Error and closes. Because the status is no
			// longer RunTuning, OnClosing then asks no confirmation.
			if (!isRebootting)          // 再起動中でない
			{
				// アプリケーションの状態が実行状態ならば、
				if (tuningSequence.TuningStatus == PositionTuningSequence.RunStatus.RunTuning)
				{
					string axisName = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
					string windowKey = Resources.Title_PositionTuningDialog + "(" + axisName + ")";
					ATuningUtility.CreateFreqInterruptionFile(windowKey);

					// Errorとして、処理を終了する
					tuningSequence.TuningStatus = PositionTuningSequence.RunStatus.Error;
					Close();
				}
			}
		}

		#endregion

		#region フォームコントロール操作イベント
		/// <summary>
		/// ヘルプ（取扱説明書)メニュー選択時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生元クラス</param>
		/// <param name="e">イベント引数</param>
		private void mnuHelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // A help failure is logged and shown as a system error, and the dialog stays open.
                WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_PositionTuning);
            }
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_E000", Text);          // システムエラー。
			}
		}

		/// <summary>
		/// 実行ボタン押下時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生元クラス</param>
		/// <param name="e">イベント引数</param>
		private void btnRun_Click(object sender, EventArgs e)
		{
			// 実行ボタン操作無効化
			this.btnRun.Enabled = false;

			// Run stays disabled from here on, so the handler cannot run twice. If the condition
			// page refuses to leave, the run ends as Error and the form closes.
			bool isOk = this.pageConditionSetting.PageLeaving(this.pageReboot, TuningCommonInfo.Navigate.Next);
			if (!isOk)
			{
				string axisName = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
				string windowKey = Resources.Title_PositionTuningDialog + "(" + axisName + ")";
				ATuningUtility.CreateFreqInterruptionFile(windowKey);
				tuningSequence.TuningStatus = PositionTuningSequence.RunStatus.Error;

				Close();
				return;
			}

            // 再起動ページに切り替え
            this.pageReboot.PageEntering(this.pageConditionSetting, TuningCommonInfo.Navigate.Next);
			// The steps run in order: reboot page entering, panel swap, current page update,
			// condition page left, and the flag set before the reboot page's entered step, so axis
			// changes from then on are ignored.
			this.visibleConditionSetting(false);
			this.currentPage = this.pageReboot;
			this.pageConditionSetting.PageLeaved(this.pageReboot, TuningCommonInfo.Navigate.Next);

			this.isRebootting = true;
			this.pageReboot.PageEntered(this.pageConditionSetting, TuningCommonInfo.Navigate.Next);
		}

		/// <summary>
		/// キャンセルボタン押下時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生元クラス</param>
		/// <param name="e">イベント引数</param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// 画面を閉じる
			Close();
		}
		#endregion

		#region PageReboot
		/// <summary>
		/// 再起動終了時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生元クラス</param>
		/// <param name="e">イベント引数</param>
		private void pageReboot_RebootCompleted(object sender, EventArgs e)
		{
			// 再起動終了処理
			isRebootting = false;

			this.visibleConditionSetting(true);
			// The condition page is put back in the panel before the reboot page is asked to
			// leave. On refusal, the reboot page is left with Exit and the run ends as Error.
			bool isOk = this.pageReboot.PageLeaving(this.pageReboot, TuningCommonInfo.Navigate.Next);
			if (!isOk)
			{
				this.pageReboot.PageLeaved(this.pageReboot, TuningCommonInfo.Navigate.Exit);

				string axisName = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
				string windowKey = Resources.Title_PositionTuningDialog + "(" + axisName + ")";
				ATuningUtility.CreateFreqInterruptionFile(windowKey);
				tuningSequence.TuningStatus = PositionTuningSequence.RunStatus.Error;

				Close();
				return;
			}

			this.pageReboot.PageLeaved(this.pageReboot, TuningCommonInfo.Navigate.Next);
			// Tuning runs only after the reboot page has fully left.
			this.execPositionTuning();
		}
		#endregion

		#region プライベートメソッド

		#region 初期化メソッド
		/// <summary>
		/// コントロールの初期化処理です。
		/// </summary>
		private void initControls()
		{
			// ウィンドウアイコン
			Icon = CommonImages.ApplicationIcon;

            // ヘルプメニュー
            mnuHelpManual.Click += new EventHandler(mnuHelpManual_Click);

			// 操作ボタン
			btnRun.Click += new EventHandler(btnRun_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);

			// Pageイベント登録
			pageReboot.RebootCompleted += new System.EventHandler(this.pageReboot_RebootCompleted);
		}
		/// <summary>
		/// 条件設定の画面切り替えを行います。
		/// </summary>
		/// <param name="isConditionSetting">条件設定画面ならTrue</param>
		private void visibleConditionSetting(bool isConditionSetting)
		{
			try
			{
				this.pnlMainArea.SuspendLayout();

				// Clear removes both pages from the panel without disposing them, so either page
				// can be added back later.
				this.pnlMainArea.Controls.Clear();

				if (isConditionSetting)
				{
					this.pnlMainArea.Controls.Add(this.pageConditionSetting);
				}
				else
				{
					this.pnlMainArea.Controls.Add(this.pageReboot);
				}
			}
			finally
			{
				// Layout resumes in finally even if adding a page throws.
				this.pnlMainArea.ResumeLayout();
			}
		}

		/// <summary>
		/// 条件設定画面の再起動処理を行います。
		/// </summary>
		/// <param name="prevPage">前ページ</param>
		/// <param name="reason">ナビゲーション理由</param>
		private void reStartConditionSetting(PageBase prevPage, TuningCommonInfo.Navigate reason)
		{
			// The entered step runs only when entering succeeds.
			bool isOk = this.pageConditionSetting.PageEntering(prevPage, reason);
			if (isOk)
			{
				this.pageConditionSetting.PageEntered(prevPage, reason);
			}
		}
		#endregion

		#region Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇのメソッド
		/// <summary>
		/// Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇを初期化します。
		/// </summary>
		/// <reutnrs>
		/// Trueならば正常、Falseならば異常。
		/// </returns>
		private bool initPositionTuning()
		{
			tuningSequence = new PositionTuningSequence(this);

			// The sequence's own preparation result becomes the result of form initialization.
			return tuningSequence.PrepareLoadPositionTuningSequence();
		}

		/// <summary>
		/// Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇを実行します。
		/// </summary>
		private void execPositionTuning()
		{
            // The form is hidden while the sequence runs on this thread, and it is closed
            // afterwards whatever the outcome.
            Hide();
			try
			{
                // If the sequence throws, the exception is caught here and positionTuningResult
                // keeps its previous value.
                positionTuningResult = tuningSequence.StartPositionTuningSequence();
            }
            catch
			{
			}
			Close();
        }

		#endregion

		#region メッセージ表示
		/// <summary>
		/// アプリケーションの終了確認を行うダイアログを表示します。
		/// </summary>
		/// <returns>Yesならば真、Noならば偽</returns>
		private bool confirmCancel()
		{
			// 画面の表題
			string axisName = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
			string windowKey = Resources.Title_PositionTuningDialog + "(" + axisName + ")";
            
            // メッセージを表示
            string message = Resources.Msg_PTuneConfirmSettingCancel;
			// Yes writes the interruption file before returning true, so each caller that closes
			// after a confirmed cancel already has it.
			DialogResult result = MessageBox.Show(this, message, windowKey, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				ATuningUtility.CreateFreqInterruptionFile(windowKey);
				return true;
			}

			return false;
		}
		#endregion
		#endregion
	}
}
