/*
 * Implements a WinForms list screen for drive-recorder captures. It fills a data-bound grid from
 * one of three sources: the connected amplifier's registers (AMP mode), a saved text data file, or
 * a binary upload file. In AMP mode, OnShown reads the measurement conditions and then
 * loadDriveRecords runs loadDriveRecordsWork on a BackgroundWorker behind a progress dialog. That
 * work suspends the recorder, reads each area's history and conditions, fetches the sample blocks,
 * and hands checksum and decoding to the thread pool before resuming the recorder. Every source
 * ends by wrapping each valid DriveRecord in a DriveRecordDisp, adding it to dispDriveRecords and
 * pairing it with a WaveformDispSettings entry, which saveFile later writes out. The
 * existUnsavedRecords and changedComment flags and the waveform settings drive the save prompts,
 * and childWaveForms tracks open waveform windows so they can be reused, given new comments, and
 * closed before any reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00090.Safety;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using System.Data;
using System.Drawing;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS06400.Properties;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06400
{
	/// <summary>ドライブレコーダ一覧画面を表します。</summary>
	public partial class FrmDriveRecordList : FrmSS00101
	{
		#region 内部クラス

			//===================================================================================

			/// <summary>画面に表示するドライブレコーダの情報を表します。</summary>
			private class DriveRecordDisp
			{
				/// <summary>不明な値を表す表示文字列です。</summary>
				private const string StrUnknownValue = "(Unknown)";

				/// <summary>ドライブレコーダの情報を指定して、<see cref="DriveRecordDisp"/>の新しいインスタンスを初期化します。</summary>
				/// <param name="drvRecord">表示する資源を格納している、<see cref="DriveRecord"/>のインスタンス。</param>
				public DriveRecordDisp(DriveRecord drvRecord)
				{
					// The record must be stored before RefreshDisp runs, because every cached
					// display string is derived from it.
					this.DriveRecord = drvRecord;
					this.RefreshDisp();
					// Forwards the Notifiable's change notification as CommentChanged with this
					// instance as sender; the list form subscribes to mark comments as unsaved and
					// to push the new text to an open waveform window.
					this.propComment.Changed += delegate { if (this.CommentChanged != null) CommentChanged(this, new EventArgs()); };
				}

				/// <summary>表示データとして使用している、<see cref="DriveRecord"/>のインスタンスを取得します。</summary>
				public DriveRecord DriveRecord { get; private set; }

				/// <summary>ドライブレコーダの表示を更新します。</summary>
				public void RefreshDisp()
				{
					// Each cache is reset first so that a field with no source keeps its
					// placeholder: alarm texts start empty, and the trigger-data text keeps the
					// unknown marker when no trigger channel is set.
					this.cacheRecordTimeDisp = StrUnknownValue;
					this.cacheTraggerDataDisp = StrUnknownValue;
					this.cacheTriggerEdgeDisp = StrUnknownValue;
					this.cacheTriggerLevelDisp = StrUnknownValue;
					this.cacheAlarmCodeDisp = string.Empty;
					this.cacheAlarmSubCodeDisp = string.Empty;

					// The collection time is formatted from the record's millisecond value on
					// every refresh, so it always replaces the placeholder.
					this.cacheRecordTimeDisp = DataTypeMilliTime.Format(this.DriveRecord.Time);

					// Without a trigger channel there is no key for the ChParamName lookup, so the
					// placeholder is kept.
					if(this.DriveRecord.Condition.TriggerCh != null)
					{
						Channel trigger = this.DriveRecord.Condition.TriggerCh.Value;
						this.cacheTraggerDataDisp = this.DriveRecord.ConditionNames.ChParamName[trigger];
					}
					this.cacheTriggerEdgeDisp = this.DriveRecord.ConditionNames.TriggerSlopeName;
					// The level text combines the condition's level value and its unit through
					// DriveRecordUtils.GetValueDisp.
					this.cacheTriggerLevelDisp = DriveRecordUtils.GetValueDisp(this.DriveRecord.ConditionNames.TriggerLevelValue, this.DriveRecord.ConditionNames.TriggerLevelUnit);
					// Alarm texts are copied as the loaders formatted them; the loaders fill them
					// only when AlarmData.HasAlarmCode is set.
					this.cacheAlarmCodeDisp = this.DriveRecord.AlarmData.AlarmCodeDisp;
					this.cacheAlarmSubCodeDisp = this.DriveRecord.AlarmData.AlarmSubCodeDisp;
				}

				/// <summary>収集No.を表す整数値を取得します。</summary>
				public int No { get { return this.DriveRecord.RecordNo; } }

				/// <summary>収集日時を表す文字列を取得します。</summary>
				public string Time { get { return this.cacheRecordTimeDisp; } }

				/// <summary>トリガ・データを表す文字列を取得します。</summary>
				public string TraggerDataDisp { get { return this.cacheTraggerDataDisp; } }

				/// <summary>エッジを表す文字列を取得します。</summary>
				public string TriggerEdgeDisp { get { return this.cacheTriggerEdgeDisp; } }

				/// <summary>トリガレベルの値を表す文字列を取得します。</summary>
				public string TriggerLevelDisp { get { return this.cacheTriggerLevelDisp; } }

				// 2015/2/4 MPI上位対応 alarm code display
				/// <summary>アラームコードを表す文字列を取得します。</summary>
				public string AlarmCodeDisp { get { return this.cacheAlarmCodeDisp; } }
				
				/// <summary>サブアラームコードを表す文字列を取得します。</summary>
				public string AlarmSubCodeDisp { get { return this.cacheAlarmSubCodeDisp; } }

				/// <summary>コメントを表す文字列を取得または設定します。</summary>
				public string Comment { get { return this.propComment.Value; } set { this.propComment.Value = value; } }

				/// <summary>コメントが変更された時に発生します。
				/// このイベントは、<see cref="Comment"/>プロパティの値が変化した時に発生します。</summary>
				public event EventHandler CommentChanged;

				/// <summary>
				/// Display caches filled by RefreshDisp; the bound grid columns read them through
				/// the read-only properties, so a binding read is a plain field return.
				/// </summary>
				private string cacheRecordTimeDisp; // 収集日時の表示文字列キャッシュ
				private string cacheTraggerDataDisp; // トリガ・データの表示文字列キャッシュ
				private string cacheTriggerEdgeDisp; // エッジの表示文字列キャッシュ
				private string cacheTriggerLevelDisp; // トリガレベルの表示文字列キャッシュ
				private string cacheAlarmCodeDisp; // アラームコードの表示文字列キャッシュ
				private string cacheAlarmSubCodeDisp; // サブアラームコードの表示文字列キャッシュ
				/// <summary>
				/// Holds the editable comment bound to the grid's comment column; its Changed event
				/// is the source of CommentChanged.
				/// </summary>
				private Notifiable<string> propComment = new Notifiable<string>();
			}

			//===================================================================================

			/// <summary>ドライブレコード収集の進捗情報を表します。</summary>
			private class LoadRecordProgressInfo
			{
				/// <summary>進捗パーセント(0～100)を取得または設定します。</summary>
				public int Percent { get; set; }

				/// <summary>進捗状態を表す文字列を取得または設定します。</summary>
				public string StateText { get; set; }
			}

			//===================================================================================

			/// <summary>ドライブレコード収集の経過をバックグラウンドワーカーで伝達するためのアダプターです。</summary>
			private class LoadRecordProgressAdapter : BgWorkerProgressAdapter<LoadRecordProgressInfo>
			{
				/// <summary>指定したBackgroundWorkerインスタンスをベースにして、
				/// <see cref="LoadRecordProgressAdapter"/>の新しいインスタンスを修飾・初期化します。</summary>
				/// <param name="bgWorker">インスタンス修飾(ラッピング)に使用する
				/// <see cref="BackgroundWorker"/>インスタンス。</param>
				public LoadRecordProgressAdapter(BackgroundWorker bgWorker)
					: base(bgWorker)
				{
				}

				/// <summary>処理対象となるレコード件数を取得または設定します。</summary>
				public int RecordCount { get; set; }

				/// <summary>ドライブレコードの収集処理を開始するのに、使用する関数です。</summary>
				public void BeginLoad()
				{
					// Resets every counter so the adapter starts from zero for this load, then
					// reports 0% with the preparation text.
					this.progressPercent = 0;
					this.processedConditionCount = 0;
					this.processedValidateCount = 0;
					this.processedRecordCount = 0;
					this.currentRecordRate = 0.0;
					this.reportProgress(Resources.ProgressState_LoadRecords_Preparation);
				}
				/// <summary>ドライブレコードの収集準備が完了した時に送出する、通知を報告するのに呼び出します。</summary>
				public void NotifyLoadReady()
				{
					// First stage: the recorder is suspended, reported as 5%.
					this.progressPercent = ProgressPercent_DrvRecSuspend;
					this.reportProgress(Resources.ProgressState_LoadRecords_Preparation);
				}
				/// <summary>ドライブレコードの収集対象とする記録一覧の読込が完了した場合に送出する通知を報告するのに使用します。</summary>
				public void NotifyRecInfoLoaded()
				{
					// Second stage: all area history entries are read, reported as 5 + 5 = 10%;
					// per-record progress then moves inside the 10 to 95 band.
					this.progressPercent = ProgressPercent_DrvRecSuspend + ProgressPercent_ReadRecInfo;
					this.reportProgress(Resources.ProgressState_LoadRecords_Reading);
				}
				/// <summary>ドライブレコードの条件情報を1件読み込んだ場合に送出する通知を報告するのに使用します。</summary>
				public void NotifySingleRecordConditionRead()
				{
					// Each completed step zeroes currentRecordRate so the partial fraction of the
					// previous measurement is not counted on top of the finished count.
					this.processedConditionCount++;
					this.currentRecordRate = 0.0;
					this.reportRecordProgress();
				}
				/// <summary>ドライブレコードの条件情報を1件検証した場合に送出する通知を報告するのに使用します。</summary>
				public void NotifySingleRecordConditionValidate()
				{
					this.processedValidateCount++;
					this.currentRecordRate = 0.0;
					this.reportRecordProgress();
				}
				/// <summary>ドライブレコードの記録情報を1件、読み込む際に送出する通知を報告するのに使用します。</summary>
				/// <param name="readRate">読込中のレコードにおける、読込済みデータの割合(0.0～1.0)を指定します。</param>
				public void NotifySingleRecordMeasReading(double readRate)
				{
					// Only the fraction of the record being read changes here; the
					// completed-record counters stay unchanged until NotifySingleRecordMeasRead.
					this.currentRecordRate = readRate;
					this.reportRecordProgress();
				}
				/// <summary>ドライブレコードの記録情報を1件読み込んだ場合に送出する通知を報告するのに使用します。</summary>
				public void NotifySingleRecordMeasRead()
				{
					this.processedRecordCount++;
					this.currentRecordRate = 0.0;
					this.reportRecordProgress();
				}
				/// <summary>ドライブレコードの読込が完了し、データの解析処理を開始した場合に送出する通知を報告するのに使用します。</summary>
				public void NotifyAnalyzing()
				{
					// Jumps to 5 + 5 + 85 = 95%, the top of the per-record band, while the queued
					// checksum and decoding jobs are awaited.
					this.progressPercent = ProgressPercent_DrvRecSuspend + ProgressPercent_ReadRecInfo + 85;
					this.reportProgress(Resources.ProgressState_LoadRecords_Analyzinig);
				}

				/// <summary>ドライブレコードの収集処理を終了するのに、使用する関数です。</summary>
				public void EndLoad()
				{
					// Reports 100% but keeps the analyzing text as the state.
					this.progressPercent = ProgressPercent_Complete;
					this.reportProgress(Resources.ProgressState_LoadRecords_Analyzinig);
				}

				// 記録情報の操作には、正規化して[対象記録数 * 70] 単位の重みを付けて管理する。
				// 条件情報は、10単位。
				// 条件情報の検証は、10単位。
				// 記録情報の読込は、50単位。
				// この重さは、[対象記録数 * 70]を母数とした分率に持ち直したうえで、10～95の間にマッピングする。
				private void reportRecordProgress()
				{
					// Weighted units completed so far: 10 per condition read, 10 per validation,
					// and 50 per fully read measurement.
					int valueConditions = this.processedConditionCount * ProgressWeight_RecordReadCondition;
					int valueValidate = this.processedValidateCount * ProgressWeight_RecordValidateCondition;
					int valueMeasures = this.processedRecordCount * ProgressWeight_RecordReadMeasure;
					// Adds the share of the record being read; for example, a rate of 0.5 adds
					// floor(0.5 × 50) = 25 units.
					if(0 < this.currentRecordRate) valueMeasures += (int)Math.Floor(this.currentRecordRate * ProgressWeight_RecordReadMeasure);
					int partValue = valueConditions + valueValidate + valueMeasures;

					// Each record is worth 70 units in total, so RecordCount must be set before
					// any per-record notification.
					int maxValue = (ProgressWeight_RecordReadCondition + ProgressWeight_RecordValidateCondition + ProgressWeight_RecordReadMeasure) * RecordCount;
					double partRate = (double)partValue / (double)maxValue;
					// Example: 4 records give 280 units; after 2 reads, 2 validations, 1 finished
					// measurement and half of the next, 20 + 20 + 50 + 25 = 115, and 115 / 280 =
					// 0.41 gives 41%, reported as 10 + 41 = 51%.
					int partPercent = (int)Math.Floor(partRate * 100.0);
					if (85 < partPercent) partPercent = 85; // 85を上限に丸め

					this.progressPercent = ProgressPercent_DrvRecSuspend + ProgressPercent_ReadRecInfo + partPercent; // 10～95の範囲
					this.reportProgress(Resources.ProgressState_LoadRecords_Reading);
				}

				/// <summary>実際に進捗状況を報告するサービスです。</summary>
				private void reportProgress(string progressText)
				{
					// A fresh info object is built for every report, so queued progress events
					// never share one mutable instance.
					LoadRecordProgressInfo progAdapter = new LoadRecordProgressInfo();
					progAdapter.Percent = this.progressPercent;
					progAdapter.StateText = progressText;
					this.ReportProgress(progAdapter);
				}

				/// <summary>
				/// Last computed overall percentage, written by each Notify method and read by
				/// reportProgress.
				/// </summary>
				private int progressPercent;
				/// <summary>
				/// Counts of records whose condition read, condition validation and measurement
				/// read are finished; currentRecordRate is the 0.0 to 1.0 fraction of the record
				/// currently being read.
				/// </summary>
				private int processedConditionCount;
				private int processedValidateCount;
				private int processedRecordCount;
				private double currentRecordRate;
                /// <summary>
                /// The two 5% stages add up to the 10% start of the per-record band, and the three
                /// weights below sum to 70 units per record.
                /// </summary>
                private const int ProgressPercent_Complete = 100;				// 100%
                private const int ProgressPercent_DrvRecSuspend = 5;			//   5%
                private const int ProgressPercent_ReadRecInfo = 5;				//   5%
                private const int ProgressPercent_ParseRecords = 5;				//   5%
                private const int ProgressWeight_RecordReadCondition = 10;		// 条件情報1件読込
				private const int ProgressWeight_RecordValidateCondition = 10;	// 条件情報1件検証
				private const int ProgressWeight_RecordReadMeasure = 50;		// 記録情報1件読込
			}

			//===================================================================================

			/// <summary>履歴情報を表します。</summary>
			private class RecordHistInfo
			{
				/// <summary>
				/// Filled by loadRecordHistInfo from an area's history register, or copied from a
				/// binary file's record entry; Recorded marks areas that hold data.
				/// </summary>
				public bool Recorded { get; set; }
				public byte AlarmCode { get; set; }
				public byte AlarmSubCode { get; set; }
				public uint CheckSum { get; set; }
				public ulong MilliTime { get; set; }
			}

			//===================================================================================

			/// <summary>ドライブレコードの記録情報を表します。</summary>
			private class RecordMeasureInfo
			{
				/// <summary>ドライブレコードの記録エリアサイズを表す定数です。</summary>
				public const int RecordDataSize = 8192;
				/// <summary>レジスタに一連の操作で要求する、バイト数を表す定数です。</summary>
				public const int MaxMemoryReadSize = 64;
				/// <summary>レジスタに読み書きする際の、取得単位のバイト数を表す定数です。</summary>
				public const int MemoryReadUnit = 4;

				/// <summary>測定データをAMPの記録フォーマットで (<see cref="WaveFormWork"/>の配列は、0埋めしないので注意) 表す、
				/// リトルエンディアンの16進数文字列で取得または設定します。</summary>
				public string[] MeasurePoints { get; set; }
				/// <summary>文字列として取得してきた、(AMPの記録フォーマット による) トリガ開始基準位置の測定点数を整数に変換して取得または設定します。</summary>
				public int TriggerIndex { get; set; }
				/// <summary>文字列として取得してきた、(AMPの記録フォーマット による) トリガ開始基準位置前測定点数を整数に変換して取得または設定します。</summary>
				public int TriggerBeforePoints { get; set; }
				/// <summary>文字列として取得してきた、(AMPの記録フォーマット による) トリガ開始基準位置後測定点数を整数に変換して取得または設定します。</summary>
				public int TriggerAfterPoints { get; set; }
			}

			//===================================================================================

			/// <summary>波形画面の表示設定を表します。</summary>
			private class WaveformDispSettings
			{
				/// <summary>
				/// Builds the pair for a freshly loaded record: DisplayedSettings is built from the
				/// default BaseSettings, so IsChanged starts out false.
				/// </summary>
				public static WaveformDispSettings Create()
				{
					WaveformDispSettings settings = new WaveformDispSettings();
					settings.BaseSettings = DriveRecordUtils.CreateDefaultDisplaySettings();
					settings.DisplayedSettings = new RecordWaveformDisplayState(settings.BaseSettings);
					return settings;
				}

				/// <summary>
				/// Builds the pair from a saved state; both sides are separate instances built from
				/// the source, so editing DisplayedSettings does not replace BaseSettings.
				/// </summary>
				public static WaveformDispSettings Create(RecordWaveformDisplayState source)
				{
					return new WaveformDispSettings()
					{
						BaseSettings = new RecordWaveformDisplayState(source),
						DisplayedSettings = new RecordWaveformDisplayState(source),
					};
				}

				/// <summary>
				/// Private so instances only come from the two Create factories, which always set
				/// both settings.
				/// </summary>
				private WaveformDispSettings()
				{
				}

				/// <summary>
				/// The settings as last loaded or saved; they are compared with DisplayedSettings
				/// to detect unsaved waveform changes.
				/// </summary>
				public RecordWaveformDisplayState BaseSettings { get; private set; }
				/// <summary>
				/// The settings instance handed to the waveform window and written to the file on
				/// save.
				/// </summary>
				public RecordWaveformDisplayState DisplayedSettings { get; private set; }

				/// <summary>
				/// Relies on RecordWaveformDisplayState.Equals; true means a save would persist a
				/// different display state.
				/// </summary>
				public bool IsChanged()
				{
					return !(this.BaseSettings.Equals(this.DisplayedSettings));
				}
				/// <summary>
				/// Called after a successful save so that the saved display state becomes the new
				/// baseline.
				/// </summary>
				public void Apply()
				{
					this.BaseSettings = new RecordWaveformDisplayState(this.DisplayedSettings);
				}
			}

			//===================================================================================

			/// <summary>条件の取得に必要なアプリケーションコードを保持するクラスです。</summary>
			private class ChConditionCode
			{
				/// <summary>パラメータの選択に必要なアプリケーションコードを表す文字列を指定します。</summary>
				public string ParamSelect;
				/// <summary>パラメータのアドレスの取得に必要なアプリケーションコードを表す文字列を指定します。</summary>
				public string ParamAddress;
				/// <summary>データタイプ または ビット位置の取得に必要なアプリケーションコードを表す文字列を指定します。</summary>
				public string TypeOrBitpos;
			}

			//===================================================================================

			/// <summary>ドライブレコードの収集中に、回収不能なエラーが発生した場合の例外です。</summary>
			private class LoadRecordException : SetupApplicationException
			{
				/// <summary>指定した表示メッセージをベースに、<see cref="LoadRecordException"/>の新しいインスタンスを初期化します。</summary>
				/// <param name="dispMsg">例外型の<see cref="Exception.Message"/>プロパティに取得される、エラーを表す文字列。</param>
				/// <param name="areaNo">例外の起因となった記録エリア番号。</param>
				/// <param name="detailMsg">追加の情報を含むかもしれない、エラーの詳細を報告する文字列。</param>
				public LoadRecordException(string dispMsg, int areaNo, string detailMsg)
					: this(dispMsg, areaNo, detailMsg, null)
				{
				}

				/// <summary>指定した表示メッセージと例外インスタンスをベースに、<see cref="LoadRecordException"/>の新しいインスタンスを初期化します。</summary>
				/// <param name="dispMsg">例外型の<see cref="Exception.Message"/>プロパティに取得される、エラーを表す文字列。</param>
				/// <param name="areaNo">例外の起因となった記録エリア番号。</param>
				/// <param name="detailMsg">追加の情報を含むかもしれない、エラーの詳細を報告する文字列。</param>
				/// <param name="ex">この例外の原因になった、<see cref="Exception"/>インスタンス。</param>
				public LoadRecordException(string dispMsg, int areaNo, string detailMsg, Exception ex)
					: base(getLoggingMessage(dispMsg, areaNo, detailMsg), ex)
				{
					// The base Message carries the area number and details for logging, while
					// DisplayMessage keeps only the user-facing text that getExceptionMessage
					// shows.
					this.DisplayMessage = dispMsg;
				}

				/// <summary>画面に表示すべき文字列を取得します。</summary>
				public string DisplayMessage { get; private set; }

				/// <summary>ログに残す情報を含んだ例外メッセージを取得します。</summary>
				private static string getLoggingMessage(string dispMsg, int areaNo, string detailMsg)
				{
					// Example: ("Load failed", 3, "bad type") gives "Load failed AreaNo:3,
					// ErrorDetail:bad type"; a null or empty detail drops the ErrorDetail part,
					// and the unused third argument is ignored by string.Format.
					return string.Format("{0} AreaNo:{1}"
						+ (string.IsNullOrEmpty(detailMsg) ? string.Empty : ", ErrorDetail:{2}"), dispMsg, areaNo, detailMsg);
				}
			}
			
			/// <summary>データベースから情報を取得するための、テーブルIDとコードの組み合わせです。</summary>
			private class DbCodePair
			{
				/// <summary>
				/// A division and application code pair that loadAmpDependTable resolves to a table
				/// ID.
				/// </summary>
				public string Division { get; set; }
				public string AppCode { get; set; }
			}

		#endregion 内部クラス

		/// <summary>
		/// Message IDs resolved through MessageManager for the dialogs shown by this form.
		/// </summary>
		private const string MsgID_ErrUnknown = "MSG_E000";
		private const string MsgID_ErrAxisDisconnected = "MSG_06000_W131";
		private const string MsgID_ErrFailedSaveCondition = "MSG_06000_W100";
		private const string MsgID_FileLoadError = "MSG_W030";
		private const string MsgID_FileSaveError = "MSG_W031";
		private const string MsgID_ConfirmOverweite = "MSG_C102";
		private const string MsgID_NotSupportAmp = "MSG_W501";
		private const string MsgID_FileNotFound = "MSG_W039";
		/// <summary>
		/// Intervals and timeouts in milliseconds: suspending polls every 500 ms for up to 10 s,
		/// and clearing polls every 500 ms for up to 20 s.
		/// </summary>
		private const int PollingTime_DrvRecSuspend = 500;
		private const int PollingTime_RecordCrear = 500;
		private const int Timeout_DrvRecSuspend = 10000;
		private const int Timeout_RecordCrear = 20000;
		/// <summary>
		/// Form widths set by updateListAlarmColumn; the wider one is used when the alarm code
		/// columns are visible.
		/// </summary>
		private const int DefaultWidth = 734;
		private const int HasAlarmCodeWidth = 930;

		/// <summary>
		/// Axis, amp and table information shared with the setting and waveform windows; it is
		/// filled from the axis in AMP mode and from the file header when a file is loaded.
		/// </summary>
		private RecordAxisInfo axisSettings = new RecordAxisInfo(); // 軸情報
		/// <summary>
		/// Grid data source; because it is a BindingList, Add and Clear update the grid rows
		/// directly.
		/// </summary>
		private BindingList<DriveRecordDisp> dispDriveRecords = new BindingList<DriveRecordDisp>(); // 収集結果のリスト
		/// <summary>
		/// Per-record waveform display state keyed by the DriveRecordDisp instance, which is
		/// compared by reference because that class does not override Equals; every row in
		/// dispDriveRecords needs an entry here, or the waveform button lookup throws
		/// KeyNotFoundException.
		/// </summary>
		private Dictionary<DriveRecordDisp, WaveformDispSettings> waveformDispSettings = new Dictionary<DriveRecordDisp, WaveformDispSettings>(); // 表示設定のリスト
		/// <summary>
		/// Set when records are read from the amp or a binary file, and cleared by a successful
		/// save; records loaded from a text data file start out clean.
		/// </summary>
		private bool existUnsavedRecords;
		/// <summary>コメント文に変更が有るかどうか。</summary>
		private bool changedComment;
		/// <summary>
		/// Open waveform windows; each window removes itself through its FormClosed and Disposed
		/// handlers.
		/// </summary>
		private HashSet<FrmDriveRecordWaveform> childWaveForms = new HashSet<FrmDriveRecordWaveform>();
		/// <summary>
		/// Current measurement conditions: read from the amp in AMP mode and taken from the file in
		/// FILE mode; saveFile writes them only when they exist and have no unknown values.
		/// </summary>
		private RecordCondition measureCondition;
		/// <summary>
		/// Axis number used for every register access; parsed from the hex AxisNo string, or taken
		/// from a file.
		/// </summary>
		private byte axisNo;
		/// <summary>
		/// Byte order used by the checksum calculation; a ByteOrder value of 1 in the first amp
		/// table row means little-endian.
		/// </summary>
		private bool ampIsLittleEndian;
		/// <summary>
		/// Maps application codes to register addresses, data lengths and record areas; it is
		/// attached from the amp's address table.
		/// </summary>
		private DriveRecordAddressInfo addrsInfo;
		/// <summary>
		/// Value loaded by loadBaseSampling and copied into every condition read from the amp's
		/// registers.
		/// </summary>
		private double baseSampling;

		/// <summary>各チャネルに対する選択するパラメータ、参照アドレス、データタイプ または ビット位置を取得するためのアプリケーションコードの対応付けです。</summary>
		private static readonly Dictionary<Channel, ChConditionCode> ChConditionCodes = new Dictionary<Channel, ChConditionCode>()
		{
			{ Channel.AnalogChannel_1,		new ChConditionCode() { ParamSelect = "020", ParamAddress = "030", TypeOrBitpos = "040" } }, // A_1
			{ Channel.AnalogChannel_2,		new ChConditionCode() { ParamSelect = "021", ParamAddress = "031", TypeOrBitpos = "041" } }, // A_2
			{ Channel.AnalogChannel_3,		new ChConditionCode() { ParamSelect = "022", ParamAddress = "032", TypeOrBitpos = "042" } }, // A_3
			{ Channel.AnalogChannel_4,		new ChConditionCode() { ParamSelect = "023", ParamAddress = "033", TypeOrBitpos = "043" } }, // A_4
			{ Channel.AnalogChannel_5,		new ChConditionCode() { ParamSelect = "024", ParamAddress = "034", TypeOrBitpos = "044" } }, // A_5
			{ Channel.AnalogChannel_6,		new ChConditionCode() { ParamSelect = "025", ParamAddress = "035", TypeOrBitpos = "045" } }, // A_6
			{ Channel.DigitalChannel_1,		new ChConditionCode() { ParamSelect = "026", ParamAddress = "036", TypeOrBitpos = "046" } }, // D_1
			{ Channel.DigitalChannel_2,		new ChConditionCode() { ParamSelect = "027", ParamAddress = "037", TypeOrBitpos = "047" } }, // D_2
			{ Channel.DigitalChannel_3,		new ChConditionCode() { ParamSelect = "028", ParamAddress = "038", TypeOrBitpos = "048" } }, // D_3
			{ Channel.DigitalChannel_4,		new ChConditionCode() { ParamSelect = "029", ParamAddress = "039", TypeOrBitpos = "049" } }, // D_4
		};

		/// <summary>
		/// <see cref="FrmDriveRecordList"/>の新しいインスタンスを初期化します。
		/// </summary>
		public FrmDriveRecordList()
		{
			// The designer controls must exist before the menu handlers are attached and the grid
			// columns are bound.
			this.InitializeComponent();
			this.initMenuToolbar();
			this.initFormControls();
		}

		//===================================================================================
		/// <summary>ドライブレコダ一覧の表示準備処理を行います。</summary>
		/// <param name="e"></param>
		/// <remarks>
		///  承認有無権限のチェックにより、非表示になった場合は、Shownがキャンセルされるのでここでは、
		///  呼ばしないように修正。
		/// </remarks>
		protected override void OnLoad(EventArgs e)
		{
			// Only the menu state is set before the window appears; reading data is left to
			// OnShown.
			base.OnLoad(e);
			this.updateMenuState();
		}

		/// <summary>ドライブレコダ一覧の表示された直後の処理を行います。</summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Paints the form synchronously so it is drawn before the blocking initialization
			// below starts.
			this.Refresh();

			// Disposing the changer restores the cursor, even when initialization throws.
			using (new CursorChanger(this, Cursors.WaitCursor))
			{
				// OpenKBN selects the data source; any value other than AMP or FILE throws.
				switch ((OPEN_KBN)this.OpenKBN)
				{
					case OPEN_KBN.AMP:
						this.initializeAmpMode();
						break;
					case OPEN_KBN.FILE:
						this.initializeFileMode();
						break;
					default:
						throw new InvalidOperationException();
				}
			}
		}

		/// <summary>ドライブレコダ一覧の閉じる直前処理を行います。</summary>
		/// <param name="e"></param>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);

			// In AMP mode with the axis disconnected the close cannot be refused: the save prompt
			// offers only Yes and No, and any earlier cancellation is overridden.
			bool isCoercedClose = ((OPEN_KBN)this.OpenKBN == OPEN_KBN.AMP) && !this.Axis.IsConnected;
			bool allowCancel = !isCoercedClose;
			// When cancelling is allowed and another handler has already cancelled, the form stays
			// open and no prompt is shown.
			if (allowCancel && e.Cancel)
			{
				// 他の処理でキャンセルされていたら、保存確認を行わない
				return;
			}

			// Waveform windows are closed before the save prompt appears.
			this.closeAllWaveforms();
			bool confirmed = this.confirmSaveChanges(allowCancel);
			// The close is cancelled only when cancelling is allowed and the prompt was cancelled
			// or the save failed; in a forced close, a failed save still lets the form close.
			e.Cancel = allowCancel && !confirmed;
		}

		#region メニュー・ツールバー

		/// <summary>ドライブレコーダ一覧画面で使用する、メニュー・ツールバーを初期化します。</summary>
		private void initMenuToolbar()
		{
			// ファイル メニュー
			this.dTopMenu_File.DropDownOpening += new EventHandler(this.dTopMenu_File_DropDownOpening);
			// Menu items and toolbar buttons share the same handlers, so each action behaves the
			// same from either place.
			this.dTopMenu_FileOpen.Click += new EventHandler(this.dMenuToolbar_FileOpen_Click);
			this.dTopMenu_FileSave.Click += new EventHandler(this.dMenuToolbar_FileSave_Click);
			this.dTopMenu_FileSaveAs.Click += new EventHandler(this.dMenuToolbar_FileSaveAs_Click);
			this.dTopMenu_FileAddProject.Click += new EventHandler(this.dMenuToolbar_FileAddProject_Click);
			this.dTopMenu_FileClose.Click += new EventHandler(this.dMenuToolbar_FileClose_Click);

			// ドライブレコード メニュー
			this.dTopMenu_DrvRcordSetting.Click += new EventHandler(this.dMenuToolbar_DrvRcordSetting_Click);
			this.dTopMenu_DrvRcordRead.Click += new EventHandler(this.dMenuToolbar_DrvRcordRead_Click);
			this.dTopMenu_DrvRcordClear.Click += new EventHandler(this.dMenuToolbar_DrvRcordClear_Click);
			// ヘルプ メニュー
			this.dTopMenu_HelpManual.Click += new EventHandler(this.dTopMenu_HelpManual_Click);

			// ファイル 操作
			this.dTopToolbar_FileOpen.Click += new EventHandler(this.dMenuToolbar_FileOpen_Click);
			this.dTopToolbar_FileSave.Click += new EventHandler(this.dMenuToolbar_FileSave_Click);
			this.dTopToolbar_FileAddProject.Click += new EventHandler(this.dMenuToolbar_FileAddProject_Click);

			// ドライブレコード 操作
			this.dTopToolbar_DrvRecordSetting.Click += new EventHandler(this.dMenuToolbar_DrvRcordSetting_Click);
			this.dTopToolbar_DrvRecordRead.Click += new EventHandler(this.dMenuToolbar_DrvRcordRead_Click);
			this.dTopToolbar_DrvRecordClear.Click += new EventHandler(this.dMenuToolbar_DrvRcordClear_Click);

			// アイコン
			this.dTopMenu_FileOpen.Image = this.dTopToolbar_FileOpen.Image;
			this.dTopMenu_FileSave.Image = this.dTopToolbar_FileSave.Image;
			this.dTopMenu_FileAddProject.Image = this.dTopToolbar_FileAddProject.Image;
			this.dTopMenu_DrvRcordSetting.Image = this.dTopToolbar_DrvRecordSetting.Image;
			this.dTopMenu_DrvRcordRead.Image = dTopToolbar_DrvRecordRead.Image;
			this.dTopMenu_DrvRcordClear.Image = this.dTopToolbar_DrvRecordClear.Image;
		}

		/// <summary>ドライブレコーダ画面に関する画面固有部分のコントロールを初期化します。</summary>
		private void initFormControls()
		{
			// The button text comes from resources and replaces the literal set in the designer.
			this.dDriveRecords_ShowWaveformColumn.Text = Resources.ShowWaveformButton;
			this.dDriveRecords_ShowWaveformColumn.UseColumnTextForButtonValue = true;
			// Each column's DataPropertyName is taken from a DriveRecordDisp property lambda
			// through CommonUtil.GetPropertyName.
			this.dDriveRecords_NoColumn.DataPropertyName = CommonUtil.GetPropertyName((DriveRecordDisp o) => o.No);
			this.dDriveRecords_TimeColumn.DataPropertyName = CommonUtil.GetPropertyName((DriveRecordDisp o) => o.Time);
			this.dDriveRecords_TriggerDataColumn.DataPropertyName = CommonUtil.GetPropertyName((DriveRecordDisp o) => o.TraggerDataDisp);
			this.dDriveRecords_TriggerEdgeColumn.DataPropertyName = CommonUtil.GetPropertyName((DriveRecordDisp o) => o.TriggerEdgeDisp);
			this.dDriveRecords_TriggerLevelColumn.DataPropertyName = CommonUtil.GetPropertyName((DriveRecordDisp o) => o.TriggerLevelDisp);
			this.dDriveRecords_AlarmCodeColumn.DataPropertyName = CommonUtil.GetPropertyName((DriveRecordDisp o) => o.AlarmCodeDisp);
			this.dDriveRecords_AlarmSubCodeColumn.DataPropertyName = CommonUtil.GetPropertyName((DriveRecordDisp o) => o.AlarmSubCodeDisp);
			this.dDriveRecords_CommentColumn.DataPropertyName = CommonUtil.GetPropertyName((DriveRecordDisp o) => o.Comment);

			// No records exist yet, so this hides the alarm columns and applies the default width.
			this.updateListAlarmColumn();

			// Auto-generation is turned off so only the designer's columns appear, and then the
			// grid is bound to dispDriveRecords.
			this.dDriveRecordsList.AutoGenerateColumns = false;
			this.dDriveRecordsList.DataSource = this.dispDriveRecords;
			// Clicks on the waveform buttons arrive through CellContentClick.
			this.dDriveRecordsList.CellContentClick += this.dDriveRecordsList_CellContentClick;
		}

		/// <summary>ドライブレコダを軸から取得するモードを初期化します。</summary>
		private void initializeAmpMode()
		{
			// The axis number is held as a hex string; for example, "A" parses to 10.
			this.axisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
			// Only the first amp table row decides the byte order used later for checksums.
			this.ampIsLittleEndian = this.Axis.TBL010Amp[0].ByteOrder == 1;

			this.addrsInfo = new DriveRecordAddressInfo();
			this.addrsInfo.Attach(this.Axis.TBL500SetupApplicationAddress);

			this.axisSettings.AxisNo = this.Axis.AxisNo;
			this.axisSettings.AxisName = this.Axis.AxisName;
			this.axisSettings.AmpID = this.Axis.AmpId;
			this.axisSettings.AmpModel = this.Axis.AmpModel;
			this.axisSettings.MotorModel = this.Axis.MotorModel;
			this.axisSettings.AppAddrTable = this.Axis.TBL500SetupApplicationAddress;
			this.axisSettings.SelectParamListTable = this.Axis.TBL400AddressList_RecorderAnalogParameter;

			// Loads the amp item rows that are later used to validate conditions and build display
			// names.
			this.axisSettings.AmpTableItemTable = loadAmpDependTable(
				this.Axis.AmpId,
				this.Axis.TBL500SetupApplicationAddress
				);

			// Must run before loadMeasureConditions, which copies baseSampling into the condition
			// it returns.
			this.loadBaseSampling();
			this.measureCondition = this.loadMeasureConditions();
			// Checks the amp's current conditions against the address, amp item and parameter-list
			// tables.
			bool conditionValid = DriveRecordUtils.ValidateCondition(this.measureCondition,
				this.axisSettings.AppAddrTable, this.axisSettings.AmpTableItemTable, this.axisSettings.SelectParamListTable);
			if(!conditionValid)
			{
				// 2013/4/10 Soft数が動作安全を通っている場合はRecordの設定時に
				// 安全処理に沿うか調べてはいけない。
				bool isSafetyEditedAndSafe = this.Axis.IsSafetyModule && !(new SafetyEditProtectAdapter(this.Axis)).Check();
				// When the axis has a safety module and SafetyEditProtectAdapter.Check returns
				// false, the user only gets a warning and loading continues; otherwise the user
				// may open the settings dialog instead.
				if(isSafetyEditedAndSafe)
				{
					// 2013/2/15 識別コード3：動作安全を無効にする場合の、不正設定メッセージ通知機能追加対応		
					MessageBox.Show(this, Resources.Msg_Notify_IllegalMeasureSetingsAndProtect, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// ドライブレコードはそのまま読み込み画面に進む
				}
				else
				{
					// 2013/2/15 識別コード3：動作安全を無効にする場合の、不正設定メッセージ通知機能追加対応		
					DialogResult iledlResult = MessageBox.Show(this, Resources.Msg_Confirm_IllegalMeasureSetings, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(iledlResult == DialogResult.Yes)
					{
						// Choosing Yes opens the settings dialog and skips the record-loading
						// prompt entirely.
						this.settingMeasureCondition();
						return;
					}
					// いいえならドライブレコード読込画面に進む
				}
			}
			// Records are read only after confirmation; declining leaves the grid empty.
			DialogResult result = MessageBox.Show(this, Resources.Msg_Confirm_LoadRecords, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				this.loadDriveRecords();
				this.updateMenuState();
				// The alarm columns depend on the first loaded record, so they are updated after
				// loading.
				this.updateListAlarmColumn();
			}
		}

		/// <summary>ドライブレコダをファイルから取得するモードを初期化します。</summary>
		private void initializeFileMode()
		{
			// Without a path nothing is loaded, and the menus keep the state set in OnLoad.
			if (string.IsNullOrEmpty(this.FilePath))
			{
				// 開くファイルは未設定
				// 起動時の初期化処理でファイル情報を開いているため、入らないはず
				return;
			}

			// The title is refreshed only when loading succeeded; the menu state is updated either
			// way.
			if (this.loadDataFile(this.FilePath))
			{
				this.Text = base.GetFormTitle();
			}
			this.updateMenuState();
		}

		/// <summary>メニューの状態を更新します。</summary>
		private void updateMenuState()
		{
			// ドライブレコーダ操作のメニュー群は、軸から取得・AMPモードのみ使用可能
			bool ampMode = ((OPEN_KBN)this.OpenKBN == OPEN_KBN.AMP);
			// The save, save-as and add-to-project actions need at least one record; recorder
			// actions need AMP mode, and condition editing is also blocked on safety-module axes.
			bool hasRecord = 0 < this.dispDriveRecords.Count;

			this.dTopMenu_FileOpen.Enabled = true;
			this.dTopMenu_FileSave.Enabled = hasRecord;
			this.dTopMenu_FileSaveAs.Enabled = hasRecord;
			this.dTopMenu_FileAddProject.Enabled = hasRecord;
			this.dTopMenu_FileClose.Enabled = true;

			this.dTopMenu_DrvRcord.Enabled = ampMode;
			this.dTopMenu_DrvRcordSetting.Enabled = ampMode && !this.Axis.IsSafetyModule;
			this.dTopMenu_DrvRcordRead.Enabled = ampMode;
			this.dTopMenu_DrvRcordClear.Enabled = ampMode;

			// Toolbar buttons mirror their menu items; the recorder buttons also require the
			// parent recorder menu to be enabled.
			this.dTopToolbar_FileOpen.Enabled = this.dTopMenu_FileOpen.Enabled;
			this.dTopToolbar_FileSave.Enabled = this.dTopMenu_FileSave.Enabled;
			this.dTopToolbar_FileAddProject.Enabled = this.dTopMenu_FileAddProject.Enabled;

			this.dTopToolbar_DrvRecordSetting.Enabled = this.dTopMenu_DrvRcord.Enabled && this.dTopMenu_DrvRcordSetting.Enabled;
			this.dTopToolbar_DrvRecordRead.Enabled = this.dTopMenu_DrvRcord.Enabled && this.dTopMenu_DrvRcordRead.Enabled;
			this.dTopToolbar_DrvRecordClear.Enabled = this.dTopMenu_DrvRcord.Enabled && this.dTopMenu_DrvRcordClear.Enabled;
		}

		// 2015/2/4 MPI上位対応 alarm code display
		private void updateListAlarmColumn()
		{
			// The alarm columns and the wider form width depend only on whether the first record
			// carries alarm codes.
			bool hasAlarm = this.checkHasAlarmCodeRecord();

			this.dDriveRecords_AlarmCodeColumn.Visible = hasAlarm;
			this.dDriveRecords_AlarmSubCodeColumn.Visible = hasAlarm;
			if (hasAlarm)
				this.Width = HasAlarmCodeWidth;
			else
				this.Width = DefaultWidth;
		}

		/// <summary>
		/// Gathers a fixed set of division and code pairs plus each recordable channel's
		/// select-parameter and data-type codes, resolves them to table IDs, and loads those
		/// tables' item values for the amp.
		/// </summary>
		private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable loadAmpDependTable(string ampID, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
		{
			// 選択肢が欲しいコードを抽出
			List<DbCodePair> codes = new List<DbCodePair>();
			codes.Add(new DbCodePair() { Division = "190", AppCode = "012" });
			codes.Add(new DbCodePair() { Division = "190", AppCode = "013" });
			codes.Add(new DbCodePair() { Division = "190", AppCode = "014" });
			codes.AddRange(ChannelExtensions.RecordableAnyChannels.Select(ch => new DbCodePair() { Division = "190", AppCode = ch.GetRecorderSelectParamCode() }));
			codes.AddRange(ChannelExtensions.RecordableAnyChannels.Select(ch => new DbCodePair() { Division = "190", AppCode = ch.GetRecorderDataTypeCode() }));
			codes.Add(new DbCodePair() { Division = "140", AppCode = "112" });

			// コードの所属するテーブルIDを取得
			Func<string, string, short> getTableID = (division, appCode) =>
			{
				// The lookup runs per pair; a failure stops the whole table load.
				short id = 0;
				try
				{
					// Any lookup failure is rethrown as a plain Exception naming the division and
					// code; the original exception is not attached.
					id = SS06000.Util.SS06000MDBMng.Get_TBL_121_KanriID(appAddrTable, division, appCode);
				}
				catch
				{
					throw new Exception("Division=<" + division + ">のアドレス設定項目からテーブルIDを取得できません。"
						+ "Code=<" + appCode + ">");
				}
				return id;
			};
			// Duplicate IDs are removed so each table is requested once; ToArray makes the lookups
			// run here.
			short[] tableIds = codes.Select(code => getTableID(code.Division, code.AppCode)).Distinct().ToArray();

			// データベースから情報を取得
			DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampTable =
				SS06000.Util.SS06000MDBMng.Get_ExtAmpTableItemValueTable(ampID, tableIds);

			return ampTable;
		}
		#endregion メニュー・ツールバー

		#region コントロールイベント

		/// <summary>ファイルメニューのドロップダウンを表示する直前に発生します。</summary>
		private void dTopMenu_File_DropDownOpening(object sender, EventArgs e)
		{
			// データファイルの一覧をデータファイル メニューに表示する
			this.dTopMenu_FileDataFile.DropDownItems.Clear();
			// The submenu is rebuilt on every opening so it lists the project's current
			// drive-recorder files; each item's Tag carries its DataFileInfo for the click
			// handler.
			var dataFileInfo = this.ProjectManager.DataFileInfo;
			DataFileInfo[] files = dataFileInfo.GetFiles(SystemConstant.FILE_KBN.DriveRecorder);
			foreach (DataFileInfo file in files)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem(file.FileDisplayAxisName);
				menuItem.Click += this.dMenuToolbar_FileDataFile_Click;
				menuItem.Tag = file;
				this.dTopMenu_FileDataFile.DropDownItems.Add(menuItem);
			}
			// An empty file list disables the submenu.
			this.dTopMenu_FileDataFile.Enabled = 0 < this.dTopMenu_FileDataFile.DropDownItems.Count;
		}

		/// <summary>「ファイル」メニューから「開く」が選択された際に発生します。
		/// また、ツール アイコンから、対応する動作が選択された際にも発生します。</summary>
		private void dMenuToolbar_FileOpen_Click(object sender, EventArgs e)
		{
			// Only FILE mode replaces the current content, so only then is saving offered first;
			// in AMP mode the chosen file opens in a new window.
			if ((OPEN_KBN)this.OpenKBN == OPEN_KBN.FILE)
			{
				// 使用中のファイル保存の確認を行って良い(閲覧モードのみ)
				this.storeAllWaveformsSettings();
				bool confirmed = this.confirmSaveChanges(true);
				if (!confirmed) return;
			}

			this.closeAllWaveforms();
			// Waveform windows are closed even if the open dialog is later cancelled; the current
			// path seeds the dialog's folder and file name.
			this.loadAsDataFile(this.FilePath);
		}

		/// <summary>「ファイル」メニューから「保存」が選択された際に発生します。
		/// また、ツール アイコンから、対応する動作が選択された際にも発生します。</summary>
		private void dMenuToolbar_FileSave_Click(object sender, EventArgs e)
		{
			// Settings from open waveform windows are pulled in first so the save includes them.
			this.storeAllWaveformsSettings();
			// Unnamed data and binary sources go through Save As with no suggested name; an
			// existing text data file is overwritten after the user confirms.
			if (string.IsNullOrEmpty(this.FilePath) || this.isBinFile(this.FilePath))
			{
				this.saveAsDataFile(null);
			}
			else
			{
				// 現在使用中のファイルに上書きして問題ないか確認
				string fileName = Path.GetFileName(this.FilePath);
				string msg = string.Format(Resources.Msg_Confirm_OverwriteRecords, fileName);
				DialogResult result = MessageBox.Show(this, msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result != DialogResult.Yes) return;

				this.saveDataFile(this.FilePath);
			}
		}

		/// <summary>「ファイル」メニューから「名前を付けて保存」が選択された際に発生します。
		/// また、ツール アイコンから、対応する動作が選択された際にも発生します。</summary>
		private void dMenuToolbar_FileSaveAs_Click(object sender, EventArgs e)
		{
			this.storeAllWaveformsSettings();
			// The current path, which may be a binary file, is only used to prefill the dialog.
			this.saveAsDataFile(this.FilePath);
		}

		#region データファイル メニュー

		/// <summary>「ファイル」メニュー「データファイル」内の、ファイル名ごとに展開される個別項目が選択された際に発生します。
		/// 引数の<paramref name="sender"/>には、クリックされた項目に対応する<see cref="ToolStripMenuItem"/>のインスタンスが格納されています。</summary>
		private void dMenuToolbar_FileDataFile_Click(object sender, EventArgs e)
		{
			if ((OPEN_KBN)this.OpenKBN == OPEN_KBN.FILE)
			{
				// 使用中のファイル保存の確認を行って良い(閲覧モードのみ)
				this.storeAllWaveformsSettings();
				bool confirmed = this.confirmSaveChanges(true);
				if (!confirmed) return;
			}

			// 選択したファイルを開く
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			DataFileInfo dataFile = (DataFileInfo)menuItem.Tag;
			// The file is looked up in the project's temporary folder for the file's axis, and the
			// full path is normalized before the existence check.
			string fileDir = base.GetTempFilePath(SystemConstant.FILE_KBN.DriveRecorder, dataFile.Axis);
			string filePath = Path.Combine(fileDir, dataFile.FILE_NAME);
			filePath = Path.GetFullPath(filePath);
			if (!File.Exists(filePath))
			{
				MessageManager.Show(this, MsgID_FileNotFound, this.Text, new string[] { filePath });
				return;
			}

			// In AMP mode the amp-backed list stays open and the file opens in its own FILE-mode
			// window; otherwise the current content is replaced and the project file info is kept
			// for the title.
			if ((OPEN_KBN)this.OpenKBN == OPEN_KBN.AMP)
			{
				// 軸から取得・AMPモードは、新しいデータファイルを開く
				this.openDataFileForm(filePath, dataFile);
			}
			else
			{
				// これ以外のモードは、現在の内容を置き換え
				bool loaded = this.loadDataFile(filePath);
				if (!loaded) return;
				this.ProjectFileInfo = dataFile;
				this.Text = base.GetFormTitle();
			}
		}

		/// <summary>プロジェクトへ追加 を処理します。</summary>
		private void dMenuToolbar_FileAddProject_Click(object sender, EventArgs e)
		{
			// 追加可能なファイル名を取得
			string fileName = this.GetNextFileName(SystemConstant.FILE_KBN.DriveRecorder);

			// 保存
			this.storeAllWaveformsSettings();
			// The data is first written to the next free project file name, which also becomes
			// FilePath; the file is registered with the project only if that save succeeds.
			bool saved = this.saveDataFile(fileName);
			if (!saved) return;

			// 成功したらプロジェクトへ追加
			// 軸名変換なしでも問題ないはず
			base.AddProjectFile(SystemConstant.FILE_KBN.DriveRecorder, fileName);
			this.Text = base.GetFormTitle();
		}
		#endregion データファイル メニュー

		/// <summary>「ファイル」メニューから「閉じる」が選択された際に発生します。
		/// また、ツール アイコンから、対応する動作が選択された際にも発生します。</summary>
		private void dMenuToolbar_FileClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>「ドライブレコード」メニューから「測定条件設定」が選択された際に発生します。
		/// また、ツール アイコンから、対応する動作が選択された際にも発生します。</summary>
		private void dMenuToolbar_DrvRcordSetting_Click(object sender, EventArgs e)
		{
			this.settingMeasureCondition();
		}

		/// <summary>「ドライブレコード」メニューから「ドライブレコードの読込」が選択された際に発生します。
		/// また、ツール アイコンから、対応する動作が選択された際にも発生します。</summary>
		private void dMenuToolbar_DrvRcordRead_Click(object sender, EventArgs e)
		{
			// With no file path, existing records get a plain OK/Cancel prompt before being
			// discarded; with a file path, the save-changes prompt is shown, and cancelling it
			// aborts the reload.
			if (string.IsNullOrEmpty(this.FilePath))
			{
				if (0 < this.dispDriveRecords.Count)
				{
					// 未保存のデータがあることを判断できないためので、常に質問ダイアログを表示
					DialogResult result = MessageBox.Show(this, Resources.Msg_Confirm_DestructAndReloadRecords,
						this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (result != DialogResult.OK) return;
				}
			}
			else
			{
				this.storeAllWaveformsSettings();
				bool confirmed = this.confirmSaveChanges(true);
				if (!confirmed) return;
			}

			// Open waveform windows hold the old DriveRecord objects, so they are closed before
			// loadDriveRecords clears the lists.
			this.closeAllWaveforms();
			this.loadDriveRecords();
			this.updateMenuState();
		}

		/// <summary>「ドライブレコード」メニューから「消去」が選択された際に発生します。
		/// また、ツール アイコンから、対応する動作が選択された際にも発生します。</summary>
		private void dMenuToolbar_DrvRcordClear_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show(this, Resources.Msg_Confirm_ClearRecords, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if (result != DialogResult.OK) return;
			// Clearing acts only on the records stored in the amp; the grid keeps its current
			// rows.
			this.clearDriveRecords();
		}

		/// <summary>「ヘルプ」メニューから「オペレーティングマニュアル」が選択された際に発生します。</summary>
		private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
		{
			try
			{
				// Any failure opening the manual is logged and reported with the generic error
				// message.
				WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_DriveRecorder);
			}
			catch(Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, MsgID_ErrUnknown, this.Text);
			}
		}

		/// <summary>一覧のセルの内容がクリックされた際に発生します。</summary>
		private void dDriveRecordsList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Negative indexes come from header cells and are ignored.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			if (e.ColumnIndex == this.dDriveRecords_ShowWaveformColumn.Index)
			{
				// 波形表示
				DriveRecordDisp recordDisp = (DriveRecordDisp)this.dDriveRecordsList.Rows[e.RowIndex].DataBoundItem;
				// The bound item is the DriveRecordDisp that keys the waveform settings; the
				// window receives the DisplayedSettings instance itself, not a copy.
				WaveformDispSettings dispSetting = this.waveformDispSettings[recordDisp];
				this.openRecordWaveform(recordDisp, dispSetting.DisplayedSettings);
			}
		}

		#endregion コントロールイベント

		#region 画面別名イベント

		/// <summary>測定条件の設定画面から、設定保存の動作を実施する必要のある通知を受け取った際に発生します。</summary>
		/// <param name="saveArgs">設定変更通知に使用する引数</param>
		/// <returns>指定された設定保存が成功した場合、trueを返します。失敗した場合はfalseを返します。</returns>
		private bool settingForm_RequireSave(FrmRecordSetting.ConditionSaveEventArgs saveArgs)
		{
			// Returns true on success. The recorder is suspended first, and any result other than
			// Success aborts with the preparation failure message.
			string failedMessage = null;
			AxisUtils.DriveRecorderSuspendResult suspendResult = AxisUtils.DriveRecorderSuspendResult.Failed;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				suspendResult = this.suspendDriveRecorder(null);
				if (suspendResult != AxisUtils.DriveRecorderSuspendResult.Success)
				{
					throw new SetupApplicationException(Resources.Msg_Notify_FailedUpdateConditionPreparation);
				}

				// Writes every condition register; a failed write throws, and registers written
				// before it keep their new values.
				this.saveDriveRecordConditions(saveArgs.ModifiedConditions);
				// The modified conditions become the form's current ones before the channel colors
				// are stored.
				this.measureCondition = saveArgs.ModifiedConditions;
				if (saveArgs.ChannelColors != null)
				{
					var appMng = ApplicationSettingsManager.Instance;
					foreach (Channel ch in ChannelExtensions.RecordableAnyChannels)
					{
						if (ch.IsAnalogChannel())
						{
							// Colors are indexed by channel number minus one; for example, analog
							// channel 3 goes to AnalogColors[2].
							appMng.AnalogColors[ch.GetNo() - 1] = saveArgs.ChannelColors[ch];
						}
						else
						{
							appMng.DigitalColors[ch.GetNo() - 1] = saveArgs.ChannelColors[ch];
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				// getExceptionMessage picks the text: the exception's own message for application
				// exceptions, and the generic update-failure text for anything else.
				failedMessage = this.getExceptionMessage(ex, delegate { return Resources.Msg_Notify_FailedUpdateCondition; });
			}
			finally
			{
				// The recorder is resumed after Success and Conflict alike, but not when
				// suspending failed; errors from resuming are swallowed.
				if (suspendResult != AxisUtils.DriveRecorderSuspendResult.Failed)
				{
					try { this.resumeDriveRecorder(); } catch { } // 再開できなくても他に影響有無
				}
				this.Cursor = Cursors.Default;
			}

			if (failedMessage != null)
			{
				// On failure the conditions are re-read from the amp and copied into the existing
				// measureCondition object, and the dialog resets its display; errors during this
				// recovery are ignored.
				try
				{
					// 失敗した場合は、AMPから取得した状態を、表示系に戻す
					var newMain = this.loadMeasureConditions();
					DriveRecordUtils.CopyRecordCondition(newMain, this.measureCondition);
					saveArgs.ResetConditionDisplay();
				}
				catch { }

				MessageBox.Show(this, failedMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return failedMessage == null;
		}

		#endregion 画面別名イベント

		#region 内部動作

		/// <summary>測定条件を設定します。</summary>
		private void settingMeasureCondition()
		{
			// The current channel colors from the application settings are handed to the dialog,
			// which can change them through RequireSave.
			var appMng = ApplicationSettingsManager.Instance;
			Dictionary<Channel, Color> colors = new Dictionary<Channel, System.Drawing.Color>();
			foreach (Channel ch in ChannelExtensions.RecordableAnyChannels)
			{
				if (ch.IsAnalogChannel())
				{
					colors[ch] = appMng.AnalogColors[ch.GetNo() - 1];
				}
				else
				{
					colors[ch] = appMng.DigitalColors[ch.GetNo() - 1];
				}
			}

			Cursor orgCursor = this.Cursor;
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// 設定画面に渡す情報を準備
				bool editable = this.Axis.PasswordCheck(this); // 編集権限チェック
				// The conditions are re-read from the amp each time the dialog opens and are run
				// through ValidateCondition before being shown; the password check above decides
				// whether the dialog is read-only.
				this.measureCondition = this.loadMeasureConditions();
				DriveRecordUtils.ValidateCondition(this.measureCondition, this.axisSettings.AppAddrTable, this.axisSettings.AmpTableItemTable, this.axisSettings.SelectParamListTable);

				// 設定画面枠を開く
				using (FrmRecordSetting frm = new FrmRecordSetting())
				{
					frm.ReadOnly = !editable;
					frm.Axis = this.Axis;
					frm.AxisSettings = this.axisSettings;
					frm.MeasureConditions = this.measureCondition;
					frm.ChannelColors = colors;
					// Saves requested inside the dialog go through settingForm_RequireSave while
					// the dialog stays open.
					frm.RequireSave += new FrmRecordSetting.ConditionSaveHandler(this.settingForm_RequireSave);
					frm.StartPosition = FormStartPosition.CenterParent;
					// The wait cursor is cleared as soon as the dialog appears, and again in
					// finally.
					frm.Shown += delegate { this.Cursor = orgCursor; };
					frm.ShowDialog();
				}
			}
			finally
			{
				this.Cursor = orgCursor;
			}
		}

		/// <summary>ドライブレコーダの画面を指定した波形表示の設定で開きます。アプリケーション状態（共有枠状態）は関知しません。</summary>
		/// <param name="recordDisp">表示の対象とするドライブレコーダの記録</param>
		/// <param name="dispSetting">ドライブレコーダ画面の波形各設定</param>
		private void openRecordWaveform(DriveRecordDisp recordDisp, RecordWaveformDisplayState dispSetting)
		{
			// Windows are matched by DriveRecord reference, so a record has at most one waveform
			// window.
			FrmDriveRecordWaveform openedForm = this.getRecordWaveform(recordDisp.DriveRecord);
			if (openedForm != null)
			{
				// 表示中なら展開して前面に
				if (openedForm.WindowState == FormWindowState.Minimized)
				{
					openedForm.WindowState = FormWindowState.Normal;
				}
				openedForm.Activate();
			}
			else
			{
				FrmDriveRecordWaveform frm = new FrmDriveRecordWaveform();
				// The window always opens in FILE mode and works on data already held in memory,
				// whatever this list's mode is.
				frm.OpenKBN = OPEN_KBN.FILE;
				frm.AxisSettings = this.axisSettings;
				frm.DataTitle = this.getDataTitle();
				frm.RecordData = recordDisp.DriveRecord;
				frm.RecordComment = recordDisp.Comment;
				frm.DisplaySettings = dispSetting;
				// Both close and dispose remove the window from childWaveForms; HashSet.Remove
				// ignores an item that is no longer present, so the second call is harmless.
				frm.FormClosed += delegate(object s, FormClosedEventArgs a) { this.childWaveForms.Remove(s as FrmDriveRecordWaveform); };
				frm.Disposed += delegate(object s, EventArgs a) { this.childWaveForms.Remove(s as FrmDriveRecordWaveform); };
				this.childWaveForms.Add(frm);
				// Showing the new window is left to the base class's child-open handling.
				this.OnChildFormOpen(new ChildFormOpenArgs(frm));
			}
		}

		/// <summary>その測定記録のドライブレコーダ波形表示フォームを返します。</summary>
		/// <param name="record">対象のドライブレコーダ情報</param>
		/// <returns>記録の波形画面が存在しない場合はnullを返します。</returns>
		private FrmDriveRecordWaveform getRecordWaveform(DriveRecord record)
		{
			// Returns null when no tracked window shows this record.
			return this.childWaveForms.FirstOrDefault(form => form.RecordData == record);
		}

		/// <summary>表示中のドライブレコード波形情報を保存します。</summary>
		private void storeAllWaveformsSettings()
		{
			// Asks every open window to write its current view state back into its settings before
			// saving or comparing.
			foreach (FrmDriveRecordWaveform form in this.childWaveForms)
			{
				form.StoreDisplaySettings();
			}
		}

		/// <summary>指定記録のコメントを、開いている波形に反映させます。</summary>
		private void updateWaveformComment(DriveRecordDisp recordDisp)
		{
			var form = this.getRecordWaveform(recordDisp.DriveRecord);
			if (form != null)
			{
				form.RecordComment = recordDisp.Comment;
			}
		}

		private string createAlarmCodeStr(byte code)
		{
			// Example: code 0x1F becomes "1F"; when the amp item table has a matching row, the
			// result is "1F:" followed by that row's TableSymbol, otherwise just "1F".
			string alarmCode = code.ToString("X2");
			DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] codeInfo = SS06000.Util.SS06000MDBMng.Get_ExtAmpTableItemValueRow(
				this.axisSettings.AppAddrTable, this.axisSettings.AmpTableItemTable,
				"140", "112", alarmCode);
			if (codeInfo != null && 0 < codeInfo.Length)
			{
				string alarmStrCode = alarmCode + ":" + codeInfo[0].TableSymbol;
				return alarmStrCode;
			}
			return alarmCode;
		}

		/// <summary>波形画面中で、設定状態が更新されている画面が存在するかどうかを判定します。</summary>
		/// <returns>存在する場合にtrueを返します。</returns>
		private bool isWaveformsSettingsChanged()
		{
			// True if any record's DisplayedSettings differ from its saved baseline.
			return this.waveformDispSettings.Any(settingsEntry => settingsEntry.Value.IsChanged());
		}

		/// <summary>すべての波形に対して、表示設定を反映させます。</summary>
		private void applyWaveformsSettings()
		{
			foreach (var settingsEntry in this.waveformDispSettings)
			{
				settingsEntry.Value.Apply();
			}
		}

		/// <summary>開いているすべての波形表示画面を閉じます。</summary>
		private void closeAllWaveforms()
		{
			// Iterates over a snapshot because each Close raises FormClosed, whose handler removes
			// that window from the set.
			FrmDriveRecordWaveform[] forms = this.childWaveForms.ToArray();
			foreach (FrmDriveRecordWaveform form in forms)
			{
				form.Close();
			}
			// 上記のClose時にイベントハンドラHashSetから削除できるが、確実に削除するためClear
			this.childWaveForms.Clear();
		}

		#region レジスタ

		/// <summary>指定したアプリケーションコードを使用して、現在の内容を解析し取得します。</summary>
		/// <param name="appCode">取得に必要なアプリケーションコードを表す、文字列を指定します。</param>
		/// <returns>存在すれば、読み取った16進数の文字列を返します。失敗した場合はnullを返します。</returns>
		private string readAppCodeParameter(string appCode)
		{
			// ※CH選択・アドレス・データタイプ/ビット位置でデータ長が異なるので確認が必要
			DriveRecordAddressInfo.AppParamInfo info = this.addrsInfo[appCode];
			// Reads the register at the code's address using the code's own data length and
			// returns the hex text.
			string val = AxisUtils.ReadParameter(this.axisNo, info.Address, info.DataLen);
			return val;
		}

		private string readAppCodeOffsetParameter(int baseAddr, string offsetParamCode)
		{
			// Reads a field inside a record area: the address is the base address plus the offset
			// registered for the code, and the length comes from the referenced condition code;
			// for example, base 0x1000 with offset 0x10 reads at 0x1010.
			DriveRecordAddressInfo.OffsetParameterInfo conditionDep = this.addrsInfo.GetOffsetParameterInfo(offsetParamCode);
			int addr = baseAddr + conditionDep.Offset;
			DriveRecordAddressInfo.AppParamInfo refInfo = this.addrsInfo[conditionDep.RefConditionCode];
			string val = AxisUtils.ReadParameter(this.axisNo, addr, refInfo.DataLen);
			return val;
		}


		/// <summary>指定したアプリケーションコードを使用して、値を書き込みます。</summary>
		/// <param name="appCode">更新に必要なアプリケーションコードを表す、文字列を指定します。</param>
		/// <param name="writeHex">アプリケーションコードに書き込む値の16進数文字列を指定します。</param>
		/// <returns>書き込みに成功した場合にtrueを返します。失敗した場合はfalseを返します。</returns>
		private bool writeAppCodeParameter(string appCode, string writeHex)
		{
			DriveRecordAddressInfo.AppParamInfo info = this.addrsInfo[appCode];
			// Returns the AxisUtils write result; callers turn false into an exception.
			bool ret = AxisUtils.WriteParameter(this.axisNo, info.Address, info.DataLen, writeHex);
			return ret;
		}

		/// <summary>ドライブレコーダに対して、一時停止を要求し成功するまで待機します。</summary>
		/// <param name="pollTime">ポーリングを行う間隔を、ミリ秒単位で指定します。</param>
		/// <param name="timeout">タイムアウトを、ミリ秒単位で指定します。</param>
		/// <param name="progAdapter">処理の進捗を報告する場合に、対象となる進捗インターフェースを指定します。</param>
		/// <returns>成功した場合にtrue、失敗した場合にfalse、キャンセルされた場合にnullを返します。</returns>
		private bool? waitDriveRecorderIdle(int pollTime, int timeout, IProgressAdapter<LoadRecordProgressInfo> progAdapter)
		{
			// Builds one suspend request and resends it on every poll. Returns null on
			// cancellation, true once the status is None, and false on a communication failure, a
			// ClearError status, or a timeout.
			string request = DriveRecorderService.MakeSendCommand(DriveRecorderService.RequestCode.Suspend);
			RequestProcess req = new RequestProcess(axisNo);
			req.SendService.Add(request);

			bool? waitResult = null;
			DateTime waitStart = DateTime.Now;
			while (true)
			{
				// The adapter is dereferenced here, so this method needs a non-null adapter.
				if (progAdapter.CancelRequired)
				{
					waitResult = null;
					break;
				}

				// ポーリング実施
				AxisUtils.LoggedCommandRequest(req);
				// 通信失敗も、タイムアウトも同じ失敗扱い
				if (req.Result != CommunicationResult.Success)
				{
					waitResult = false;
					break;
				}
				var recordStatus = DriveRecorderService.ParseDriveRecordStatus(req.RecvService[0]);
				if (recordStatus == DriveRecorderService.DataStatus.None)
				{
					waitResult = true;
					break;
				}
				if (recordStatus == DriveRecorderService.DataStatus.ClearError)
				{
					waitResult = false;
					break;
				}
				// 明確に停止したことが判明していないときデータがない可能性もあるのでタイムアウト

				// 繰り返し判定
				TimeSpan span = DateTime.Now - waitStart;
				// Elapsed time is checked after each poll, so with 20000 ms and 500 ms intervals
				// there are at most about 40 polls, and the wait can overrun by up to one
				// interval.
				if (timeout <= span.TotalMilliseconds)
				{
					waitResult = false;
					break;
				}
				Thread.Sleep(pollTime);
			}
			return waitResult;
		}

		private AxisUtils.DriveRecorderSuspendResult suspendDriveRecorder(IProgressAdapter<LoadRecordProgressInfo> progAdapter)
		{
			// The predicate tells AxisUtils whether to keep waiting: with no adapter it never
			// stops early, and otherwise it stops once cancellation is requested.
			AxisUtils.DriveRecorderSuspendResult result = AxisUtils.SuspendDriveRecorder(this.axisNo, PollingTime_DrvRecSuspend, Timeout_DrvRecSuspend,
				req => ((progAdapter != null) ? !progAdapter.CancelRequired : true));
			return result;
		}

		private void resumeDriveRecorder()
		{
			AxisUtils.ResumeDriveRecorder(this.axisNo);
		}

		#endregion レジスタ

		#region 測定条件

		/// <summary>現在記録可能な最大サンプリングを取得します。</summary>
		private void loadBaseSampling()
		{
			DriveRecordAddressInfo.AppParamInfo info = this.addrsInfo["001"];
			// The hex register value is scaled by the code's decimal places and stored as a
			// double.
			string regVal = AxisUtils.ReadParameter(this.axisNo, info.Address, info.DataLen);
			decimal realValue = ConvertUtil.ToNumber(regVal, info.DecimalPlaces, false);
			this.baseSampling = Convert.ToDouble(realValue);
		}

		/// <summary>現在の測定条件をAMPから取得します。</summary>
		private RecordCondition loadMeasureConditions()
		{
			// Reads the conditions directly from the amp's registers, with the trigger position
			// taken as a percentage.
			var conditions = loadDriveRecordConditions((appCode) => { return this.readAppCodeParameter(appCode); }, true);
			return conditions;
		}

		/// <summary>AMPからドライブレコーダの条件を読み込みます。</summary>
		/// <param name="condLoader">アプリケーションコードの内容を16進数文字列で取得する関数</param>
		/// <param name="trigPosPercent">記録位置を%指定で取得するかどうか。</param>
		private RecordCondition loadDriveRecordConditions(Func<string, string> condLoader, bool trigPosPercent)
		{
			// Each scalar field is read in its own try block, so an unreadable or unparsable
			// register leaves only that field unset while the others still load.
			RecordCondition conditions = new RecordCondition();
			conditions.BaseSampling = this.baseSampling;

			try
			{
				var regHex = condLoader("011");
				conditions.SamplingCycle = ushort.Parse(regHex, System.Globalization.NumberStyles.HexNumber);
			}
			catch { }
			try
			{
				var regHex = condLoader("012");
				conditions.RecordMode = TraceModeExtensions.FromHex(regHex);
			}
			catch { }
			try
			{
				var regHex = condLoader("013");
				conditions.TriggerCh = ChannelExtensions.FromHex(regHex);
			}
			catch { }
			try
			{
				var regHex = condLoader("014");
				conditions.TriggerSlope = (TriggerSlope)byte.Parse(regHex, System.Globalization.NumberStyles.HexNumber);
			}
			catch { }
			try
			{
				var regHex = condLoader("015");
				// Live amp reads store the position as TriggerPercent; record-area reads store it
				// as TriggerIndex, which parseDriveRecordMeasure later uses for zero filling.
				if (trigPosPercent)
				{
					conditions.TriggerPercent = ushort.Parse(regHex, System.Globalization.NumberStyles.HexNumber);
				}
				else
				{
					conditions.TriggerIndex = ushort.Parse(regHex, System.Globalization.NumberStyles.HexNumber);
				}
			}
			catch { }
			try
			{
				var regHex = condLoader("016");
				conditions.TriggerLevel = ulong.Parse(regHex, System.Globalization.NumberStyles.HexNumber);
			}
			catch { }
			// The channel loop shares one try block, so a failure stops at that channel and later
			// channels keep their defaults; a missing RecordMode throws at .Value and skips the
			// whole loop.
			try
			{
				var chConds = conditions.ChConditions;
				Channel maxEnableAnalog = conditions.RecordMode.Value.GetMaxEnableAnalogCh();
				bool includesDualData = false;
				foreach (Channel ch in ChannelExtensions.RecordableAnyChannels)
				{
					var chCond = chConds[ch];
					bool isAnalog = ch.IsAnalogChannel();
					if (isAnalog)
					{
						// Analog channels above the mode's maximum, or right after an 8-byte
						// channel that used two data slots, are disabled; the flag is reset so
						// only the next channel is skipped.
						if (maxEnableAnalog < ch || includesDualData)
						{
							chCond.Enabled = false;
							includesDualData = false;
							continue;
						}
					}
					chCond.Enabled = true;
					var chCode = ChConditionCodes[ch];
					var chSelHex = condLoader(chCode.ParamSelect);
					chCond.ParamID = byte.Parse(chSelHex, System.Globalization.NumberStyles.HexNumber);
					chCond.Address = condLoader(chCode.ParamAddress);
					// For direct-address channels the type or bit position is read from its
					// register; otherwise the data type and decimal places come from the
					// parameter-list row whose ParamID matches.
					if (chCond.IsAddressSpecify)
					{
						var dataTypeOrBitPos = condLoader(chCode.TypeOrBitpos);
						if (isAnalog)
						{
							chCond.DataType = BytesLengthExtensions.FromHex(dataTypeOrBitPos);
						}
						else
						{
							chCond.BitPos = byte.Parse(dataTypeOrBitPos, System.Globalization.NumberStyles.HexNumber);
						}
					}
					else
					{
						var paramInfo = from paramRow in axisSettings.SelectParamListTable.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
										where paramRow.ParamID == chCond.ParamID
										select paramRow;
						// A parameter ID missing from the list gets no data type (0).
						var val = paramInfo.FirstOrDefault();
						if (val == null)
						{
							// おそらく表示できないと判断していること
							chCond.DataType = default(BytesLength);
						}
						else
						{
							bool signed = CommonUtil.IsDataTypeSigned(val.DataTypeCode);
							chCond.DataType = BytesLengthExtensions.FromLength(val.DataLen, signed);
							// 対象いチャンネルが64ビットで浮動小数点数は例として、誤差が出るかもしれないが、測定条件はバイト・ビット単位なのでOK
							if (!val.IsPointUnderLenNull()) chCond.DecimalPlaces = val.PointUnderLen;
						}
					}
					// 浮動小数点数は、2CH分のデータを消費するのでフラグを立てる
					if (isAnalog)
					{
						// Example: an 8-byte analog channel 2 sets the flag, so analog channel 3
						// is disabled and analog channel 4 is read normally; digital channels
						// never change the flag.
						includesDualData = 8 <= chCond.DataType.GetDataLength();
					}
				}
			}
			catch { }

			return conditions;
		}

		/// <summary>現在設定されている、測定設定の内容をAMPに保存します。</summary>
		private void saveDriveRecordConditions(RecordCondition conditions)
		{
			// コネクションしていない場合、中断
			if (!this.Axis.IsConnected)
			{
				// Writing to a disconnected axis is refused up front with a message naming the
				// axis.
				throw new SetupApplicationException(
					MessageManager.GetMessage(MsgID_ErrAxisDisconnected, new string[] { this.Axis.AxisNo }));
			}

			// Every write goes through this helper, which throws on the first failed write and
			// stops the sequence there.
			Action<string, string> applyAppCode = (appCode, hexValue) =>
			{
				bool ret = this.writeAppCodeParameter(appCode, hexValue);
				// 書き込みに失敗した場合は
				if (!ret)
				{
					throw new SetupApplicationException(
						MessageManager.GetMessage(MsgID_ErrFailedSaveCondition));
				}
			};
			// Writes follow a fixed order, and the nullable fields must all be set, since .Value
			// throws on any null.
			string mode = conditions.RecordMode.Value.ToHex();
			// 更新に共通
			applyAppCode("012", mode);
			ushort sampling = conditions.SamplingCycle.Value;
			string samplingHex = sampling.ToString("X4");
			applyAppCode("011", samplingHex);
			string trigSlopHex = conditions.TriggerSlope.Value.ToHex();
			applyAppCode("014", trigSlopHex);
			// The position is written from TriggerPercent as four hex digits; for example, 25
			// becomes "0019".
			string trigPosHex = conditions.TriggerPercent.Value.ToString("X4");
			applyAppCode("015", trigPosHex);
			string trigChHex = conditions.TriggerCh.Value.ToHex();
			applyAppCode("013", trigChHex);
			// The trigger level is written only for an analog trigger channel, as 16 hex digits.
			if (conditions.TriggerCh.Value.IsAnalogChannel())
			{
				string trigLevHex = conditions.TriggerLevel.Value.ToString("X16");
				applyAppCode("016", trigLevHex);
			}
			// Each channel's parameter ID is written; the address and the type or bit-position
			// registers are written only for direct-address channels.
			foreach (var chSetting in conditions.ChConditions)
			{
				var ch = chSetting.Key;
				var cond = chSetting.Value;
				string chSelHex = cond.ParamID.ToString("X2");
				applyAppCode(ch.GetRecorderSelectParamCode(), chSelHex);
				if (cond.IsAddressSpecify)
				{
					applyAppCode(ch.GetRecorderAddressCode(), cond.Address);
					string dataTypeOrBitPos = ch.IsAnalogChannel() ? cond.DataType.ToHex() : cond.BitPos.ToString("X2");
					applyAppCode(ch.GetRecorderDataTypeCode(), dataTypeOrBitPos);
				}
			}
		}

		#endregion 測定条件

		#region ドライブレコードの読込・書込

		/// <summary>現在、AMPに記録されているドライブレコードを読み込みます。</summary>
		private void loadDriveRecords()
		{
			// Old rows and their waveform settings are dropped before reading, so a cancelled or
			// failed read leaves the grid empty.
			this.dispDriveRecords.Clear();
			this.waveformDispSettings.Clear();
			using (FrmProgress progressForm = new FrmProgress())
			using (BackgroundWorker bgWorker = new BackgroundWorker())
			{
				List<DriveRecord> loadRecords = null;
				string errMessage = null;

				progressForm.Text = Resources.ProgressTitle_LoadRecords;
				// The worker starts when the modal progress dialog loads, and the dialog's cancel
				// button only requests cancellation.
				progressForm.Load += delegate { bgWorker.RunWorkerAsync(); };
				progressForm.CancelRequired += delegate { bgWorker.CancelAsync(); };
				// Closing is blocked while the worker runs; RunWorkerCompleted closes the dialog
				// later, so the worker never reports to a disposed dialog.
				progressForm.FormClosing += delegate(object s, FormClosingEventArgs a)
				{
					// 要求中のウィンドウが閉じる前に必ず開放されるので、Dispose済みのものにアクセスするのを阻止
					if(bgWorker.IsBusy)
					{
						bgWorker.CancelAsync();
						a.Cancel = true;
					}
				};
				LoadRecordProgressAdapter progressAdapter = new LoadRecordProgressAdapter(bgWorker);
				// Progress reports arrive on the UI thread through the adapter and update the
				// dialog's text and percentage.
				progressAdapter.ProgressChanged += delegate(object s, ProgressAdapterReportArgs<LoadRecordProgressInfo> a)
				{
					progressForm.ProgressText = a.State.StateText;
					progressForm.ProgressPercent = a.State.Percent;
				};

				bgWorker.WorkerSupportsCancellation = true;
				bgWorker.WorkerReportsProgress = true;
				// The worker thread gets the application culture, then stores its result in the
				// captured loadRecords variable.
				bgWorker.DoWork += (s, a) =>
				{
					CommonUtil.SetCulture(Thread.CurrentThread);
					loadRecords = this.loadDriveRecordsWork(progressAdapter);
				};
				// Exceptions from DoWork arrive in a.Error; the message is worked out here and
				// shown after ShowDialog returns.
				bgWorker.RunWorkerCompleted += (s, a) =>
				{
					Exception ex = a.Error;
					if (ex != null)
					{
						LogManager.WriteErrorLog(ex);
						errMessage = this.getExceptionMessage(ex, delegate { return Resources.Msg_Notify_FailedLoadRecords; });
					}
					progressForm.Close();
				};

				progressForm.ShowDialog(this);	
				// The list form may have been closed and disposed while the dialog was open; in
				// that case nothing else is touched.
				if(this.IsDisposed) return;
				
				if (errMessage != null)
				{
					MessageBox.Show(this, errMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (loadRecords != null)
				{
					// A null result with no error means a conflict or a cancellation, and nothing
					// is shown; an empty list gets an information message.
					if (loadRecords.Count <= 0)
					{
						MessageBox.Show(this, Resources.Msg_Notify_NothingRecords, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						List<int> invalidRecNos = new List<int>(); // 設定不正の対象となった記録No.のリスト
						for (int i = 0; i < loadRecords.Count; i++)
						{
							DriveRecord record = loadRecords[i];
							// Records that failed the checksum are listed in a warning and left
							// out of the grid, but they still used up a RecordNo in the numbering.
							if (!record.Valid)
							{
								invalidRecNos.Add(record.RecordNo);
								continue;
							}

							DriveRecordDisp recordDisp = new DriveRecordDisp(record);
							// Each comment edit marks the data as changed and updates the record's
							// open waveform window.
							recordDisp.CommentChanged += (s, a) =>
							{
								this.changedComment = true;
								this.updateWaveformComment(recordDisp);
							};
							this.dispDriveRecords.Add(recordDisp);

							WaveformDispSettings dispSetting = WaveformDispSettings.Create();
							this.waveformDispSettings.Add(recordDisp, dispSetting);
						}
						// Freshly read data counts as unsaved, even if every record was invalid.
						this.existUnsavedRecords = true;

						// データが存在して読込失敗したものが有る場合は
						if (0 < invalidRecNos.Count)
						{
							// ここでErrorで止めない(長い間待って何も得られないのは嫌)
							string[] errMsgs = invalidRecNos.Select(errNo => string.Format(Resources.Msg_Notify_ContainsInvalidData, errNo)).ToArray();
							string msg = string.Join(Environment.NewLine, errMsgs);
							MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
			}
		}

		/// <summary>現在、AMPに記録されているドライブレコードを読み込む処理本体です。</summary>
		private List<DriveRecord> loadDriveRecordsWork(LoadRecordProgressAdapter progAdapter)
		{
			// Every area number configured in addrsInfo is a candidate; RecordCount is reset later
			// to the number of areas actually recorded.
			int[] recNos = this.addrsInfo.EnabledRecordNumbers.ToArray();
			progAdapter.RecordCount = recNos.Length;
			progAdapter.BeginLoad();

			List<DriveRecord> records = null;
			AxisUtils.DriveRecorderSuspendResult suspendResult = AxisUtils.DriveRecorderSuspendResult.Failed;
			try
			{
				suspendResult = this.suspendDriveRecorder(progAdapter);
				// Conflict yields null without an error; Failed and any other result throw
				// application exceptions, which loadDriveRecords shows.
				switch (suspendResult)
				{
					case AxisUtils.DriveRecorderSuspendResult.Conflict:
						// 処理中はParaZIPは実行していない
						records = null;
						break;
					case AxisUtils.DriveRecorderSuspendResult.Failed:
						throw new SetupApplicationException(Resources.Msg_Notify_FailedFunctionConflict);
					case AxisUtils.DriveRecorderSuspendResult.Success:
						{
							progAdapter.NotifyLoadReady();

							// 記録情報の取得
							var existsRecords = Enumerable.Repeat(new { AreaNo = 0, HistInfo = (RecordHistInfo)null }, 0).ToList();
							foreach (int recNo in recNos)
							{
								// ループ毎に、進捗要求状態が解除されているか？を判断
								if (progAdapter.CancelRequired) break;

								DriveRecordAddressInfo.RecordAreaInfo recordArea = this.addrsInfo.GetRecordAreaInfo(recNo);
								RecordHistInfo recordHistInfo = this.loadRecordHistInfo(recordArea.Info);
								// Only areas whose history flag marks them as recorded are read
								// further.
								if(recordHistInfo.Recorded)
								{
									existsRecords.Add(new { AreaNo = recNo, HistInfo = recordHistInfo });
								}
							}
							// サンプリングしていないエリアはそもそも含まないようになった
							// 進捗要求で抜けてきた場合は、破棄する
							if (progAdapter.CancelRequired)
							{
								records = null;
								break;
							}
							// The progress weights now use the recorded-area count, so the 10 to
							// 95 band spans only the real records.
							progAdapter.RecordCount = existsRecords.Count;
							progAdapter.NotifyRecInfoLoaded();

							// 記録の情報本体を読込
							List<DriveRecord> drvRecords = new List<DriveRecord>();
							List<ManualResetEvent> logParsedOps = new List<ManualResetEvent>();
							foreach (var recordInfo in existsRecords)
							{
								// ループ毎に、進捗要求状態が解除されているか？を判断
								if (progAdapter.CancelRequired) break;

								DriveRecordAddressInfo.RecordAreaInfo recordArea = this.addrsInfo.GetRecordAreaInfo(recordInfo.AreaNo);
								// 重たい部分に入る前に、進捗判定
								if (progAdapter.CancelRequired) break;

								// 記録元データの情報をセット
								DriveRecord driveRecord = new DriveRecord();
								driveRecord.AreaNo = recordInfo.AreaNo;
								driveRecord.Time = recordInfo.HistInfo.MilliTime;
								// 2015/2/4 MPI上位対応 alarm code
								driveRecord.AlarmData = new AlarmCodeData();
								// The address table's IsSupportG1 result decides whether the alarm
								// fields are filled for this record.
								driveRecord.AlarmData.HasAlarmCode = this.axisSettings.AppAddrTable.IsSupportG1();
								if (driveRecord.AlarmData.HasAlarmCode)
								{
									driveRecord.AlarmData.AlarmCode = recordInfo.HistInfo.AlarmCode;
									driveRecord.AlarmData.AlarmSubCode = recordInfo.HistInfo.AlarmSubCode;
									driveRecord.AlarmData.AlarmCodeDisp = this.createAlarmCodeStr(driveRecord.AlarmData.AlarmCode);
									// The sub code shows only its low four bits as one hex digit;
									// for example, 0x3A becomes "A".
									driveRecord.AlarmData.AlarmSubCodeDisp = (driveRecord.AlarmData.AlarmSubCode & 0x0f).ToString("X1");
								}
								driveRecord.CheckSum = recordInfo.HistInfo.CheckSum;
								var condInfo = addrsInfo[recordArea.Condition];
								int condBaseAddr = condInfo.Address;
								// Conditions are read from the area's condition block through
								// offset codes, with the position kept as a point index.
								driveRecord.Condition = this.loadDriveRecordConditions(
									(appCode) => { return this.readAppCodeOffsetParameter(condBaseAddr, this.addrsInfo.GetOffsetConditionCode(appCode)); },
									false); // レジスタからは%指定は取得しない
								progAdapter.NotifySingleRecordConditionRead();
								if (progAdapter.CancelRequired) break;

								// 記録元データの設定値を取得
								// 2013/4/10 m.16 MDB取得に変更に伴う修正
								string message;
								bool conditionValid = DriveRecordUtils.ValidateCondition(driveRecord.Condition,
									this.axisSettings.AppAddrTable, this.axisSettings.AmpTableItemTable, this.axisSettings.SelectParamListTable, out message);
								// An invalid condition aborts the whole load, with the area number
								// in the logged message.
								if(!conditionValid)
								{
									// 取得失敗したことを通知
									throw new LoadRecordException(Resources.Msg_Notify_FailedLoadCondition, recordInfo.AreaNo, message);
								}
								if (progAdapter.CancelRequired) break;
								// 2013/4/10 m.16 変数有効小数点 MDB使用
								driveRecord.ConditionNames = DriveRecordUtils.GetConditionNames(driveRecord.Condition,
									this.axisSettings.AppAddrTable, this.axisSettings.AmpTableItemTable, this.axisSettings.SelectParamListTable);
								progAdapter.NotifySingleRecordConditionValidate();
								if (progAdapter.CancelRequired) break;

								// 記録を読み込むと重いので、条件が設定された時点でループを抜ける
								RecordMeasureInfo recordMeasInfo = this.loadDriveRecordMeasure(recordArea, driveRecord.Condition, progAdapter);
								if (progAdapter.CancelRequired) break;

								// Checksum and decoding run on the thread pool while the next
								// record is fetched; each job signals its own event when done.
								ManualResetEvent taskSync = new ManualResetEvent(false);
								logParsedOps.Add(taskSync);
								ThreadPool.QueueUserWorkItem((state) =>
								{
									// ※比較的遅い
									uint checkSumCalced = this.calcDriveRecordMeasureChecksum(recordMeasInfo);
									// Valid is set before decoding; records with a mismatching
									// checksum are still decoded and added, and loadDriveRecords
									// filters them out.
									driveRecord.Valid = (driveRecord.CheckSum == checkSumCalced);

									// 解析に入る前に進捗要求状態の確認
									if (!progAdapter.CancelRequired)
									{
										var chValues = this.parseDriveRecordMeasure(recordMeasInfo, driveRecord.Condition, progAdapter);
										if (chValues != null)
										{
											driveRecord.Values = chValues;
											// Several pool threads add to the list concurrently,
											// so it is locked; the order of adds is arbitrary, and
											// the sort below fixes it.
											lock (drvRecords) { drvRecords.Add(driveRecord); }
										}
									}

									taskSync.Set();
								});
								progAdapter.NotifySingleRecordMeasRead();
							}
							// On cancellation the wait is skipped and records stays null.
							if (!progAdapter.CancelRequired && 0 < logParsedOps.Count)
							{
								progAdapter.NotifyAnalyzing();
								WaitHandle.WaitAll(logParsedOps.ToArray());
							}

							if (!progAdapter.CancelRequired)
							{
								// 一覧表示順に並べ替え
								// 画面表示時は、最新を先頭に持ってくる。
								string histNoStr = this.readAppCodeParameter("148");
								byte histNoByte = byte.Parse(histNoStr, System.Globalization.NumberStyles.HexNumber);
								int latestHistNo = histNoByte + 1;
								var orderdRecords = drvRecords.Where(record => record.AreaNo <= latestHistNo).OrderByDescending(record => record.AreaNo)
									.Concat(drvRecords.Where(record => latestHistNo < record.AreaNo).OrderByDescending(record => record.AreaNo))
									.Select((record, index) => { record.RecordNo = index + 1; return record; });
								records = new List<DriveRecord>(orderdRecords);
							}
							progAdapter.EndLoad();
						}
						break;
					default:
						throw new SetupApplicationException(Resources.Msg_Notify_FailedLoadPreparation);
				}
			}
			finally
			{
				try
				{
					// The recorder is resumed unless suspending failed; errors from resuming are
					// swallowed, so they never replace the original outcome.
					if (suspendResult != AxisUtils.DriveRecorderSuspendResult.Failed)
					{
						this.resumeDriveRecorder();
					}
				}
				catch { }
			}
			return records;
		}

		/// <summary>履歴情報を読み出します。</summary>
		private RecordHistInfo loadRecordHistInfo(string appCode)
		{
			DriveRecordAddressInfo.AppParamInfo info = this.addrsInfo[appCode];
			// The returned hex text is cut at fixed positions: characters 2–3 are the flag, 4–5
			// the sub alarm, 6–7 the alarm, 8–15 the checksum, and 16–31 the time. Only a flag
			// value of 1 counts as recorded.
			string regVal = AxisUtils.ReadParameter(this.axisNo, info.Address, 8, 2);

			string regFlag = regVal.Substring(2, 2);
			string regAlarm = regVal.Substring(6, 2);
			string regSubAlarm = regVal.Substring(4, 2);
			string regCheckSum = regVal.Substring(8, 8);
			string regInputTime = regVal.Substring(16, 16);

			RecordHistInfo result = new RecordHistInfo()
			{
				Recorded = byte.Parse(regFlag, System.Globalization.NumberStyles.HexNumber) == 1,
				AlarmCode = byte.Parse(regAlarm, System.Globalization.NumberStyles.HexNumber),
				AlarmSubCode = byte.Parse(regSubAlarm, System.Globalization.NumberStyles.HexNumber),
				CheckSum = uint.Parse(regCheckSum, System.Globalization.NumberStyles.HexNumber),
				MilliTime = ulong.Parse(regInputTime, System.Globalization.NumberStyles.HexNumber),
			};
			return result;
		}

		/// <summary>1件分の記録情報をAMPから取得します。</summary>
		/// <param name="areaInfo">記録 取得先</param>
		/// <param name="conditions">記録 測定条件</param>
		/// <returns>表示物の内容を表す<see cref="RecordMeasureInfo"/>インスタンスが返ります。</returns>
		private RecordMeasureInfo loadDriveRecordMeasure(DriveRecordAddressInfo.RecordAreaInfo areaInfo, RecordCondition conditions, LoadRecordProgressAdapter progAdapter)
		{
			// The condition and data addresses of the area; the three trigger values are read from
			// offsets in the condition block, with a cancellation check after each read.
			int condAddr = this.addrsInfo[areaInfo.Condition].Address;
			int dataAddr = this.addrsInfo[areaInfo.Data].Address;

			string postInfo = this.readAppCodeOffsetParameter(condAddr, "250");
			ushort triggerIndex = ushort.Parse(postInfo, System.Globalization.NumberStyles.HexNumber);
			if (progAdapter.CancelRequired) return null;
			string befInfo = this.readAppCodeOffsetParameter(condAddr, "251");
			ushort triggerBefPoints = ushort.Parse(befInfo, System.Globalization.NumberStyles.HexNumber);
			if (progAdapter.CancelRequired) return null;
			string aftInfo = this.readAppCodeOffsetParameter(condAddr, "252");
			ushort triggerAftPoints = ushort.Parse(aftInfo, System.Globalization.NumberStyles.HexNumber);
			if (progAdapter.CancelRequired) return null;

			// ・レジスタに一定単位ごとに読込
			// ・1つの波形点データは、8バイトを超えない。
			// 記録対象測定点数まで読み込みを続ける
			TraceMode mode = conditions.RecordMode.Value; // 装置固定の測定モード
			int pointDataLen = mode.GetLengthPointData(); // 測定モードから、1測定点あたりのバイト数を算出
			// Each request stays within 64 bytes; for example, with 16 bytes per point, 4 points
			// (64 bytes, or 16 four-byte units) are read per request.
			int maxRegPoints = RecordMeasureInfo.MaxMemoryReadSize / pointDataLen; // 波形点の範囲内で64バイトを超えない最大の測定点数
			int bufferPoints = mode.GetBufferingPoints(); // 測定モードから、アドレス最大値までの測定点数を算出
			// Progress is reported about each time another tenth of the buffer has been read.
			int progressStep = bufferPoints / 10; // 10%刻みでの進捗更新

			int readedSize = 0;
			int readedProgress = progressStep;
			int currentAddr = dataAddr;
			List<string> measurePoints = new List<string>();
			// Reading continues until all bufferPoints points of the buffer have been fetched; the
			// last request may be shorter.
			while (readedSize < bufferPoints)
			{
				if (progAdapter.CancelRequired) return null;

				int readPoints = bufferPoints - readedSize;
				readPoints = readPoints < maxRegPoints ? readPoints : maxRegPoints;
				int readSize = readPoints * pointDataLen;
				int readLen = readSize / RecordMeasureInfo.MemoryReadUnit;
				string readHex = AxisUtils.ReadParameter(this.axisNo, currentAddr, RecordMeasureInfo.MemoryReadUnit, (byte)readLen);
				// The returned hex is cut into points of pointDataLen × 2 characters each.
				for (int i = 0; i < readHex.Length; i += (pointDataLen * 2))
				{
					string pointHex = readHex.Substring(i, pointDataLen * 2);
					measurePoints.Add(pointHex);
				}
				readedSize += readPoints;
				// The address advances in bytes by the size just read.
				currentAddr += readSize;
				
				if (readedProgress < readedSize)
				{
					progAdapter.NotifySingleRecordMeasReading((double)readedSize / (double)bufferPoints);
					readedProgress += progressStep;
				}
			}
			if (progAdapter.CancelRequired) return null;

			RecordMeasureInfo recordMeasureInfo = new RecordMeasureInfo()
			{
				TriggerIndex = triggerIndex,
				TriggerBeforePoints = triggerBefPoints,
				TriggerAfterPoints = triggerAftPoints,
				MeasurePoints = measurePoints.ToArray(),
			};
			return recordMeasureInfo;
		}

		private uint calcDriveRecordMeasureChecksum(RecordMeasureInfo measureInfo)
		{
			// All point hex strings are gathered as bytes and summed as 4-byte words in the amp's
			// byte order; the uint total wraps modulo 2^32 under C#'s default unchecked
			// arithmetic.
			MemoryBucket bucket = new MemoryBucket(this.ampIsLittleEndian);
			foreach (string measurePoint in measureInfo.MeasurePoints)
			{
				bucket.AddHex(measurePoint);
			}

			uint sum = 0;
			for (int i = 0; i < bucket.Count; i += 4)
			{
				sum += bucket.ToUInt32(i);
			}
			return sum;
		}

		/// <summary>記録情報から、測定値を解析します。</summary>
		/// <param name="measureInfo"></param>
		/// <param name="conditions"></param>
		/// <returns></returns>
		private Dictionary<Channel, PointValues> parseDriveRecordMeasure(RecordMeasureInfo measureInfo, RecordCondition conditions, LoadRecordProgressAdapter progAdapter)
		{
			TraceMode mode = conditions.RecordMode.Value;
			// トリガ点列と記録区間から記録点列順に並び替え
			int recordBeginAddr = measureInfo.TriggerIndex - measureInfo.TriggerBeforePoints;
			// The buffer is a ring: the first recorded point lies TriggerBeforePoints before the
			// trigger index and wraps to the end when negative; for example, index 100 with 300
			// points before in a 1000-point buffer starts at 800.
			if (recordBeginAddr < 0)
			{
				recordBeginAddr += mode.GetBufferingPoints();
			}
			// The recorded length is the points before, plus the trigger point, plus the points
			// after.
			int realLength = (int)measureInfo.TriggerBeforePoints + 1 + (int)measureInfo.TriggerAfterPoints; // 記録測定点数
			// 波形グラフの点数を揃えるために制御要求値から0を挿入
			int zeroFillPoints = conditions.TriggerIndex.Value - measureInfo.TriggerBeforePoints;
			// Zero fill pads the front up to the configured trigger position; for example, a
			// configured index of 400 with 300 recorded points before adds 100 empty points, and a
			// negative result adds none.
			if (zeroFillPoints < 0) zeroFillPoints = 0;
			// Skip followed by Concat of the whole array reads the ring from the start point
			// across the wrap, and Take stops after realLength points; all of this is evaluated
			// lazily in the loop below.
			IEnumerable<string> records = measureInfo.MeasurePoints
				.Skip(recordBeginAddr)
				.Concat(measureInfo.MeasurePoints)
				.Take(realLength);
			// Returns null on cancellation; the binary path passes a null adapter and is never
			// cancelled.
			if (progAdapter != null && progAdapter.CancelRequired) return null;

			// 2013/4/15 m.16 データ型測定条件処理変更
			// mode → conditions.ChConditions

			// 2013/4/15 m.16 AMP解析処理変更
			// [チャネル/浮動小数点数64ビットチャネル対策]
			// 16進数8バイト分から、測定モードに関係なく10進文字列展開
			// チャネルの判定はサイズと位置を計算して格納したもので判定する

			// チャネルモードから、解析対象としてみていいチャネルを算出
			Dictionary<Channel, PointValues> chValues = new Dictionary<Channel, PointValues>();
			foreach (Channel ch in ChannelExtensions.RecordableAnyChannels)
			{
				// Every recordable channel gets a series, including disabled ones, which receive
				// only the padding.
				chValues[ch] = new PointValues();
			}
			if (progAdapter != null && progAdapter.CancelRequired) return null;
			// 「ゼロ挿入」+「記録波形」
			Decimal?[] zeroPoints = Enumerable.Repeat(default(Decimal?), zeroFillPoints).ToArray();
			// The padding entries are null values, not zeros.
			foreach (var chPoint in chValues)
			{
				chPoint.Value.AddRange(zeroPoints);
			}
			Channel maxChannel = mode.GetMaxEnableAnalogCh();
			foreach (var record in records)
			{
				if (progAdapter != null && progAdapter.CancelRequired)
				{
					return null; // 抜ける
				}

				// dataIndex counts 4-byte words, that is, 8 hex characters each, within the point
				// string.
				int dataIndex = 0; // 16進数8バイト分を記録の16進数文字列で何バイト目から取得できるか解析するためのインデックス
				bool includesDualData = false; // 記録の16進数8バイトを2つのCHで消費しているフラグを表す
				// 測定モードで有効化されているアナログチャネル
				foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
				{
					// アナログチャネル達は測定モードで有効化されているチャネル以降は、スキップ
					if (maxChannel < ch) break;

					// ★消費データを飛ばす(チャネルには反映させない)
					if (includesDualData)
					{
						// The word after an 8-byte channel belongs to that channel, so it is
						// skipped without giving the current channel a value.
						includesDualData = false;
						++dataIndex;
						continue; // CH無しデータのためDataTypeを取得をスキップ
					}

					var chCond = conditions.ChConditions[ch];
					// 浮動小数点数は16進8バイトを2CHで消費
					String measureHexValue;
					var dataLen = chCond.DataType.GetDataLength();
					// An 8-byte value spans two words, joined with the second word first; for
					// example, the words "11111111" and "22222222" give "2222222211111111".
					if (8 <= dataLen)
					{
						measureHexValue = record.Substring((dataIndex + 1) * 8, 8) + record.Substring(dataIndex * 8, 8);
						includesDualData = true;
					}
					else
					{
						// Shorter values are the rightmost dataLen bytes of their word; for
						// example, a 2-byte value at dataIndex 1 takes characters 12 to 15.
						measureHexValue = record.Substring(dataIndex * 8 + (8 - dataLen * 2), dataLen * 2);
					}

					decimal realValue = 0;
					// Integers are scaled by the channel's decimal places with its signedness;
					// floating types are converted by ConvertUtil.ToFloatingValue.
					if (!chCond.IsFloating)
					{
						realValue = ConvertUtil.ToNumber(measureHexValue, (byte)chCond.DecimalPlaces, chCond.DataType.IsSigned());
					}
					else
					{
						realValue = ConvertUtil.ToFloatingValue(measureHexValue);
					}
					chValues[ch].Add(realValue);
					++dataIndex;
				}

				// 情報ビットによる16進数8バイトデータを、ビット分解
				string dataIndexHex = record.Substring(dataIndex * 8, 8);	// 取得できるデータは、データタイプの設定に依存
				// The word after the analog data holds the digital bits.
				uint realDataValue = uint.Parse(dataIndexHex, System.Globalization.NumberStyles.HexNumber);
				foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
				{
					byte bitPos = ch.GetNo();
					// Channel number n tests bit n − 1; for example, a word value of 5 gives 1 for
					// channels 1 and 3 and 0 for channels 2 and 4.
					long divValue = 1 << (bitPos - 1); // 1～で返ってくるので、0base演算に切り替え
					decimal onOffValue = (realDataValue & divValue) != 0 ? 1 : 0;
					chValues[ch].Add(onOffValue);
				}
			}
			return chValues;
		}

		/// <summary>現在AMPに記録されているドライブレコード情報をクリアします。</summary>
		private void clearDriveRecords()
		{
			// Uses the same dialog-and-worker pattern as loadDriveRecords, with a marquee bar
			// because no percentage is reported.
			using (FrmProgress progressForm = new FrmProgress())
			using (BackgroundWorker bgWorker = new BackgroundWorker())
			{
				bool? clearResult = null;
				string errMessage = null;
				progressForm.Text = Resources.ProgressTitle_ClearRecords;
				progressForm.ProgressBarStyle = ProgressBarStyle.Marquee;
				progressForm.Load += delegate { bgWorker.RunWorkerAsync(); };
				progressForm.CancelRequired += delegate { bgWorker.CancelAsync(); };
				progressForm.FormClosing += delegate(object s, FormClosingEventArgs a)
				{
					// 要求中のウィンドウが閉じる前に必ず開放されるので、Dispose済みのものにアクセスするのを阻止
					if(bgWorker.IsBusy)
					{
						bgWorker.CancelAsync();
						a.Cancel = true;
					}
				};
				// Only the state text is forwarded to the dialog; percentages are not used.
				BgWorkerProgressAdapter<LoadRecordProgressInfo> progressAdapter = new BgWorkerProgressAdapter<LoadRecordProgressInfo>(bgWorker);
				progressAdapter.ProgressChanged += delegate(object s, ProgressAdapterReportArgs<LoadRecordProgressInfo> a)
				{
					progressForm.ProgressText = a.State.StateText;
				};

				bgWorker.WorkerSupportsCancellation = true;
				bgWorker.WorkerReportsProgress = true;
				bgWorker.DoWork += (s, a) =>
				{
					CommonUtil.SetCulture(Thread.CurrentThread);
					clearResult = this.clearDriveRecordsWork(progressAdapter);
				};
				bgWorker.RunWorkerCompleted += (s, a) =>
				{
					Exception ex = a.Error;
					if (ex != null)
					{
						LogManager.WriteErrorLog(ex);
						errMessage = this.getExceptionMessage(ex, delegate { return Resources.Msg_Notify_FailedClearRecords; });
					}
					progressForm.Close();
				};

				// 2013/2/12 m.16 上位的にProgressFormは閉じられるの対策
				progressForm.ShowDialog(this);
				if(this.IsDisposed) return;
				
				// An error message takes precedence; a null result (conflict or cancellation)
				// shows nothing, true reports completion, and false shows the clear failure as a
				// warning.
				if (errMessage != null)
				{
					MessageBox.Show(this, errMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (clearResult != null)
				{
					if (clearResult.Value)
					{
						MessageBox.Show(this, Resources.Msg_Notify_ClearRecordsComplete, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show(this, Resources.Msg_Notify_FailedClearRecords, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
		}

		private bool? clearDriveRecordsWork(IProgressAdapter<LoadRecordProgressInfo> progAdapter)
		{
			AxisUtils.DriveRecorderSuspendResult suspendResult = AxisUtils.DriveRecorderSuspendResult.Failed;
			try
			{
				// Reports the preparation step before suspending the recorder.
				progAdapter.ReportProgress(new LoadRecordProgressInfo() { StateText = Resources.ProgressState_ClearRecords_Preparation });
				suspendResult = this.suspendDriveRecorder(progAdapter);
				switch (suspendResult)
				{
					case AxisUtils.DriveRecorderSuspendResult.Conflict:
						// 処理中はParaZIPは実行していない
						return null;
					case AxisUtils.DriveRecorderSuspendResult.Failed:
						throw new SetupApplicationException(Resources.Msg_Notify_FailedFunctionConflict);
					case AxisUtils.DriveRecorderSuspendResult.Success:
						string eraseCommand = DriveRecorderService.MakeSendCommand(DriveRecorderService.RequestCode.ClearStart);
						RequestProcess clearReq = new RequestProcess(axisNo);
						clearReq.SendService.Add(eraseCommand);
						// The clear-start command is sent once; a communication failure returns
						// false without polling.
						AxisUtils.LoggedCommandRequest(clearReq);
						if (clearReq.Result != CommunicationResult.Success)
						{
							return false;
						}

						// 2013/2/12 m.16 クリア処理中の判定で失敗するケースが対応されていなかったので
						// エリアNOにゼロをセットすることで完了させる処理を追加
						progAdapter.ReportProgress(new LoadRecordProgressInfo() { StateText = Resources.ProgressState_ClearRecords_Clearing });
						// Polls until the recorder reports no data, reports a clear error, times
						// out, or is cancelled.
						bool? isCleared = this.waitDriveRecorderIdle(PollingTime_RecordCrear, Timeout_RecordCrear, progAdapter);
						// On cancellation the clear-stop command is sent and its result ignored;
						// the method then returns null.
						if (isCleared == null)
						{
							string resetLatestCommand = DriveRecorderService.MakeSendCommand(DriveRecorderService.RequestCode.ClearStop); // エリアNOにゼロをセットするコマンド
							var resetReq = new RequestProcess(axisNo);
							resetReq.SendService.Add(resetLatestCommand);
							AxisUtils.LoggedCommandRequest(resetReq);
						}
						return isCleared;
					default:
						throw new SetupApplicationException(Resources.Msg_Notify_FailedClearPreparation);
				}
			}
			finally
			{
				try
				{
					// As in loadDriveRecordsWork, the recorder is resumed unless suspending
					// failed, and errors from resuming are swallowed.
					if (suspendResult != AxisUtils.DriveRecorderSuspendResult.Failed)
					{
						this.resumeDriveRecorder();
					}
				}
				catch { }
			}
		}

		#endregion ドライブレコードの読込・書込

		private bool confirmSaveChanges(bool allowCancel)
		{
			// Returns true when the caller may go on: there are no records, nothing changed, the
			// user answered No, or the user answered Yes and the save succeeded; returns false for
			// Cancel or a failed save.
			bool hasData = (0 < this.dispDriveRecords.Count);
			if (!hasData) return true;

			// Unsaved state covers freshly read records, edited comments, and waveform settings
			// that differ from their baseline.
			bool hasUnsavedChanged = this.existUnsavedRecords || this.changedComment || this.isWaveformsSettingsChanged();
			if (!hasUnsavedChanged) return true;

			string msg;
			if (string.IsNullOrEmpty(this.FilePath))
			{
				msg = Resources.Msg_Confirm_SaveRecords;
			}
			else if (isBinFile(this.FilePath))
			{
				msg = Resources.Msg_Confirm_SaveRecords; // バイナリファイルの場合は、名前なしの保存処理に(上書確認なし)。
			}
			else
			{
				string fileName = Path.GetFileName(this.FilePath);
				msg = string.Format(Resources.Msg_Confirm_OverwriteCahngedRecords, fileName);
			}

			// Without cancel only Yes and No are offered, as in a forced close.
			MessageBoxButtons buttons = allowCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
			DialogResult result = MessageBox.Show(this, msg, this.Text, buttons, MessageBoxIcon.Question);
			switch (result)
			{
				case DialogResult.Yes:
					bool saved;
					// Unnamed and binary sources go through Save As; a text data file is
					// overwritten without a second confirmation.
					if (string.IsNullOrEmpty(this.FilePath) || isBinFile(this.FilePath))
						saved = this.saveAsDataFile(null);
					else
						saved = this.saveDataFile(this.FilePath);
					return saved;
				case DialogResult.No:
					return true; // 保存せず続行
			}
			return false; // 中止
		}

		/// <summary>ドライブレコーダファイルを、新規に名前を付けて保存します。</summary>
		/// <param name="curPath">現在開いているファイルのパスを指定します。</param>
		/// <returns></returns>
		private bool saveAsDataFile(string curPath)
		{
			string selectedPath = null;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				// The default extension and the filter come from the shared file constants for
				// drive-recorder files.
				dialog.DefaultExt = SystemConstant.FILE_EXT[12];
				dialog.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.DriveRecorder, SystemConstant.FILE_KBN.All });
				// An existing path prefills the dialog's folder and file name.
				if (!string.IsNullOrEmpty(curPath))
				{
					dialog.InitialDirectory = System.IO.Path.GetDirectoryName(curPath);
					dialog.FileName = System.IO.Path.GetFileName(curPath);
				}
				// ダイアログ表示
				DialogResult result = dialog.ShowDialog(this);
				// 「キャンセル」の場合
				if (result != DialogResult.OK)
				{
					return false;
				}
				selectedPath = dialog.FileName;

			}
			// 名前を付けて保存の場合は、ローダファイルともタイトルがかわる
			bool saved = this.saveDataFile(selectedPath);
			// Only a successful save detaches the project file info and refreshes the title.
			if (saved)
			{
				this.ProjectFileInfo = null;
				this.Text = base.GetFormTitle();
			}
			return saved;
		}

		/// <summary>現在のドライブレコーダファイルを、指定したファイルに保存します。</summary>
		/// <param name="filePath">保存先のファイルのパスを指定します。</param>
		/// <returns></returns>
		private bool saveDataFile(string filePath)
		{
			bool saved = false;
			try
			{
				// State changes only after saveFile returns, so a failed write keeps the old path
				// and dirty flags.
				this.saveFile(filePath);
				this.FilePath = filePath;
				// Displayed waveform settings become the new baselines, and both dirty flags are
				// cleared.
				this.applyWaveformsSettings();
				this.existUnsavedRecords = false;
				this.changedComment = false;
				saved = true;
			}
			catch (SetupApplicationException e)
			{
				// Application exceptions show their own message; any other exception is logged and
				// reported with the generic save error.
				MessageManager.Show(this, e.Message, this.Text, MessageManager.MessageType.Error);
			}
			catch (Exception e)
			{
				LogManager.WriteErrorLog(e);
				MessageManager.Show(this, MsgID_FileSaveError, this.Text);
			}
			return saved;
		}

		private void saveFile(string filePath)
		{
			using (DriveRecordFileManager mgr = new DriveRecordFileManager())
			{
				// The file is written with the application encoding, and its header carries the
				// current time and the application and database versions.
				mgr.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, DriveRecordFileManager.AccessMode.Write);
				// ファイル本体共通
				mgr.FileInfo.Date = DateTime.Now;
				mgr.FileInfo.AppVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
				mgr.FileInfo.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;

				// Axis information comes from axisSettings, except the number, which uses the
				// numeric axisNo.
				mgr.AxisInfo.AxisNo = this.axisNo;
				mgr.AxisInfo.AxisName = this.axisSettings.AxisName;
				mgr.AxisInfo.AmpID = this.axisSettings.AmpID;
				mgr.AxisInfo.AmpModel = this.axisSettings.AmpModel;
				mgr.AxisInfo.MotorModel = this.axisSettings.MotorModel;
				// ドライブレコーダ条件は、軸からデータに移すので、条件も保持しているものを、保存する
				if ((this.measureCondition != null) && !this.measureCondition.HasUnknownValue)
				{
					// ※objectになって設定が詰まっているので、上書き
					DriveRecordUtils.CopyRecordCondition(this.measureCondition, mgr.MeasureCondition);
				}

				// 2015/2/4 MPI上位対応 alarm code
				// ファイルフォーマットに反映
				mgr.IsAlarmCodeFormat = this.checkHasAlarmCodeRecord();

				// クライアント取得済みファイル形式への変換
				foreach (var dispRecord in this.dispDriveRecords)
				{
					// Each record is stored under its display number in four sections: conditions,
					// measurement info, display settings and values.
					int no = dispRecord.No;
					WaveformDispSettings dispSetting = this.waveformDispSettings.GetValue(dispRecord);

					DriveRecordFileManager.MeasureInfoSection measureInfo = new DriveRecordFileManager.MeasureInfoSection();
					measureInfo.Time = dispRecord.DriveRecord.Time;
					// Alarm codes are copied for every record; whether the file format includes
					// them was decided once from the first record.
					measureInfo.AlarmCode = dispRecord.DriveRecord.AlarmData.AlarmCode;
					measureInfo.AlarmSubCode = dispRecord.DriveRecord.AlarmData.AlarmSubCode;
					measureInfo.Comment = dispRecord.Comment;

					DriveRecordFileManager.RecordSection recordInfo = new DriveRecordFileManager.RecordSection();
					foreach (var chData in dispRecord.DriveRecord.Values)
					{
						recordInfo.Values.Add(chData.Key, chData.Value);
					}

					mgr.Conditions.Add(no, dispRecord.DriveRecord.Condition);
					mgr.MeasureInfos.Add(no, measureInfo);
					// The displayed settings, not the baseline, are written.
					mgr.DisplaySettings.Add(no, dispSetting.DisplayedSettings);
					mgr.Records.Add(no, recordInfo);
				}

				// Save runs once all sections are filled, and the manager is disposed on leaving
				// the using block.
				mgr.Save();
			}
		}

		private void openDataFileForm(string dataFilePath, DataFileInfo dataFile)
		{
			// Opens the file in a separate FILE-mode list window, which loads the file itself in
			// its OnShown.
			FrmDriveRecordList frm = new FrmDriveRecordList();
			frm.OpenKBN = OPEN_KBN.FILE;
			frm.FilePath = dataFilePath;
			frm.ProjectFileInfo = dataFile;
			base.OnChildFormOpen(new ChildFormOpenArgs(frm));
		}

		/// <summary>「ファイル」メニューから「ファイルを開く」が選択された際に発生します。
		/// また、ツール アイコンから、対応する動作が選択された際にも発生します。</summary>
		/// <param name="curPath">現在開いているファイルのパスを指定します。</param>
		/// <returns>ファイルの読み込みに成功した場合に<see cref="true"/>、失敗した場合に<see cref="false"/>を返します。</returns>
		private bool loadAsDataFile(string curPath)
		{
			string selectedPath = null;
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.CheckPathExists = true;
				dialog.CheckFileExists = true;
				dialog.DefaultExt = SystemConstant.FILE_EXT[12];
				string description = SystemConstant.FILE_NAME[12];
				string dtnExt = SystemConstant.FILE_EXT[12];
				string dtnDesc = SystemConstant.FILE_NAME[19];
				string dtnBinExt = SystemConstant.FILE_EXT[19];
				string allDesc = SystemConstant.FILE_NAME[0];
				string allExt = SystemConstant.FILE_EXT[0];
				// The first filter entry accepts both the text and the binary extensions, followed
				// by each one alone and then all files.
				var filterList = new Dictionary<string, string>();
				filterList.Add("*." + dtnExt + ";*." + dtnBinExt, description);
				filterList.Add("*." + dtnExt, description);
				filterList.Add("*." + dtnBinExt, dtnDesc);
				filterList.Add("*." + allExt, allDesc);
				dialog.Filter = CommonUtil.MakeFileFilter(filterList);
				if (!string.IsNullOrEmpty(curPath))
				{
					dialog.InitialDirectory = System.IO.Path.GetDirectoryName(curPath);
					dialog.FileName = System.IO.Path.GetFileName(curPath);
				}

				DialogResult result = dialog.ShowDialog(this);
				if (result != DialogResult.OK)
				{
					return false;
				}

				selectedPath = dialog.FileName;
			}
			// ↑で保存パスが決まったら

			if ((OPEN_KBN)this.OpenKBN == OPEN_KBN.FILE)
			{
				// FILE mode replaces this window's content and detaches any project file info; AMP
				// mode opens the file in a new window and always reports success.
				bool loaded = this.loadDataFile(selectedPath);
				if (loaded)
				{
					this.ProjectFileInfo = null;
					this.Text = this.GetFormTitle();
				}
				return loaded;
			}
			else
			{
				this.openDataFileForm(selectedPath, null);
				return true;
			}
		}

		/// <summary>指定したパスからファイルを読み込み、その情報をControlInfoインスタンスへ反映させます。</summary>
		/// <param name="filePath">ファイルのパス。</param>
		/// <returns>ファイルの読み込みに成功した場合に<see cref="true"/>、失敗した場合に<see cref="false"/>を返す。</returns>
		private bool loadDataFile(string filePath)
		{
			// The binary or text reader is chosen by the file's extension.
			bool loaded = false;
			try
			{
				//ファイル形式判定
				if (this.isBinFile(filePath))
				{
					//バイナリファイル解析モード
					this.loadFileBin(filePath);
				}
				else
				{
					this.loadFile(filePath);
				}

				// Header-derived values go to the base form and to the amp and motor frame only
				// after a reader has succeeded.
				this.AxisNoHex = this.axisSettings.AxisNo;
				this.AxisName = this.axisSettings.AxisName;
				this.FilePath = filePath;
				this.ampMotorTypeFlame.AmpTypeName = this.axisSettings.AmpModel;
				this.ampMotorTypeFlame.MotorTypeName = this.axisSettings.MotorModel;

				// メニューの各項目の状態を更新する(状態に影響があれば)
				updateMenuState();
				// 2015/2/4 MPI上位対応 alarm code column
				updateListAlarmColumn();
				
				loaded = true;
			}
			catch (SetupApplicationException e)
			{
				// Application exceptions show their own message; other exceptions are logged and
				// reported with the generic load error.
				MessageManager.Show(this, e.Message, this.Text, MessageManager.MessageType.Error);
			}
			catch (Exception e)
			{
				LogManager.WriteErrorLog(e);
				MessageManager.Show(this, MsgID_FileLoadError, this.Text);
			}
			return loaded;
		}

		/// <summary>指定したパスからファイルを読み込み、その情報をControlInfoインスタンスへ反映させます。</summary>
		/// <param name="filePath">ファイルのパス。</param>
		private void loadFile(string filePath)
		{
			// データファイルを開く
			using (DriveRecordFileManager mgr = new DriveRecordFileManager())
			{
				// Opens the file in read mode and loads all its sections before any state of this
				// form changes.
				mgr.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, DriveRecordFileManager.AccessMode.Read);
				mgr.Load();

				// The amp ID's first four characters select the amp type and the next four the sub
				// type; an ID shorter than eight characters throws and is reported as a load
				// error.
				string ampTypeID = mgr.AxisInfo.AmpID.Substring(0, 4);
				string ampSubID = mgr.AxisInfo.AmpID.Substring(4, 4);
				DSAmpInfo dsAmpInfo = new DSAmpInfo();
				dsAmpInfo.LoadTBL_500_SetupApplicationAddress(ampTypeID, ampSubID,
					mgr.AxisInfo.VariableDecimalPlaces1, mgr.AxisInfo.VariableUnit1,
					mgr.AxisInfo.VariableDecimalPlaces2, mgr.AxisInfo.VariableUnit2);
				// Parameter-list rows are loaded using the variable decimal places and units
				// stored in the file.
				dsAmpInfo.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("190", "020", "191", mgr.AxisInfo.AmpID,
					dsAmpInfo.TBL_500_SetupApplicationAddress
					, mgr.AxisInfo.VariableDecimalPlaces1, mgr.AxisInfo.VariableUnit1
					, mgr.AxisInfo.VariableDecimalPlaces2, mgr.AxisInfo.VariableUnit2);

				// 2013/4/10 m.16 表示上必要な情報をMDBテーブルから取得
				DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampTable = loadAmpDependTable(
					mgr.AxisInfo.AmpID,
					dsAmpInfo.TBL_500_SetupApplicationAddress
					);
				// Every stored condition is validated before the list is cleared, so an invalid
				// file leaves the current rows untouched.
				foreach (var cond in mgr.Conditions.Values)
				{
					// 2013/4/10 m.16 MDBの検証関数に修正・置き換え
					bool ret = DriveRecordUtils.ValidateCondition(cond,
						dsAmpInfo.TBL_500_SetupApplicationAddress, ampTable, dsAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrm);
					if (!ret)
					{
						throw new SetupApplicationException(Resources.Msg_Notify_FailedFileCondition);
					}
				}
				this.dispDriveRecords.Clear();
				this.axisNo = mgr.AxisInfo.AxisNo;
				this.axisSettings.AxisNo = this.axisNo.ToString("X");
				this.axisSettings.AxisName = mgr.AxisInfo.AxisName;
				this.axisSettings.AmpID = mgr.AxisInfo.AmpID;
				this.axisSettings.AmpModel = mgr.AxisInfo.AmpModel;
				this.axisSettings.MotorModel = mgr.AxisInfo.MotorModel;
				this.axisSettings.AppAddrTable = dsAmpInfo.TBL_500_SetupApplicationAddress;

				this.axisSettings.AmpTableItemTable = ampTable;
				this.axisSettings.SelectParamListTable = dsAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrm;
				// Only a FILE-mode window takes the file's overall conditions; an AMP-mode window
				// keeps those read from the amp.
				if ((OPEN_KBN)this.OpenKBN == OPEN_KBN.FILE)
				{
					// 取得モード以外はRecord全体の基本設定から値を取得させない
					this.measureCondition = mgr.MeasureCondition;
				}

				// Each stored record keeps its saved number as both area and record number; no
				// checksum check is made on this path.
				foreach (int no in mgr.EnableRecordNumbers)
				{
					DriveRecord record = new DriveRecord();
					record.AreaNo = no;
					record.RecordNo = no;
					record.Time = mgr.MeasureInfos[no].Time;
					record.Condition = mgr.Conditions[no];
					// 2013/4/10 m.16 変数有効小数点 MDB使用
					record.ConditionNames = DriveRecordUtils.GetConditionNames(record.Condition,
						this.axisSettings.AppAddrTable, this.axisSettings.AmpTableItemTable, this.axisSettings.SelectParamListTable);
					record.Values = mgr.Records[no].Values;
					// 2015/2/18 MPI対応 load detail record.
					record.AlarmData = new AlarmCodeData();
					record.AlarmData.HasAlarmCode = mgr.IsAlarmCodeFormat;
					if (record.AlarmData.HasAlarmCode)
					{
						record.AlarmData.AlarmCode = mgr.MeasureInfos[no].AlarmCode.Value;
						record.AlarmData.AlarmSubCode = mgr.MeasureInfos[no].AlarmSubCode.Value;
						record.AlarmData.AlarmCodeDisp = this.createAlarmCodeStr(record.AlarmData.AlarmCode);
						record.AlarmData.AlarmSubCodeDisp = (record.AlarmData.AlarmSubCode & 0x0f).ToString("X1");
					}

					DriveRecordDisp recordDisp = new DriveRecordDisp(record);
					// The comment is set before the handler is attached, so loading it does not
					// mark the data as changed.
					recordDisp.Comment = mgr.MeasureInfos[no].Comment;
					recordDisp.CommentChanged += delegate
					{
						this.changedComment = true;
						this.updateWaveformComment(recordDisp);
					};
					this.dispDriveRecords.Add(recordDisp);

					// Display settings come from the file, so the saved waveform views become the
					// unchanged baseline.
					WaveformDispSettings dispSetting = WaveformDispSettings.Create(mgr.DisplaySettings[no]);
					this.waveformDispSettings.Add(recordDisp, dispSetting);
				}
			}
		}

		// バイナリファイル読込を行う
		private void loadFileBin(string filePath)
		{
			using (BinaryFileManager binMng = new BinaryFileManager())
			{
				// A wait cursor and a progress bar cover the whole load; the cursor is restored in
				// finally.
				Cursor orgCursor = this.Cursor;
				this.Cursor = Cursors.WaitCursor;
				try
				{
					// プロセスバー起動
					using (FrmProcessBar frmProgress = new FrmProcessBar())
					{
						frmProgress.Owner = this;
						frmProgress.Text = this.Text;
						frmProgress.MaxValue = 100;
						frmProgress.Show(this);

						// データファイルを開く
						try { binMng.Open(filePath); }
						catch { throw new SetupApplicationException(MessageManager.GetMessage("MSG_W033")); }
						// After the data is read, its kind must be "recorder"; otherwise the load
						// stops with an application exception.
						binMng.ReadBinaryData(frmProgress, 10);

						// ドライブレコードかチェック
						if (!binMng.DataKind.Equals("recorder"))
						{
							throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
						}

						// AMP情報の取得
						string ampID, ampSum;
						DSAmpInfo dsAmpInfo;
						string appSum;
						DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampTable;
						// The main and sub IDs become four-digit hex strings, and their
						// concatenation serves as the amp ID for table lookups.
						ampID = binMng.AmpMainID.ToString("X4");
						ampSum = binMng.AmpSubID.ToString("X4");
						dsAmpInfo = new DSAmpInfo();
						dsAmpInfo.LoadTBL_500_SetupApplicationAddress(ampID, ampSum, binMng.PointUnderLen1, string.Empty, binMng.PointUnderLen2, string.Empty);
						dsAmpInfo.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("190", "020",
							"191", ampID + ampSum, dsAmpInfo.TBL_500_SetupApplicationAddress, binMng.PointUnderLen1, string.Empty, binMng.PointUnderLen2, string.Empty);
						appSum = ampID + ampSum;
						frmProgress.Value += 10;

						// 検証用の設定を取得
						try
						{
							// addrsInfo is replaced with one built for the file's amp; any failure
							// becomes an application exception with a fixed message.
							this.addrsInfo = new DriveRecordAddressInfo();
							this.addrsInfo.Attach(dsAmpInfo.TBL_500_SetupApplicationAddress);
						}
						catch { throw new SetupApplicationException(MessageManager.GetMessage("MSG_E021")); }
						// バイナリ用は特殊なので、ファイルロード以内で完結させる
						ampTable = this.loadAmpDependTable(appSum, dsAmpInfo.TBL_500_SetupApplicationAddress);
						frmProgress.Value += 10;

						// 基本情報の取得
						this.axisNo = binMng.AxisNo;
						// Binary files carry no axis name, so it stays empty; the type strings
						// have trailing whitespace trimmed.
						this.axisSettings.AxisNo = this.axisNo.ToString("X");
						this.axisSettings.AxisName = string.Empty;
						this.axisSettings.AmpID = appSum;
						this.axisSettings.AmpModel = binMng.AmpType.TrimEnd();
						this.axisSettings.MotorModel = binMng.MotorType.TrimEnd();
						this.axisSettings.AppAddrTable = dsAmpInfo.TBL_500_SetupApplicationAddress;
						this.axisSettings.AmpTableItemTable = ampTable;
						this.axisSettings.SelectParamListTable = dsAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrm;

						// The axis number must be between 1 and 15.
						validateBinCommonData(binMng);
						// The overall conditions come from the first record entry, with the
						// position converted to a percentage.
						this.measureCondition = this.cnvBinRecordInfotoCondition(binMng, binMng.RecordInfo[0], true);

						foreach (var data in binMng.RecordInfo)
						{
							// Entries flagged 0 or 0xFF are skipped; every other entry must
							// validate, or the whole file is rejected.
							if (data.EnableFlag != 0 && data.EnableFlag != 0xFF)
							{
								var recordCondition = this.cnvBinRecordInfotoCondition(binMng, data, false);
								// 2013/4/10 m.16 MDBの検証関数に修正・置き換え
								bool ret = DriveRecordUtils.ValidateCondition(recordCondition,
									this.axisSettings.AppAddrTable, this.axisSettings.AmpTableItemTable, this.axisSettings.SelectParamListTable);
								if (!ret)
								{
									throw new SetupApplicationException(Resources.Msg_Notify_FailedFileCondition);
								}
							}
							// The bar advances one step per entry, whether the entry is enabled or
							// not.
							frmProgress.Value += 1;
						}

						// データ格納(余り時間の掛かる部分ではない)
						this.loadDriveRecordsFromBin(binMng, frmProgress);
						frmProgress.Value = frmProgress.MaxValue;

						// メニューの各項目の状態を更新する(状態に影響があれば)
						this.updateMenuState();
					}
				}
				finally
				{
					this.Cursor = orgCursor;
				}
			}
		}

		private string getDataTitle()
		{
			// Title for waveform windows: in FILE mode the project display name, or the file path
			// when there is none; null in AMP mode.
			string title = null;
			if ((OPEN_KBN)this.OpenKBN == OPEN_KBN.FILE)
			{
				if (this.ProjectFileInfo != null)
				{
					title = this.ProjectFileInfo.FileDisplayName;
				}
				else
				{
					title = this.FilePath;
				}
			}
			return title;
		}

		private string getExceptionMessage(Exception ex, Func<string> getCommonMsg)
		{
			if (ex == null) return null;
			// LoadRecordException is checked first because it is also a SetupApplicationException,
			// and its Message includes the logging details.
			if (ex as LoadRecordException != null) return (ex as LoadRecordException).DisplayMessage;
			if (ex as SetupApplicationException != null) return (ex as SetupApplicationException).Message;

			// Any other exception gets the caller's generic text; if producing that text throws,
			// the unknown-error message is used.
			try { return getCommonMsg(); }
			catch { return MessageManager.GetMessage(MsgID_ErrUnknown); }
		}

		private bool checkHasAlarmCodeRecord()
		{
			// Only the first record is checked, so the rest of the list follows it.
			bool hasAlarm = false;
			if (this.dispDriveRecords.Count > 0)
			{
				DriveRecord record = this.dispDriveRecords[0].DriveRecord;
				hasAlarm = record.AlarmData.HasAlarmCode;
			}
			return hasAlarm;
		}

		private bool isBinFile(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			// The extension without its dot is compared case-insensitively with the binary
			// extension constant.
			string nowExt = Path.GetExtension(path).Substring(1);
			string binExt = SystemConstant.FILE_EXT[19];
			return string.Compare(nowExt, binExt, true) == 0;
		}

		/// <summary>ドライブ記録データの共通条件が問題ないか見る</summary>
		/// <param name="binMng"></param>
		private void validateBinCommonData(BinaryFileManager binMng)
		{
			// 軸番号の範囲判定
			if (1 > binMng.AxisNo || binMng.AxisNo > 15)
			{
				throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
			}
		}

		/// <summary>binの内容をアプリケーション仕様に値変換します。</summary>
		/// <param name="binMng">bin内のアップロードデータ</param>
		/// <param name="data">binから切り出した記録情報データの１</param>
		/// <returns></returns>
		private RecordCondition cnvBinRecordInfotoCondition(BinaryFileManager binMng, RecordInfoData data, bool trigPosPercent)
		{
			RecordCondition condisions = new RecordCondition();

			// BaseSampling is derived by formatting the file's sampling cycle as four hex digits
			// and scaling it with the decimal places registered for code 001.
			DriveRecordAddressInfo.AppParamInfo info = this.addrsInfo["001"];
			decimal samplingNumbers = ConvertUtil.ToNumber(binMng.SamplingCycle.ToString("X4"), info.DecimalPlaces, false);
			condisions.BaseSampling = Convert.ToDouble(samplingNumbers);
			// 変換せずにそのまま
			condisions.SamplingCycle = data.SamplingTimeDiv;
			// The mode, trigger channel and slope are cast directly from the raw entry values.
			condisions.RecordMode = (TraceMode)data.Mode;
			condisions.TriggerCh = (Channel)data.TriggerCHSelect;
			condisions.TriggerSlope = (TriggerSlope)data.TriggerSlope;

			if (trigPosPercent)
			{
				TraceMode modeVal = condisions.RecordMode.Value;

				//最小:10点　最大:記録点数→現在のモードによって変わる
				//基本単位:1点
				int gmodetype = modeVal.GetBufferingPoints();  //トリガ水平位置 測定点位置 小計

				// Example: position 250 in a 1000-point buffer gives 250 × 100 / 1000 = 25%; a
				// position past the buffer, or a zero-size buffer, gives 0.
				decimal dnum = (decimal)data.TriggerHorizonPosition;  //トリガ水平位置 測定点位置

				//条件 0除算が起きない、分母と分子が分かること
				if ((dnum <= gmodetype) && (gmodetype != 0))
				{
					//測定点位置/小計*100
					condisions.TriggerPercent = (ushort)(Math.Round(dnum * 100 / gmodetype) + 0.1m);
				}
				else
				{
					//ありえないデータなので、0を設定する
					condisions.TriggerPercent = 0;
				}

			}
			else
			{
				// Record entries keep the raw point index instead of a percentage.
				condisions.TriggerIndex = data.TriggerHorizonPosition;
			}


			// 変換前に、16進文字列化してから変換
			condisions.TriggerLevel = ulong.Parse(data.TrigLevel.ToString("X"), System.Globalization.NumberStyles.HexNumber);

			// Channel handling matches loadDriveRecordConditions, except that values come from the
			// entry's arrays and the loop is not wrapped in a try block.
			var chConds = condisions.ChConditions;
			Channel maxEnableAnalog = condisions.RecordMode.Value.GetMaxEnableAnalogCh();
			bool includesDualData = false;
			foreach (Channel ch in ChannelExtensions.RecordableAnyChannels)
			{
				var chCond = chConds[ch];
				bool isAnalog = ch.IsAnalogChannel();
				if (isAnalog)
				{
					if (maxEnableAnalog < ch || includesDualData)
					{
						chCond.Enabled = false;
						includesDualData = false;
						continue;
					}
				}
				chCond.Enabled = true;
				var chCode = ChConditionCodes[ch];
				chCond.ParamID = getBinChSelData(data, chCode.ParamSelect);
				// The address is formatted as at least four upper-case hex digits.
				chCond.Address = getBinChAddrData(data, chCode.ParamAddress).ToString("X4").ToUpper();
				if (chCond.IsAddressSpecify)
				{
					var dataTypeOrBitPos = getBinChDataTypeData(data, chCode.TypeOrBitpos);
					if (isAnalog)
					{
						chCond.DataType = BytesLengthExtensions.FromHex(dataTypeOrBitPos);
					}
					else
					{
						chCond.BitPos = byte.Parse(dataTypeOrBitPos, System.Globalization.NumberStyles.HexNumber);
					}
				}
				else
				{
					var paramInfo = from paramRow in axisSettings.SelectParamListTable.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
									where paramRow.ParamID == chCond.ParamID
									select paramRow;
					var val = paramInfo.FirstOrDefault();
					if (val == null)
					{
						// おそらく表示できないと判断していること
						chCond.DataType = default(BytesLength);
					}
					else
					{
						bool signed = CommonUtil.IsDataTypeSigned(val.DataTypeCode);
						chCond.DataType = BytesLengthExtensions.FromLength(val.DataLen, signed);
						// 対象いチャンネルが64ビットで浮動小数点数は例として、誤差が出るかもしれないが、測定条件はバイト・ビット単位なのでOK
						if (!val.IsPointUnderLenNull()) chCond.DecimalPlaces = val.PointUnderLen;
					}
				}
				// 浮動小数点数は、2CH分のデータを消費するのでフラグを立てる
				if (isAnalog)
				{
					includesDualData = 8 <= chCond.DataType.GetDataLength();
				}
			}

			return condisions;
		}

		/// <summary>	バイナリファイル情報から設定側で使用する形の測定条件情報を取得します。
		///				※主にバイナリファイルの別名ロードで使用するので引数固定</summary>
		/// <param name="dat">取得先</param>
		/// <param name="paramSelect">「PCHsel」の読み込みを行うアプリケーションコード</param>
		/// <returns>取得値データを返却</returns>
		private byte getBinChSelData(RecordInfoData dat, string paramSelect)
		{
			byte ret = 0;

			// Maps each select code to its array slot: 020–025 to analog slots 0–5 and 026–029 to
			// digital slots 0–3; any other code returns 0.
			switch (paramSelect)
			{
				case "020": ret = dat.AnalogCHsel[0]; break;
				case "021": ret = dat.AnalogCHsel[1]; break;
				case "022": ret = dat.AnalogCHsel[2]; break;
				case "023": ret = dat.AnalogCHsel[3]; break;
				case "024": ret = dat.AnalogCHsel[4]; break;
				case "025": ret = dat.AnalogCHsel[5]; break;
				case "026": ret = dat.DigitalCHsel[0]; break;
				case "027": ret = dat.DigitalCHsel[1]; break;
				case "028": ret = dat.DigitalCHsel[2]; break;
				case "029": ret = dat.DigitalCHsel[3]; break;
			}
			return ret;
		}

		/// <summary>	バイナリファイル情報から設定側で使用する形の測定条件情報を取得します。
		///				※主にバイナリファイルの別名ロードで使用するので引数固定</summary>
		/// <param name="dat">取得先</param>
		/// <param name="paramAddress">「PCHadr」の読み込みを行うアプリケーションコード</param>
		/// <returns>取得値データを返却</returns>
		private uint getBinChAddrData(RecordInfoData dat, string paramAddress)
		{
			uint ret = 0;

			// Uses the same mapping for the address codes 030–039; unknown codes return 0.
			switch (paramAddress)
			{
				case "030": ret = dat.PchAnalog[0]; break;
				case "031": ret = dat.PchAnalog[1]; break;
				case "032": ret = dat.PchAnalog[2]; break;
				case "033": ret = dat.PchAnalog[3]; break;
				case "034": ret = dat.PchAnalog[4]; break;
				case "035": ret = dat.PchAnalog[5]; break;
				case "036": ret = dat.PchDigital[0]; break;
				case "037": ret = dat.PchDigital[1]; break;
				case "038": ret = dat.PchDigital[2]; break;
				case "039": ret = dat.PchDigital[3]; break;
			}
			return ret;
		}

		/// <summary>	バイナリファイル情報から設定側で使用する形の測定条件情報を取得します。
		///				※主にバイナリファイルの別名ロードで使用するので引数固定</summary>
		/// <param name="dat">取得先</param>
		/// <param name="TypeOrBitpos">データ形式か、ビット位置かのコードを指定して取得します。</param>
		/// <returns>取得値データを返却</returns>
		private string getBinChDataTypeData(RecordInfoData dat, string TypeOrBitpos)
		{
			string ret = string.Empty;

			// Codes 040–049 map the same way and return the value as hex without padding (for
			// example, 5 gives "5"); unknown codes return an empty string.
			switch (TypeOrBitpos)
			{
				case "040": ret = dat.AnalogDataType[0].ToString("X"); break;
				case "041": ret = dat.AnalogDataType[1].ToString("X"); break;
				case "042": ret = dat.AnalogDataType[2].ToString("X"); break;
				case "043": ret = dat.AnalogDataType[3].ToString("X"); break;
				case "044": ret = dat.AnalogDataType[4].ToString("X"); break;
				case "045": ret = dat.AnalogDataType[5].ToString("X"); break;
				case "046": ret = dat.DigitalDataBit[0].ToString("X"); break;
				case "047": ret = dat.DigitalDataBit[1].ToString("X"); break;
				case "048": ret = dat.DigitalDataBit[2].ToString("X"); break;
				case "049": ret = dat.DigitalDataBit[3].ToString("X"); break;
			}
			return ret;
		}


		/// <summary>ドライブレコードの内容をバイナリファイルから読み出し格納します。</summary>
		/// <param name="binaryMng"></param>
		/// <param name="frmProgress"></param>
		private void loadDriveRecordsFromBin(BinaryFileManager binaryMng, FrmProcessBar frmProgress)
		{
			// Replaces the list and its settings; this runs only after every enabled entry has
			// validated.
			this.dispDriveRecords.Clear();
			this.waveformDispSettings.Clear();

			List<DriveRecord> drvRecords = new List<DriveRecord>();

			// バイナリファイルからのデータ取得を行う処理を実行
			int count = 1;
			// Area numbers are 1-based positions in RecordInfo, counting skipped entries too; for
			// example, entries flagged 1, 0, 1 give areas 1 and 3.
			var records = Enumerable.Repeat(new { AreaNo = 0, HistInfo = (RecordHistInfo)null }, 0).ToList();
			foreach (var recordData in binaryMng.RecordInfo)
			{
				if (recordData.EnableFlag != 0 && recordData.EnableFlag != 0xFF)
				{
					RecordHistInfo details = new RecordHistInfo();
					details.Recorded = true;
					details.CheckSum = recordData.CHKSUM;
					details.AlarmSubCode = recordData.AlarmSubCode;
					details.AlarmCode = recordData.AlarmCode;
					details.MilliTime = recordData.DrvTime;
					records.Add(new { AreaNo = count, HistInfo = details });
				}
				++count;
			}
			// 記録情報の格納
			foreach (var recordInfo in records)
			{
				DriveRecord record = new DriveRecord();
				record.AreaNo = recordInfo.AreaNo;
				record.Time = recordInfo.HistInfo.MilliTime;
				record.AlarmData = new AlarmCodeData();
				// Alarm fields are filled unless the file reports IsPatternRS3.
				record.AlarmData.HasAlarmCode = !binaryMng.IsPatternRS3;
				if (record.AlarmData.HasAlarmCode)
				{
					record.AlarmData.AlarmCode = recordInfo.HistInfo.AlarmCode;
					record.AlarmData.AlarmSubCode = recordInfo.HistInfo.AlarmSubCode;
					record.AlarmData.AlarmCodeDisp = this.createAlarmCodeStr(record.AlarmData.AlarmCode);
					record.AlarmData.AlarmSubCodeDisp = (record.AlarmData.AlarmSubCode & 0x0f).ToString("X1");
				}
				record.CheckSum = recordInfo.HistInfo.CheckSum;
				// The entry for an area is found again by its position, AreaNo − 1.
				var condInfo = binaryMng.RecordInfo.ElementAt(record.AreaNo - 1);

				record.Condition = this.cnvBinRecordInfotoCondition(binaryMng, condInfo, false);
				record.ConditionNames = DriveRecordUtils.GetConditionNames(record.Condition,
					this.axisSettings.AppAddrTable, this.axisSettings.AmpTableItemTable, this.axisSettings.SelectParamListTable);

				RecordMeasureInfo recordMeasInfo = this.loadDriveRecordMeasureBin(condInfo, record.Condition);
				// Checksum and decoding run synchronously here, with no cancellation.
				uint checkSumCalced = this.calcDriveRecordMeasureChecksum(recordMeasInfo);
				record.Valid = (record.CheckSum == checkSumCalced);

				var chValues = this.parseDriveRecordMeasure(recordMeasInfo, record.Condition, null);
				record.Values = chValues;
				drvRecords.Add(record);
				frmProgress.Value += 1;
			}

			// 最新の履歴番号はバイナリファイルから取得
			byte histNoByte = binaryMng.Pointer;
			int latestHistNo = histNoByte + 1;
			var orderdRecords = drvRecords.Where(record => record.AreaNo <= latestHistNo).OrderByDescending(record => record.AreaNo)
				.Concat(drvRecords.Where(record => latestHistNo < record.AreaNo).OrderByDescending(record => record.AreaNo))
				.Select((record, index) => { record.RecordNo = index + 1; return record; });

			List<DriveRecord> loadRecords = new List<DriveRecord>(orderdRecords);
			// The display part mirrors loadDriveRecords: an empty result shows a message, and
			// checksum failures are listed in a warning and left out.
			if (loadRecords.Count <= 0)
			{
				MessageBox.Show(this, Resources.Msg_Notify_NothingRecords, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				List<int> invalidRecNos = new List<int>(); // 設定不正の対象となった記録No.のリスト
				for (int i = 0; i < loadRecords.Count; i++)
				{
					DriveRecord record = loadRecords[i];
					if (!record.Valid)
					{
						invalidRecNos.Add(record.RecordNo);
						continue;
					}

					DriveRecordDisp recordDisp = new DriveRecordDisp(record);
					recordDisp.CommentChanged += delegate
					{
						this.changedComment = true;
						this.updateWaveformComment(recordDisp);
					};
					this.dispDriveRecords.Add(recordDisp);

					WaveformDispSettings dispSetting = WaveformDispSettings.Create();
					this.waveformDispSettings.Add(recordDisp, dispSetting);
					// The progress bar advances one more step for each displayed record.
					frmProgress.Value += 1;
				}
				this.existUnsavedRecords = true;

				// データが存在して読込失敗したものが有る場合は
				if (0 < invalidRecNos.Count)
				{
					// ここでErrorで止めない(長い間待って何も得られないのは嫌)
					string[] errMsgs = invalidRecNos.Select(errNo => string.Format(Resources.Msg_Notify_ContainsInvalidData, errNo)).ToArray();
					string msg = string.Join(Environment.NewLine, errMsgs);
					MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		// 記録1件ごとにパラメータを取得していく
		private RecordMeasureInfo loadDriveRecordMeasureBin(RecordInfoData record, RecordCondition conditions)
		{
			// The trigger index and point counts are taken directly from the entry.
			ushort triggerIndex = record.TriggerPoint;
			ushort triggerBefPoints = record.TriggerPointBefore;
			ushort triggerAftPoints = record.TriggerPointAfter;
			TraceMode mode = conditions.RecordMode.Value; // 装置固定の測定モード
			int pointDataLen = mode.GetLengthPointData(); // 測定モードから、1測定点あたりのバイト数を算出

			// The whole buffer is read from offset 0 of the entry's raw bytes, one point of
			// pointDataLen bytes at a time, each converted to hex by readRecordBinData.
			byte[] recordData = record.RecordData;
			int measureAreaStartAddr = 0;
			var convertedRecords = new List<string>();

			int bufferPoints = mode.GetBufferingPoints(); // 測定モードから、アドレス最大値までの測定点数を算出
			int progressStep = bufferPoints / 10; // 10%刻みでの進捗更新

			int readCount = 0;
			int readedProgress = progressStep;
			int temp_seekpoint = measureAreaStartAddr;
			while (readCount < bufferPoints)
			{
				string ret = readRecordBinData(recordData, temp_seekpoint, pointDataLen);
				convertedRecords.Add(ret);
				readCount += 1;
				temp_seekpoint += pointDataLen;
				if (readedProgress < readCount)
				{
					readedProgress += progressStep;
				}
			}

			RecordMeasureInfo recordMeasureInfo = new RecordMeasureInfo()
			{
				TriggerIndex = triggerIndex,
				TriggerBeforePoints = triggerBefPoints,
				TriggerAfterPoints = triggerAftPoints,
				MeasurePoints = convertedRecords.ToArray(),
			};
			return recordMeasureInfo;
		}

		/// <summary>	[バイナリファイル専用・Little階層のバイトスワップ] 16進文字列からデータを取得</summary>
		/// <param name="dat">取得先</param>
		/// <param name="addr">データを取得するスタートアドレス</param>
		/// <param name="size">切り出すバイト数</param>
		/// <returns>取得値データを返却</returns>
		private string readRecordBinData(byte[] dat, int addr, int size)
		{
			// Each 4-byte group is written in reverse byte order, so bytes 01 02 03 04 become
			// "04030201"; the size is consumed in whole groups, so a size not divisible by 4 reads
			// up to the next multiple of 4.
			string ret = string.Empty;
			int temp_addr = addr;
			int temp_counts = 0;
			while (temp_counts < size)
			{
				const int byteunit = 4;
				for (int temp_unit = byteunit - 1; temp_unit >= 0; temp_unit--)
				{
					int temp_pos = temp_addr + temp_unit;
					ret += (dat[temp_pos].ToString("X2"));
				}
				temp_addr += byteunit;
				temp_counts += byteunit;
			}
			return ret;
		}

		#endregion 内部動作
	}
}
