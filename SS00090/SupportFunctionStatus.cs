/*
 * Holds which device functions an axis reports as supported, one entry per function enum member
 * except Non. Every entry starts as NoSupport, and ReadSupportStatus asks the device about each
 * function in turn and stores the parsed reply. The boolean properties are read-only views over
 * that table, true only when the stored state is Support. Functions listed in SuppressFunctions
 * are marked NoSupport without asking the device. A communication error other than a frame timeout
 * resets every entry and reports failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS00090
{
	/// <summary>
	/// サポートファンクションの参照結果格納クラス
	/// </summary>
	public class SupportFunctionStatus
	{
		/// <summary>
		/// サポートファンクションの対応状態を格納するディクショナリ
		/// </summary>
		private Dictionary<SupportFunctionReferenceService.SupportFunction,
			SupportFunctionReferenceService.SupportState> funcSupportStatus
			= new Dictionary<SupportFunctionReferenceService.SupportFunction,
			SupportFunctionReferenceService.SupportState>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SupportFunctionStatus()
		{
			// Filling the table here means every key used by the getters already exists before any
			// read.
			StatusInit();
		}

		/// <summary>
		/// バックアップのサポート状態
		/// </summary>
		public bool Backup
		{
			get
			{
				// Each getter compares with Support only, so NoSupport or any other parsed state
				// gives false, and a reset table gives false everywhere.
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.Backup]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// リカバリのサポート状態
		/// </summary>
		public bool Recover
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.Recover]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// JOG運転・インチング(速度)のサポート状態
		/// </summary>
		public bool VelocityJog
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.VelocityJog]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// JOG運転(位置)のサポート状態
		/// </summary>
		public bool PositionJog
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.PositionJog]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// 原点サーチのサポート状態
		/// </summary>
		public bool OriginSearch
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.OriginSearch]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// 検出磁極位置のサポート状態
		/// </summary>
		public bool MagneticPolePosition
		{
			get
			{
				// Keys are only ever overwritten, never removed, so this lookup finds its entry
				// whether or not a read has run.
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.MagneticPolePosition]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// アブソリュートエンコーダクリアのサポート状態
		/// </summary>
		public bool AbsoluteEncoderClear
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.AbsoluteEncoderClear]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// ホールディングブレーキ強制制御のサポート状態
		/// </summary>
		public bool HoldingBrakeControl
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.HoldingBrakeControl]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// ポイントデータ運転のサポート状態
		/// </summary>
		public bool PointData
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.PointData]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// ステータス履歴のサポート状態
		/// </summary>
		public bool StatusHistory
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.StatusHistory]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// モニタ・I/O信号のサポート状態
		/// </summary>
		public bool MonitorIO
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.MonitorIO]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// モータ自動認識のサポート状態
		/// </summary>
		public bool MotorAutoSetting
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.MotorAutoSetting]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// エンコーダ通信速度設定のサポート状態
		/// </summary>
		public bool EncoderBaudrateSetting
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.EncoderBaudrateSetting]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// アナログオート調整のサポート状態
		/// </summary>
		public bool AnalogAutoOffsetAdjustment
		{
			get
			{
				// The plain and the "+" analog adjustments are separate functions with their own
				// entries, read and reported independently.
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.AnalogAutoOffsetAdjustment]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// アナログオート(調整+)のサポート状態
		/// </summary>
		public bool AnalogAddAutoOffsetAdjustment
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.AnalogAddAutoOffsetAdjustment]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// アナログマニュアル調整のサポート状態
		/// </summary>
		public bool AnalogManualOffsetAdjustment
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.AnalogManualOffsetAdjustment]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// アナログマニュアル(調整+)のサポート状態
		/// </summary>
		public bool AnalogAddManualOffsetAdjustment
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.AnalogAddManualOffsetAdjustment]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// 電気ノッチ周波数チューニングのサポート状態
		/// </summary>
		public bool ElectricNotchFrequencyTuning
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.ElectricNotchFrequencyTuning]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// SAF周波数チューニングのサポート状態
		/// </summary>
		public bool SafFrequencyTuning
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.SafFrequencyTuning]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// オートチューニング結果保存のサポート状態
		/// </summary>
		public bool AutoTuningResultSave
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.AutoTuningResultSave]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// ドライブトレースのサポート状態
		/// </summary>
		public bool DriveTrace
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.DriveTrace]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// ドライブスクロールのサポート状態
		/// </summary>
		public bool DriveScroll
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.DriveScroll]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// システム同定のサポート状態
		/// </summary>
		public bool SystemIdentification
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.SystemIdentification]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// システム解析開始のサポート状態
		/// </summary>
		public bool SystemAnalysisOpen
		{
			get
			{
				// Opening and closing system analysis are queried as separate functions, so the
				// device may report one without the other.
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.SystemAnalysisOpen]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// システム解析終了のサポート状態
		/// </summary>
		public bool SystemAnalysisClose
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.SystemAnalysisClose]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// システム解析(C-LOOP)のサポート状態
		/// </summary>
		public bool SystemAnalysisCLoop
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.SystemAnalysisCLoop]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// ドライブレコーダのサポート状態
		/// </summary>
		public bool DriveRecorder
		{
			get
			{
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.DriveRecorder]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// ソフトウェアリセットのサポート状態
		/// </summary>
		public bool SoftwareReset
		{
			get
			{
				// Reflects the last successful read, or NoSupport after construction or after a
				// failed read.
				return funcSupportStatus[SupportFunctionReferenceService.SupportFunction.SoftwareReset]
					== SupportFunctionReferenceService.SupportState.Support;
			}
		}

		/// <summary>
		/// サポートしない機能
		/// </summary>
		public SupportFunctionReferenceService.SupportFunction[] SuppressFunctions { get; set; }

		/// <summary>
		/// ステータスを初期化する
		/// </summary>
		public void StatusInit()
		{
			// Every enum member except Non becomes a key, so adding a member adds a table entry
			// and a device query without further changes here.
			foreach (SupportFunctionReferenceService.SupportFunction func in Enum.GetValues(typeof(SupportFunctionReferenceService.SupportFunction)))
			{
				if (func != SupportFunctionReferenceService.SupportFunction.Non)
				{
					// Resets values only; the set of keys stays the same, so the getters keep
					// working after a reset.
					funcSupportStatus[func] = CalvaVik.SetupSystem.SS00051.Services.SupportFunctionReferenceService.SupportState.NoSupport;
				}
			}
		}

		/// <summary>
		/// サポートファンクションのステータスを要求する
		/// </summary>
		/// <param name="axis">軸番号</param>
		/// <returns>取得に成功した場合はtrueを、失敗した場合はfalseを返却します</returns>
		public bool ReadSupportStatus(string axis)
		{
			var manager = ApplicationSettingsManager.Instance.CommunicationManager;
			// The axis text is parsed as hex, so "0A" becomes 10, and text that is not hex or
			// exceeds FF makes byte.Parse throw.
			var axisNo = byte.Parse(axis, NumberStyles.HexNumber);

			// A null SuppressFunctions is treated as empty, so every function is queried.
			var suppressSet = new HashSet<SupportFunctionReferenceService.SupportFunction>(SuppressFunctions ?? Enumerable.Empty<SupportFunctionReferenceService.SupportFunction>());

			// The keys are copied first so the loop does not depend on the assignments made inside
			// it.
			foreach (var func in funcSupportStatus.Keys.ToArray())
			{
				// サポート対象外が分かっているなら確認を行わない
				if (suppressSet.Contains(func))
				{
					// A suppressed function costs no request and always reads as unsupported,
					// whatever the device would answer.
					funcSupportStatus[func] = SupportFunctionReferenceService.SupportState.NoSupport;
					continue;
				}

				var requestProcess = new RequestProcess(axisNo);
				requestProcess.SendService.Add(SupportFunctionReferenceService.CreateSendServiceString(func));

				// Result is read as soon as EntryRequestProcess returns, and each function is
				// queried one at a time in this loop.
				manager.EntryRequestProcess(requestProcess);

				switch (requestProcess.Result)
				{
					case CommunicationResult.Success:
						{
							// コマンドを実行した結果状態を取得できたので結果を確認する
							funcSupportStatus[func] = SupportFunctionReferenceService.ParseRecieveData(requestProcess.RecvService[0]);
						} break;

					// A frame timeout marks only this function as unsupported, and the loop moves
					// on to the next one.
					case CommunicationResult.FrameTimeout:
						{
							// 失敗(Timeoutで失敗の場合はNOTSUPPORTで確定する)
							funcSupportStatus[func] = SupportFunctionReferenceService.SupportState.NoSupport;
						} break;

					default:
						{
							// CommunicationResult.Timeout以外→通信の都合上、リトライしない方がいいエラー
							StatusInit();
							return false;
						}
				}
			}
			// True means every function got an answer or a timeout, even if all of them ended as
			// NoSupport.
			return true;
		}
	}
}
