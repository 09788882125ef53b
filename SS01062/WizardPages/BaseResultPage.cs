/*
 * Shared base for the tuning result pages. On entry it disables the four buttons and the
 * analog-channel group and builds the channel views. It then runs a chain of loaders in which the
 * first false return refuses the entry. Subclasses fill in the measured-value, adjust-result and
 * graph steps and react when the asynchronous trace load finishes. Each button closes the host
 * form with its own DialogResult, and the base class never re-enables the buttons.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01061.Util;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01062.File;
using CalvaVik.SetupSystem.SS01062.WizardPages.Parts;

namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
	/// <summary>
	/// 推奨値導出チューニングの結果ページ（完了/エラー）の共通部分です。
	/// ページに入るときに解析結果（出力ファイル1の最終行）を読み、測定値・調整結果・トレース波形を表示します。
	/// 操作ボタン 1:再調整 2:終了 3:破棄して終了 4:キャンセル
	/// </summary>
	public partial class BaseResultPage : PageBase
	{
		/// <summary>解析結果の最終行</summary>
		protected PTuningAdjustResult dataAdjustRes;

		public BaseResultPage()
		{
			InitializeComponent();
			ctrlGraphTrace.FinishLoadTraceDataCsvEvent += ctrlGraphTrace_FinishLoadTraceDataCsv;
			// The owner of the form reads these results: Retry, OK, No and Cancel in button order.
			btnOperation1.Click += (s, e) => closeHost(DialogResult.Retry);
			btnOperation2.Click += (s, e) => closeHost(DialogResult.OK);
			btnOperation3.Click += (s, e) => closeHost(DialogResult.No);
			btnOperation4.Click += (s, e) => closeHost(DialogResult.Cancel);
		}

		/// <summary>表示するトレース波形の試行回数（解析結果の実行回数）</summary>
		public int NumberOfMeasurements { get; set; }

		/// <summary>ページ見出し</summary>
		protected string ResultCaption
		{
			get { return lblTitle.Text; }
			set { lblTitle.Text = value; }
		}

		/// <summary>エラーダイアログの表題</summary>
		protected string ErrorDialogTitle
		{
			// Before the page is parented, the resource title is used so errors still get a
			// caption.
			get { return ParentForm == null ? Properties.Resources.Title_PositionTuningDialog : ParentForm.Text; }
		}

		protected override void OnPrepareLoad()
		{
			base.OnPrepareLoad();
			ctrlGraphTrace.OnPrepareLoad(Axis, TuningInfo, AppAddrInfo, 1, false);
		}

		protected override bool OnPageEntering(PageBase prevPage, TuningCommonInfo.Navigate reason)
		{
			if (!base.OnPageEntering(prevPage, reason)) return false;
			// Disabling happens on every entry, so a page entered again starts locked until
			// subclass or graph code enables it.
			foreach (Button b in new[] { btnOperation1, btnOperation2, btnOperation3, btnOperation4 }) b.Enabled = false;
			grpAnalogChs.Enabled = false;
			ctrlTraceAnalogChs.CreateAnalogChs(TuningInfo.DicAnalogCh);
			// The order matters because && stops at the first false. For example, a failed
			// parameter file load means the result file is never read and nothing is displayed.
			return LoadInputAp1Files()
				&& LoadAdjustResult()
				&& DispGrpMeasVal()
				&& DispGrpAdjustRes()
				&& LoadGraphData();
		}

		/// <summary>
		/// 調整前パラメータ（アドバンストチューニングが一時フォルダに残す調整前の AP1）を読み込み、終了画面の比較に渡します。
		/// </summary>
		protected virtual bool LoadInputAp1Files()
		{
			string path = System.IO.Path.Combine(FileManagerPTuning.GetTemporaryFolderPath(), SS01061.Properties.Resources.Name_File_BeforeTuning);
			try
			{
				using (var mng = new ParameterFileManager())
				using (var bar = new FrmProcessBar())
				{
					mng.Open(path, true);
					int line = mng.LoadFileInfo();
					// Padding to eight characters keeps both Substring calls in range. For
					// example, "12345" becomes "12345000" and gives "1234" and "5000". A longer
					// AmpID only contributes its first eight characters.
					string ampId = mng.AmpID.PadRight(8, '0');
					DSAmpInfo dsAmp = new DSAmpInfo();
					dsAmp.LoadTBL_010_Amp(ampId.Substring(0, 4), ampId.Substring(4, 4));
					DSParameter ds = ATuningUtility.GetParameterDataSet(mng, dsAmp);
					mng.LoadParameter(bar, 100, ds, line);
					// Assigned only after a full load, so a failure leaves the earlier value in
					// TuningInfo.
					TuningInfo.Ap1ParamsAdvanced = ds;
				}
				return true;
			}
			catch (System.Exception ex)
			{
				// Any exception, including a missing file, is logged, reported with a warning, and
				// refuses page entry.
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W030", ErrorDialogTitle);
				return false;
			}
		}


		/// <summary>解析結果（出力ファイル1）の最終行を読み込みます。</summary>
		protected virtual bool LoadAdjustResult()
		{
			List<PTuningAdjustResult> list = FileManagerPTuning.LoadOutputFile1(TuningInfo.ValidAdjustParam.Count);
			if (list == null || list.Count == 0)
			{
				MessageManager.Show(Properties.Resources.MsgErrAnaOutput, ErrorDialogTitle, MessageManager.MessageType.Error);
				return false;
			}
			// Only the last row is kept, and earlier rows in the file are ignored.
			dataAdjustRes = list.Last();
			NumberOfMeasurements = dataAdjustRes.NumberOfMeasurements;
			return true;
		}

		/// <summary>
		/// The defaults return true so the entry chain continues when a subclass does not override
		/// them.
		/// </summary>
		protected virtual bool LoadGraphData() { return true; }

		protected virtual bool DispGrpMeasVal() { return true; }

		protected virtual bool DispGrpAdjustRes() { return true; }

		/// <summary>トレース波形の描画が終わったときに呼ばれます。</summary>
		protected virtual void GraphDispCompleted() { }

		/// <summary>アナログCH表示を波形のレンジ・オフセットに合わせて有効にします。</summary>
		protected void enableUpdateGraphAnalogChs()
		{
			ctrlTraceAnalogChs.UpdateAllRangeOffset(TuningInfo.DicAnalogCh);
			grpAnalogChs.Enabled = true;
		}

		private void ctrlGraphTrace_FinishLoadTraceDataCsv(object sender, CtrlGraphTrace.FinishLoadTraceDataCsvEventArgs args)
		{
			// Suspended loads and loads that finish after disposal are dropped without touching
			// the UI.
			if (args.bSuspended || IsDisposed) return;
			MethodInvoker mi = delegate
			{
				// A non-null string from either the load error or the display call is shown as an
				// error. GraphDispCompleted still runs afterwards.
				string err = args.ErrorOccured ? args.ErrorMessage : ctrlGraphTrace.DisplayGraphLoadedTraceData();
				if (err != null)
				{
					MessageManager.Show(err, ErrorDialogTitle, MessageManager.MessageType.Error);
				}
				GraphDispCompleted();
			};
			// The event may arrive off the UI thread. BeginInvoke queues the work without waiting,
			// and the direct call runs it immediately.
			if (InvokeRequired) BeginInvoke(mi); else mi();
		}

		private void closeHost(DialogResult result)
		{
			Form host = ParentForm;
			// Without a host form the button does nothing.
			if (host == null) return;
			host.DialogResult = result;
			host.Close();
		}

		/// <summary>
		/// パラメータ値を表示文字列にします（数値型は小数点以下桁数で書式化）。
		/// </summary>
		public static string FromDecimalToDisplayText(decimal value, DSAmpInfo.TBL_500_SetupApplicationAddressRow row, AxisManager axis)
		{
			// Stays 0 when PointUnderLen is null or does not parse, and then the plain culture
			// format is used. For example, with "3", the value 1.5 becomes "1.500" with the
			// current culture's separator. Zero or a negative number also takes the plain branch.
			int decimals = 0;
			if (!row.IsPointUnderLenNull())
			{
				int.TryParse(row.PointUnderLen, out decimals);
			}
			return decimals > 0 ? value.ToString("0." + new string('0', decimals), CultureInfo.CurrentCulture) : value.ToString(CultureInfo.CurrentCulture);
		}
	}
}
