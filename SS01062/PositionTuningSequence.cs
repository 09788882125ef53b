/*
 * Runs one position tuning pass for the host form's axis through three modal dialogs: a
 * tuning-progress dialog, a result dialog and a finish dialog. PrepareLoadPositionTuningSequence
 * creates these forms, gives each the host's Axis, TuningInfo and AppAddrInfo, and calls their
 * PrepareLoad methods. It must run before StartPositionTuningSequence, which uses the forms it
 * created. The run shows the dialogs in order and stops at the first one that does not succeed.
 * TuningStatus records the stage that was reached.
 */
using System.Text;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01061.Util;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS01062
{
    public class PositionTuningSequence
    {
        //---------------------------------------------------
		// 方向転換位置調整・フォーム(前処理中)制御
		//---------------------------------------------------
		private FrmSS01062_DuringTuning frmDuringTuning;
		//---------------------------------------------------
		// 方向転換位置調整・フォーム(結果)制御
		//---------------------------------------------------
		private FrmSS01062_Result frmResult;
		//---------------------------------------------------
		// 方向転換位置調整・フォーム(設定変更済み終了)制御
		//---------------------------------------------------
		private FrmSS01062_FinishAdvanced frmFinishAdvanced;

        /// <summary>
        /// Leaves hostFrm unset. The prepare and run steps read hostFrm, so a usable sequence needs
        /// the host constructor.
        /// </summary>
        public PositionTuningSequence()
		{
        }

        public PositionTuningSequence(FrmSS01062_Base host)
        {
            this.hostFrm = host;
            this.TuningStatus = RunStatus.None;
        }

        // 方向転換位置調整処理の状態
		public RunStatus TuningStatus { get; set; }

		/// <summary>
		/// 方向転換位置調整処理実行前のロード実行
		/// </summary>
		/// <returns> ロード成功した場合はtrue、そうでない場合はfalse </returns>
		public bool PrepareLoadPositionTuningSequence()
		{
			// 前処理中、結果画面、設定変更済み終了画面のフォームを作成する。
			this.frmDuringTuning = new FrmSS01062_DuringTuning();
			// New forms are created on every prepare call, so a second call replaces the forms
			// from the first.
			this.frmResult = new FrmSS01062_Result();
			this.frmFinishAdvanced = new FrmSS01062_FinishAdvanced();

			// 3つのフォームに各パラメータを設定する。
			this.setInfoPositionTuningSequence();

			// 前処理中画面のLoadを行い、トレースデータをセットする。
			bool ret = this.prepareLoad();

			// False means some form's PrepareLoad failed; TuningStatus is left unchanged.
			return ret;
		}

		/// <summary>
		/// 方向転換位置調整処理の実行
		/// </summary>
		/// <returns>実行結果</returns>
		public RunResult StartPositionTuningSequence()
		{
			RunResult ret = RunResult.OK;

			// 方向転換位置調整処理中の開始時にステータスを更新する
			this.TuningStatus = RunStatus.RunTuning;

			// 試運転波形による解析、サーボON,OFF停止、波形サンプリングのトレース指令発行までを行う
			ret = this.runPositionTuning();
			// runPositionTuning returns only OK or CancelEnd, so every non-success dialog close
			// takes this branch.
			if (ret != RunResult.OK)
			{
				#region 異常発生時に一時中断ファイル作成
				// ※ 中断ファイル作成処理
				string aTitle = ApplicationResourceManager.GetString("SS00000_001", hostFrm.Axis.AxisNo);
				// The resource text for the axis is wrapped in parentheses after the dialog title,
				// giving "Title(axis text)".
				aTitle = Properties.Resources.Title_PositionTuningDialog + "(" + aTitle + ")";
				ATuningUtility.CreateFreqInterruptionFile(aTitle);
				#endregion

				// TuningStatus stays RunTuning on this early return.
				return ret;
			}

			// 方向転換位置調整処理中の結果表示時にステータスを更新する
			this.TuningStatus = RunStatus.ResultDisplay;

			// 最終解析を利用して、必要に応じて結果表示
			ret = showResultPositionTuning(this.frmDuringTuning.ResultInfo);
			if (ret != RunResult.OK)
			{
				// Redo, CancelEnd or Err are returned here; status stays ResultDisplay and the
				// finish dialog is skipped.
				return ret;
			}

			// 方向転換位置調整処理中の比較メータ表示時にステータスを更新する
			this.TuningStatus = RunStatus.ComparisonDisplay;

			// 比較メータ画面を表示する
			this.frmFinishAdvanced.StartPosition = FormStartPosition.CenterParent;

			// The finish dialog's DialogResult is not read; reaching this point always yields OK.
			this.frmFinishAdvanced.ShowDialog(this.hostFrm);

			return RunResult.OK;
		}

		/// <summary>
		/// 最終解析結果に応じて結果画面を表示し、その選択結果を返す。
		/// </summary>
		/// <param name="tuningResult">方向転換位置調整処理実行結果</param>
		/// <returns>実行結果</returns>
		private RunResult showResultPositionTuning(TuningResultInfo tuningResult)
		{
			// Err is the default, so any result kind other than the three listed skips the dialog
			// and returns Err.
			RunResult ret = RunResult.Err;

			// 最終解析結果が「成功（OK）」、「運転開始エラー」または「方向転換位置調整完了エラー」の場合、結果を表示
			if (tuningResult.Result == TuningResultInfo.ResultKind.OK ||
				tuningResult.Result == TuningResultInfo.ResultKind.StartError ||
				tuningResult.Result == TuningResultInfo.ResultKind.RetryError)
			{
				// 方向転換位置調整処理中の結果表示画面を表示する
				this.frmResult.StartPosition = FormStartPosition.CenterParent;
				// The owner is set here, so ShowDialog is called without a parent argument.
				this.frmResult.Owner = this.hostFrm;
				this.frmResult.ResultInfo = tuningResult;
				frmResult.ShowDialog();

				// Both OK and Yes count as success. Retry requests Redo, Cancel ends the run, and
				// No or any other button gives Err.
				switch (this.frmResult.DialogResult)
				{
					case DialogResult.OK:
					case DialogResult.Yes:
						ret = RunResult.OK;
						break;

					case DialogResult.Retry:
						ret = RunResult.Redo;
						break;

					case DialogResult.Cancel:
						ret = RunResult.CancelEnd;
						break;

					case DialogResult.No:
					default:
						ret = RunResult.Err;
						break;
				}
			}
			return ret;
		}

		/// <summary>
		/// 各結果表示フォームに必要情報をセットする。
		/// </summary>
		private void setInfoPositionTuningSequence()
		{
			// All three forms get the same host values. This must run after the forms are created
			// and before their PrepareLoad calls.
			this.frmDuringTuning.Axis = this.hostFrm.Axis;
			this.frmDuringTuning.TuningInfo = this.hostFrm.TuningInfo;
			this.frmDuringTuning.AppAddrInfo = this.hostFrm.AppAddrInfo;

			this.frmResult.Axis = this.hostFrm.Axis;
			this.frmResult.TuningInfo = this.hostFrm.TuningInfo;
			this.frmResult.AppAddrInfo = this.hostFrm.AppAddrInfo;

			this.frmFinishAdvanced.Axis = this.hostFrm.Axis;
			this.frmFinishAdvanced.TuningInfo = this.hostFrm.TuningInfo;
			this.frmFinishAdvanced.AppAddrInfo = this.hostFrm.AppAddrInfo;
		}

		/// <summary>
		/// 前処理中フォーム、最終結果フォーム、設定変更済み終了フォームのPrepareLoad処理を呼び出し
		/// </summary>
		/// <returns>前処理中フォーム、最終結果フォーム、設定変更済み終了フォームのPrepareLoad処理が正常に終了した場合はtrue、
		/// そうでない場合はfalse</returns>
		private bool prepareLoad()
		{
			// 試運転中のPrepareLoad処理
			if (!this.frmDuringTuning.PrepareLoad())
			{
				// The first failure stops the chain, so PrepareLoad is not called on the later
				// forms.
				return false;
			}
			// 最終結果画面のPrepareLoad処理
			if (!this.frmResult.PrepareLoad())
			{
				return false;
			}
			// 設定変更済画面のPrepareLoad処理
			if (!this.frmFinishAdvanced.PrepareLoad())
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 試運転波形による解析、サーボON,OFF停止、波形サンプリングのトレース指令発行までを行う。
		/// </summary>
		/// <returns>表示作業実行結果</returns>
		private RunResult runPositionTuning()
		{
			RunResult ret = RunResult.OK;
			this.frmDuringTuning.StartPosition = FormStartPosition.CenterParent;
			this.frmDuringTuning.ShowDialog(this.hostFrm);
			// Only Yes is success. No, Cancel, Retry, Ignore and any other result all collapse
			// into CancelEnd, so the caller cannot tell them apart.
			switch (this.frmDuringTuning.DialogResult)
			{
				case DialogResult.Yes: // 運転成功
					ret = RunResult.OK;
					break;
				case DialogResult.No: // 解析自体のエラー
				case DialogResult.Cancel: // キャンセル
				case DialogResult.Retry: // 方向転換位置調整完了エラー
				case DialogResult.Ignore: // 運転開始エラー
				default:
					ret = RunResult.CancelEnd;
					break;
			}
			return ret;
		}

        //---------------------------------------------------
        // 実行結果
        //---------------------------------------------------
        public enum RunResult
        {
            OK,
            Redo,
            CancelEnd,
            Err
        }

		//---------------------------------
		// 実行ステータス
		//---------------------------------
		public enum RunStatus
		{
			None,
			RunTuning,			// 試運転中
			ResultDisplay,		// 結果表示
			ComparisonDisplay,	// 比較メータ表示
			Error // エラー状態
		}

		//---------------------------------------------------
		// ホストウインドウ
		//---------------------------------------------------
		private FrmSS01062_Base hostFrm { get; set; }
    }
}
