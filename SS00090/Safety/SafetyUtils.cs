/*
 * Writes one parameter to a device's safety-update buffer and has the device commit it, using two
 * values (one for first-generation and one for second-generation OS) that must share an address
 * and data length. WriteParameterValueSafety runs the write sequence in writeParameterSafety and
 * then always sends a finish request carrying the outcome. Each attempt sends stage 1 and then
 * stage 2 through sendParameterSafety, issues an execute command, and polls the status in
 * writeParameterDecision until the written value is reported back. Timeouts are retried, and most
 * hard failures send a false finish before throwing SafetyParameterWriteException.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS00090.Safety
{
	/// <summary>
	/// 安全関連ユーティリティクラス
	/// </summary>
	public static class SafetyUtils
	{
		#region プロパティ
		// 安全アップデート判定サービスの照会間隔(ms)
		static private int safetyUpdateCheckInterval;

		// 安全アップデート判定サービスのタイムアウト時間(秒)
		static private int safetyWriteDecisionTimeout;

		// 安全アップデートの書き込み&送信リトライ回数
		static private int safetyWriteRetryCount;
		#endregion

		#region 初期化処理
		// 静的コンストラクタ
		static SafetyUtils()
		{
			// Decision timeout is fixed at 10 seconds and the retry count at 3, while the poll
			// interval in milliseconds is read from application settings once, when the type is
			// first used.
			SafetyUtils.safetyWriteDecisionTimeout = 10;
			SafetyUtils.safetyWriteRetryCount = 3;
			SafetyUtils.safetyUpdateCheckInterval = ApplicationSettingsManager.Instance.SafetyUpdateCheckInterval;
		}

		#endregion

		#region 外向けメソッド
		/// <summary>
		/// 安全アップデートの書き込みを行う
		/// </summary>
		/// <param name="axisNo">CPU番号</param>
		/// <param name="writeParamFirst">指定した変数の書き込みパラメータ(第一世代OS用)</param>
		/// <param name="writeParamSecond">指定した変数の書き込みパラメータ(第二世代OS用)</param>
		/// <param name="accesser">ネーム・エディタ値取得デリゲート</param>
		public static void WriteParameterValueSafety(byte axisNo, DSParameter.TBL_ParameterInfoRow writeParamFirst,
			DSParameter.TBL_ParameterInfoRow writeParamSecond, Func<DSParameter.TBL_ParameterInfoRow, string> accesser)
		{
			// 安全アップデートの書込み
			var result = writeParameterSafety(axisNo, writeParamFirst, writeParamSecond, accesser);
			// ※書込み成功/失敗に関わらず安全アップデート用バッファを開放する

			// 安全アップデートを正常終了するか判定
			var request = new RequestProcess(axisNo);
			// Reached only if the write sequence returned rather than threw, so the finish carries
			// true or false from that sequence; throwing paths inside it send their own false
			// finish first.
			request.SendService.Add(SafetyMemoryWriteDecisionService.MakeFinish(result));
			AxisUtils.LoggedCommandRequest(request);
			// A failed write is reported first, so when result is false the finish request's own
			// outcome is not checked.
			if (!result)
			{
				// 判定に失敗した場合は書込み失敗とする
				throw new SafetyParameterWriteException("E6");
			}
			else if (request.Result != CommunicationResult.Success)
			{
				// 判定要求が成功しなかった場合は例外発出
				throw new SafetyParameterWriteException("E7");
			}
		}
		#endregion

		#region 内部メソッド
		/// <summary>
		/// 安全アップデートの書き込みを行います
		/// </summary>
		/// <param name="axisNo">CPU番号</param>
		/// <param name="writeParamFirst">書き込みパラメータ(第一世代)</param>
		/// <param name="writeParamSecond">書き込みパラメータ(第二世代)</param>
		/// <param name="accesser">ネーム・エディタ値取得デリゲート</param>
		/// <returns>処理の成否を返します</returns>
		private static bool writeParameterSafety(byte axisNo, DSParameter.TBL_ParameterInfoRow writeParamFirst,
			DSParameter.TBL_ParameterInfoRow writeParamSecond, Func<DSParameter.TBL_ParameterInfoRow, string> accesser)
		{
			// A mismatch throws before any request is sent, so nothing is opened on the device at
			// this point.
			if (writeParamFirst.Address != writeParamSecond.Address
				|| writeParamFirst.DataLen != writeParamSecond.DataLen)
			{
				// 第一世代・第二世代のアドレスとデータ長が違うのは変
				throw new SafetyParameterWriteException("E9");
			}
			// サービスに対してパラメータ情報を設定
			SafetyMemoryWriteService sendService = new SafetyMemoryWriteService();
			sendService.Address = writeParamFirst.Address; // 第一世代と第二世代は同じになるのでどちらを格納してもいい
			int size;
			// DataLen is hex text, so "10" gives a size of 16; unparsable text returns false
			// without sending, and the caller then sends a false finish and throws.
			if (!int.TryParse(writeParamFirst.DataLen, NumberStyles.HexNumber, null, out size))
			{
				return false;
			}
			sendService.Size = size; // 第一世代と第二世代は同じになるのでどちらを格納してもいい
			// リトライ回数満了するまで繰返し
			for (var retry = 0; retry < safetyWriteRetryCount; retry++)
			{
				// デリゲートを基に書込み値を取得
				var writeValueFirst = accesser(writeParamFirst);
				var writeValueSecond = accesser(writeParamSecond);

				// 安全アップデートバッファに対し、第一世代向けパラメータを送信
				sendService.Stage = 1; // 設定書込みは第一世代が先
				sendService.Value = writeValueFirst;
				if (!sendParameterSafety(axisNo, sendService))
				{
					// The caller's finish request is skipped when an exception leaves this method,
					// so the pending update is ended here with a false finish before throwing.
					AxisUtils.LoggedCommandRequest(new RequestProcess(axisNo)
					{
						SendService = { SafetyMemoryWriteDecisionService.MakeFinish(false) }
					});
					throw new SafetyParameterWriteException("E1");
				}

				// 安全アップデートバッファに対し、第二世代向けパラメータを送信
				sendService.Stage = 2; // 第二世代を送信
				sendService.Value = writeValueSecond;
				if (!sendParameterSafety(axisNo, sendService))
				{
					AxisUtils.LoggedCommandRequest(new RequestProcess(axisNo)
					{
						SendService = { SafetyMemoryWriteDecisionService.MakeFinish(false) }
					});
					throw new SafetyParameterWriteException("E2");
				}

				// 安全アップデートコマンドを送信
				var request = new RequestProcess(axisNo);
				request.SendService.Add(SafetyMemoryWriteDecisionService.MakeExecute());
				AxisUtils.LoggedCommandRequest(request);
				// Success goes on to status polling, a frame timeout restarts the whole attempt
				// from stage 1, and any other result aborts.
				if (request.Result == CommunicationResult.Success)
				{
					// 要求成功→何もしない
				}
				else if (request.Result == CommunicationResult.FrameTimeout)
				{
					continue; // リトライする
				}
				else
				{
					// リトライしない方がいいエラー
					AxisUtils.LoggedCommandRequest(new RequestProcess(axisNo)
					{
						SendService = { SafetyMemoryWriteDecisionService.MakeFinish(false) }
					});
					throw new SafetyParameterWriteException("E3");
				}

				// 判定サービスを投げて書込み状況を確認
				var writeResult = writeParameterDecision(axisNo);
				// The reported value must equal both generations' values, so the two delegate
				// results must also be equal to each other for the write to succeed.
				if (writeResult != null
					&& writeResult.Value == writeValueFirst
					&& writeResult.Value == writeValueSecond)
				{
					return true;
				}

				// 判定に失敗した or 書き込まれたデータが異なる場合はリトライ
				continue;
			}
			// Every attempt either timed out on execute or was not confirmed, for example three
			// unconfirmed polls with the retry count of 3.
			return false;
		}

		/// <summary>
		/// リトライ有りの安全アップデートの書き込みを実施する
		/// </summary>
		/// <param name="axisNo">CPU番号</param>
		/// <param name="sendService">安全アップデート用サービス</param>
		/// <returns>リトライを含めて成否を返す</returns>
		private static bool sendParameterSafety(byte axisNo, SafetyMemoryWriteService sendService)
		{
			// パラメータ送信（2相送りの場合は片方の送信）
			for (var retry = 0; retry < safetyWriteRetryCount; retry++)
			{
				// A fresh request is built on each attempt from the service's current Stage and
				// Value.
				var request = new RequestProcess(axisNo);
				request.SendService.Add(sendService.Make());
				AxisUtils.LoggedCommandRequest(request);
				if (request.Result != CommunicationResult.Success)
				{
					// タイムアウト以外の場合は送信失敗
					if (request.Result == CommunicationResult.FrameTimeout)
					{
						continue;
					}
					return false;
				}
				// 戻りに含まれる値の確認を行う
				var writeValue = sendService.ParseWriteValue(request.RecvService.FirstOrDefault());
				// A successful reply whose echoed value differs from the sent value uses up an
				// attempt and sends again, the same as a timeout.
				if (writeValue == sendService.Value)
				{
					return true;
				}
			}
			// 成立しなかった場合はリトライ不成立とする
			return false;
		}

		/// <summary>
		/// 安全アップデートの安全アップデート判定サービスの監視を行う
		/// </summary>
		/// <param name="axisNo">CPU番号</param>
		/// <returns>書込みに成功した場合は、書き込まれた設定値を返します</returns>
		private static SafetyMemoryWriteDecisionService.UpdateData writeParameterDecision(byte axisNo)
		{
			// アップデート判定の照会/成功判定(状態が成功になるまで繰返し)
			var start = System.DateTime.Now;
			// Elapsed time is checked only at the top of the loop, so the last request and sleep
			// can run past the 10 seconds.
			while (SafetyUtils.safetyWriteDecisionTimeout > (System.DateTime.Now - start).TotalSeconds)
			{
				// 判定要求を投げる
				var request = new RequestProcess(axisNo);
				request.SendService.Add(SafetyMemoryWriteDecisionService.MakeStatus());
				AxisUtils.LoggedCommandRequest(request);

				if (request.Result == CommunicationResult.Success)
				{
					// 要求成功時の判定
					var result = SafetyMemoryWriteDecisionService.ParseStatus(request.RecvService.FirstOrDefault());
					// A null, successful or failed status ends polling at once; only Executing
					// falls through to the wait and another poll.
					if (result == null)
					{
						// パースエラー
						return null;
					}
					else if (result.Status == SafetyMemoryWriteDecisionService.UpdateStatus.Successful)
					{
						// 成功したので返す
						return result;
					}
					else if (result.Status != SafetyMemoryWriteDecisionService.UpdateStatus.Executing)
					{
						// 成功でも待機中でもない→エラー
						return null;
					}
					// 次回監視実施までウェイト
					Thread.Sleep(SafetyUtils.safetyUpdateCheckInterval);
				}
				else if (request.Result == CommunicationResult.FrameTimeout)
				{
					// 書き込んだ値が正しいか判定できないのでリトライしない
					return null;
				}
				else
				{
					// リトライしない方がいいエラー（エラー中断）
					AxisUtils.LoggedCommandRequest(new RequestProcess(axisNo)
					{
						SendService = { SafetyMemoryWriteDecisionService.MakeFinish(false) }
					});
					// A false finish is sent first so the device is not left mid-update when the
					// exception propagates.
					throw new SafetyParameterWriteException("E4");
				}
			}

			// タイムアウトまでに成功しなかった場合は
			// 中止して判定をはずす
			AxisUtils.LoggedCommandRequest(new RequestProcess(axisNo)
			{
				SendService = { SafetyMemoryWriteDecisionService.MakeFinish(false) }
			});

			// 例外発出
			throw new SafetyParameterWriteException("E5");
		}

		#endregion
	}
}
