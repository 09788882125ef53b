/*
 * Shows stability margins of a measured frequency response and a list of detected resonance points
 * in one tab, working through the parent container's graph, cursor and resonance data. OnLoad
 * depends on the container registered by SetContainerInstance: it wires the marker checkbox to the
 * graph, binds the resonance grid and forwards its events to the container. ProcDisplayedGainValue
 * scans the measurement results, either for open-loop gain and phase margin crossings (up to three
 * shown) or for the first closed-loop -3 dB drop, fills the unit controls and stores the result in
 * lastViewData. GetMeasureMarginControls reads that stored result, so it reflects the latest
 * ProcDisplayedGainValue call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	/// <summary>
	/// 測定/解析/フィッティングタブコンテンツコントロール
	/// </summary>
	public partial class TabMeasure : UserControlWithContainer
	{
		/// <summary>
		/// Set true only once OnLoad has bound the grid; UpdateDisplayed rebinds only after that,
		/// so calls before load, or in design mode where OnLoad returns early, do nothing.
		/// </summary>
		bool bBindResonanceList;

		/// <summary>
		/// 最後に表示しているゲイン余裕、位相余裕値情報
		/// </summary>
		SysAna.DataGainPhase3dBInfo lastViewData;
		// lastViewDataはゲイン・位相余裕値表示コントロールCtrlMeasureMarginUnitOpenのGainText, PhaseTextを更新する行為専用。
		// 単に表示値を維持したいだけなら、dUnitOpenx.GainText (dUnitOpenx.PhaseText) を参照してください。

		#region UIコンポーネント操作処理

		/// <summary>
		/// UIコンポーネント初期化
		/// </summary>
		public TabMeasure()
		{
			InitializeComponent();

			// The move buttons start disabled and stay so until EnabledMoveCursor(true) is called.
			EnabledMoveCursor(false);
		}
		#endregion


		#region インスタンス参照登録処理

		/// <summary>
		/// 親コンテナインスタンス参照登録
		/// </summary>
		/// <param name="inst">親コンテナコントロールのインスタンス</param>
		public override void SetContainerInstance(ContainerSystemAnalysis inst)
		{
			// 親コンテナインスタンス参照登録
			base.SetContainerInstance(inst);

			// 親コンテナインスタンスに制御パネルのコントロールを参照登録
			container.NotifyReferenceTabMeasure(this);
		}
		#endregion


		#region フォームコントロール処理

		/// <summary>
		/// フォームロード時の処理
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLoad(EventArgs e)
		{
			// スーパークラスのOnLoadイベント処理
			base.OnLoad(e);

			// 設計時は処理しない
			if (this.BelongControlDesignMode())
			{
				// Returning here skips all wiring and binding below, so bBindResonanceList stays
				// false.
				return;
			}

			var appSetting = ApplicationSettingsManager.Instance;

			// ヘッダーにたたむ折りたたみパネルと折りたたみボタンを関連付け
			container.BindToolButtonAndEditCtrl(dMeasMarginHeaderExpand, dMeasureMarginPanel);
			// Each expand button is paired with the panel it collapses.
			container.BindToolButtonAndEditCtrl(dMeasResoHeaderExpand, dMeasureResonancePanel);

			// フォントファミリーを再設定する
			this.ResetFontFamilyKnowns();

			// 余裕値マーカーの表示設定
			container.dGraph.MarkerVisible = dMeasMarginDisplayMarker.Checked;
			// Marker sizes are fixed at 5 here, not taken from settings.
			container.dGraph.GainMarkerSize = 5;
			container.dGraph.PhaseMarkerSize = 5;
			// CheckDisplayMarker, InitDisplayed and ProcDisplayedGainValue change CheckState,
			// which raises CheckedChanged when the state changes, so the graph markers follow them
			// through this handler.
			dMeasMarginDisplayMarker.CheckedChanged += (s, a) =>
			{
				container.dGraph.MarkerVisible = dMeasMarginDisplayMarker.Checked;
			};


			// 共振点リスト 共振点にインデックス列を入れる
			dMeasResoList.CellFormatting += (s, a) =>
			{
				// The number column has no bound value; it is computed from the row index, so row
				// 0 shows "1", and FormattingApplied stops further formatting of that value.
				if (a.ColumnIndex == dMeasResoList_NoColumn.Index)
				{
					a.Value = (a.RowIndex + 1).ToString();
					a.FormattingApplied = true;
				}
			};
			// Set before binding at the DataSource call so only the three designer columns appear
			// instead of generated ones.
			dMeasResoList.AutoGenerateColumns = false;

			// 共振点リストを共振点データとデータバインディング
			InfoResonanceData.DataPropertyNameResonance(dMeasResoList_ResonanceColumn);
			InfoResonanceData.DataPropertyNameAntiResonance(dMeasResoList_AntiresonanceColumn);

			container.DetectedResonance.DataSource(dMeasResoList);
			// バインディング完了フラグON
			bBindResonanceList = true;

			// Double-click and move-button clicks are handled by the container, not by this
			// control.
			dMeasResoList.CellDoubleClick += container.dMeasResoList_CellDoubleClick;
			dMeasResoMoveLeft.Click += container.dMeasResoMoveLeft_Click;
			dMeasResoMoveRight.Click += container.dMeasResoMoveRight_Click;

			// The resonance header and panel are shown only when the detect-resonance setting is
			// on.
			var showResonancePanel = appSetting.SysAnaDetectResonance;
			dMeasureResonanceHeader.Visible = showResonancePanel;
			dMeasureResonancePanel.Visible = showResonancePanel;

			// Marginは常時表示
			dMeasureMarginHeader.Visible = true;
		}

		/// <summary>
		/// Tabが表示された際、共振点リストのバインディングを更新する
		/// </summary>
		public void UpdateDisplayed()
		{
			if (bBindResonanceList)
			{
				container.DetectedResonance.DataSource(dMeasResoList);
			}
		}

		/// <summary>
		/// Tabインスタンスのコントロールおよびコンテナの値、状態をクリアする
		/// </summary>
		public void InitDisplayed()
		{
			// 周波数マージン、ゲインマージン表示クリア
			dUnitOpen0.Visible = true;
			// After a reset only the first open-loop unit is visible, with "-" placeholders in
			// every unit.
			dUnitOpen0.GainText = "-";
			dUnitOpen0.PhaseText = "-";
			dUnitOpen1.Visible = false;
			dUnitOpen1.GainText = "-";
			dUnitOpen1.PhaseText = "-";
			dUnitOpen2.Visible = false;
			dUnitOpen2.GainText = "-";
			dUnitOpen2.PhaseText = "-";
			dUnitClose.Visible = false;
			dUnitClose.ValueText = "-";
			dNoticeString.Visible = false;

			// マーカー表示チェックボックスクリア
			dMeasMarginDisplayMarker.Enabled = false;
			// Unchecking raises CheckedChanged, which hides the graph markers.
			dMeasMarginDisplayMarker.CheckState = CheckState.Unchecked;

			// 余裕値マーカー表示位置クリア
			container.dGraph.ClrMarkerPos();
		}

		#region 共振周波数リスト操作処理

		/// <summary>
		///  カーソル位置を次の共振周波数へ移動する
		/// </summary>
		/// <returns>移動後の共振点情報</returns>
		public InfoResonanceData moveCursorNextResonance(Func<int, int> indexForwarder)
		{
			// Returns null when no row is selected; otherwise the selected row's data, or the data
			// at indexForwarder's index if the cursor already sits on the selected pair.
			InfoResonanceData retData = null;

			// カーソル移動ボタンのハンドラコード
			if (dMeasResoList.SelectedRows.Count <= 0)
			{
				// 共振点リストが未選択時は処理しない
				return null;
			}

			// カーソルAが非表示の場合は表示する
			if (!container.dGrpCursor.Checked)
			{
				// Turns cursor A on so the returned point can be shown.
				container.dGrpCursor.Checked = true;
			}

			// カーソル位置は選択行のデータを取り出す
			var SearchIndex = dMeasResoList.SelectedRows[0].Index;
			// The first press only lands on the selected row; a repeat press, once T1/T2 match
			// this row's antiresonance and resonance indices, advances via indexForwarder.
			retData = container.DetectedResonance.Value(SearchIndex);

			// 選択行とカーソル位置が同じ共振点を指していたら次の共振点へ移動させる
			if (container.dGraph.T1Point == retData.AntiresonanceIndex && container.dGraph.T2Point == retData.ResonanceIndex)
			{
				// 移動先の共振点を取得する
				var findedIndex = indexForwarder(SearchIndex);
				retData = container.DetectedResonance.Value(findedIndex);
				// 選択を移動させる
				dMeasResoList.CurrentCell = dMeasResoList[0, findedIndex];
			}

			return retData;
		}
		#endregion

		#region 余裕値表示処理

		/// <summary>
		/// 表示するゲイン余裕・位相余裕値をマーカー表示位置を設定する。
		/// </summary>
		/// <param name="fileMng">測定情報を保持するファイル管理</param>
		public SysAna.DataGainPhase3dBInfo ProcDisplayedGainValue(FileManager fileMng)
		{
			// フレーム判定用
			var isValidPrintPhaseGain = new bool[] { true, false, false };

			// Array order matches the detection index n, so the nth gain and phase crossings go to
			// unit n.
			var ctrl = new CtrlMeasureMarginUnitOpen[] { dUnitOpen0, dUnitOpen1, dUnitOpen2 };
			var retData = new SysAna.DataGainPhase3dBInfo();

			MeasureInfo info = fileMng.MeasInfo;


			//ゲイン/位相コントロール群の初期化
			dUnitOpen0.Visible = false;
			dUnitOpen1.Visible = false;
			dUnitOpen2.Visible = false;
			dMeasMarginDisplayMarker.Enabled = false;
			dMeasMarginDisplayMarker.CheckState = CheckState.Unchecked;

			// ゲイン余裕位置検索
			// 位相余裕位置検索
			if (!container.IsViewClose)
			{
				// Is3dB false marks open-loop results, read later by GetMeasureMarginControls.
				retData.Is3dB = false;

				// 開ループ表示のときはクローズ側のコントロールを無視
				dUnitClose.Visible = false;

				// 通知表示を隠す
				dNoticeString.Visible = false;

				// Gain margin indices come from phase crossings, phase margin indices from gain
				// crossings.
				retData.GainIndexs = detectGainMargin(info.ResultData);
				retData.PhaseIndexs = detectPhaseMargin(info.ResultData);

				for (int n = 0; n < 3; n++)
				{
					var unit = ctrl[n];
					var display_gain = "-";       // 表示文字列初期値はデフォルト
					try
					{
						// When fewer than n+1 crossings were found, the indexer throws, the catch
						// swallows it, and "-" is kept, so the catch acts as the bounds check.
						var index = retData.GainIndexs[n];
						var gain = info.ResultData[index].OpenGain;

						display_gain = gain.ToString();
						dMeasMarginDisplayMarker.Enabled = true;       // マーカー有効化
						isValidPrintPhaseGain[n] = true;

					}
					catch (Exception) { }
					unit.GainText = display_gain;

					var display_phase = "-";      // 表示文字列初期値はデフォルト
					try
					{
						var index = retData.PhaseIndexs[n];
						var phase = info.ResultData[index].OpenPhase;
						// -180度を基準とした位相余裕値に換算する
						if (phase < 0)
						{
							// Converts phase to its distance from -180 degrees: -150 becomes 30
							// and 170 becomes -10.
							phase = phase + 180;
						}
						else
						{
							phase = phase - 180;
						}
						display_phase = phase.ToString();

						dMeasMarginDisplayMarker.Enabled = true;       // マーカー有効化
						isValidPrintPhaseGain[n] = true;
					}
					catch (Exception)
					{
					}
					unit.PhaseText = display_phase;
				}

				// 値が入った場所だけ表示する
				for (int diag = 0; diag < 3; diag++)
				{
					// The flag array starts as {true,false,false}, so unit 0 is shown even when
					// nothing was detected and the others only with a value.
					if (isValidPrintPhaseGain[diag])
					{
						ctrl[diag].Visible = true;
					}
				}

				// 検出数が表示数を超えた場合は通知を表示
				if (retData.GainIndexs.Count > 3 || retData.PhaseIndexs.Count > 3)
				{
					// Only three units exist; more crossings than that raise the notice.
					dNoticeString.Visible = true;
				}
			}
			else
			{
				retData.Is3dB = true;

				// クローズ表示の時は開ループ側を無視
				dUnitOpen0.Visible = false;
				dUnitOpen1.Visible = false;
				dUnitOpen2.Visible = false;

				// クローズ側のコントロールを表示
				dUnitClose.Visible = true;

				// 通知は表示することはない
				dNoticeString.Visible = false;

				// In closed-loop mode GainIndexs holds at most the single -3 dB index; PhaseIndexs
				// is not set here.
				retData.GainIndexs = new List<int>();

				var index = detect3dBDropPoint(info.ResultData);
				if (index >= 0)
				{
					try
					{
						retData.Freq3dBDropPoint = info.ResultData[index].Frequency;
						retData.GainIndexs.Add(index);

						// 3dB減衰部分の周波数を表示（小数点2位まで表示）
						dUnitClose.ValueText = retData.Freq3dBDropPoint.ToString("0.00");

						dMeasMarginDisplayMarker.Enabled = true;       // マーカー有効化
					}
					catch (Exception) { }
				}
				else
				{
					// -1 means no -3 dB drop was found.
					dUnitClose.ValueText = "-";
				}
			}

			// Kept for GetMeasureMarginControls, which decides from it which units to return.
			this.lastViewData = retData;

			return retData;

		}
		#endregion

		/// <summary>
		/// カーソル移動コンポーネント入力可能切り替え
		/// </summary>
		/// <param name="enable"></param>
		public void EnabledMoveCursor(bool enable)
		{
			dMeasResoMoveLeft.Enabled = enable;
			dMeasResoMoveRight.Enabled = enable;
		}

		/// <summary>
		/// ゲイン余裕検出リスト取得
		/// </summary>
		/// <param name="datas">解析スレッドからの出力データリスト</param>
		/// <returns>ゲイン余裕データリスト</returns>
		private List<int> detectGainMargin(List<MeasureResultData> datas)
		{
			// Finds where phase wraps from negative to non-negative around ±180 and records the
			// sample closer to 180 in magnitude: previous -175 (distance 5) and current 178
			// (distance 2) records i.
			var gainMarginIndices = new List<int>();
			var predVal = 0.0;
			var predTrue = false;
			var i = 0;
			foreach (var data in datas)
			{
				var chkVal = data.OpenPhase;
				try
				{
					if (chkVal >= 0.0)
					{
						// continue inside try still runs finally, so i stays equal to the sample's
						// position.
						if (!predTrue) continue;
						// A previous phase of -90 or above means a crossing through 0 degrees, not
						// ±180, so it is discarded.
						if (predVal >= -90) { predTrue = false; continue; }
						var current = Math.Abs(180 - Math.Abs(chkVal));
						var predv = Math.Abs(180 - Math.Abs(predVal));
						if (current < predv)
						{
							gainMarginIndices.Add(i);
						}
						else
						{
							// i-1 is always valid here because predTrue implies an earlier sample.
							gainMarginIndices.Add(i - 1);
						}
						predTrue = false;
					}
					else
					{
						predTrue = true;
						predVal = chkVal;
					}
				}
				finally { i++; }
			}

			return gainMarginIndices;
		}

		/// <summary>
		/// 位相余裕検出リスト取得
		/// </summary>
		/// <param name="datas">解析スレッドからの出力データリスト</param>
		/// <returns>位相余裕検出データリスト</returns>
		private List<int> detectPhaseMargin(List<MeasureResultData> datas)
		{
			var phaseMarginIndices = new List<int>();
			// Returns empty for no data or when the first gain is already below 0 dB; otherwise
			// records each non-negative to negative gain transition.
			if (datas.Count < 1 || datas[0].OpenGain < 0.0)
			{
				return phaseMarginIndices;
			}
			var predVal = 0.0;
			var predFalse = false;
			var i = 0;
			foreach (var data in datas)
			{
				try
				{
					var chkVal = data.OpenGain;
					if (chkVal >= 0.0)
					{
						predVal = chkVal;
						predFalse = true;
					}
					else
					{
						if (!predFalse) continue;
						var current = Math.Abs(chkVal);
						var predv = Math.Abs(predVal);
						// The sample with the smaller absolute gain is taken: previous 0.4 and
						// current -1.2 records i-1.
						if (current < predv)
						{
							phaseMarginIndices.Add(i);
						}
						else
						{
							phaseMarginIndices.Add(i - 1);
						}
						predFalse = false;
					}
				}
				finally { i++; }
			}

			return phaseMarginIndices;
		}

		/// <summary>
		/// 3dB減衰点先頭1点の情報のみ取得
		/// </summary>
		/// <param name="datas">測定結果リスト</param>
		/// <returns>3dB減衰点のインデックス（なしの場合は-1）</returns>
		private int detect3dBDropPoint(List<MeasureResultData> datas)
		{
			// -1 when there is no data or the first sample is already below -3 dB; this guarantees
			// count is at least 1 when a drop is found, so datas[count-1] exists.
			if (datas.Count < 1 || datas[0].CloseGain < -3.0) { return -1; }     // データなし
			var preFreq = 0.0;
			var preGain = 0.0;
			var count = 0;

			foreach (var data in datas)
			{
				var gain = data.CloseGain;
				var freq = data.Frequency;


				if (gain < -3.0)  // 3dBを下回った瞬間の周波数を線形補完し、prevとnextどちらかの値を採用する。
				{
					// Interpolates the -3 dB frequency: previous 100 at -2, current 200 at -4
					// gives 150.
					var linearFreq = preFreq + (freq - preFreq) * (-3.0 - preGain) / (gain - preGain);   // 線形補完値

					var predFreqDistance = Math.Abs(datas[count - 1].Frequency - linearFreq);
					var currentFreqDistance = Math.Abs(datas[count].Frequency - linearFreq);

					// Returns the nearer sample index, not the interpolated frequency; in the 150
					// example both distances are 50 and the tie goes to the previous sample.
					count = predFreqDistance <= currentFreqDistance ? count - 1 : count;

					return count;
				}
				else
				{
					preFreq = freq;
					preGain = gain;
					count++;
				}
			}

			return -1;
		}
		#endregion

		#region マージンマーカー

		/// <summary>
		/// マーカー表示チェックボックスを直接操作し、グラフ上とステータスを切り替える
		/// </summary>
		/// <param name="check"></param>
		public void CheckDisplayMarker(bool check)
		{
			var state = CheckState.Checked;
			if (!check) state = CheckState.Unchecked;
			dMeasMarginDisplayMarker.CheckState = state;
		}

		/// <summary>
		/// マーカー凡例表示更新
		/// </summary>
		public void UpdateMarginMarkerLegend()
		{
			Action<Label, bool> procImage = (ctrl, isGain) =>
			{
				// The old image is disposed only after the label holds the new one, so the label
				// never shows a disposed image.
				var img = container.dGraph.GetMarkerImage(isGain);
				var oldImg = ctrl.Image;
				ctrl.Image = img;

				// Designer編集でも設定される値 
				ctrl.ImageAlign = ContentAlignment.MiddleCenter;

				if (oldImg != null)
				{
					oldImg.Dispose();
				}
			};

			procImage(dUnitOpen0.LegendGain, true);
			procImage(dUnitOpen0.LegendPhase, false);
			procImage(dUnitOpen1.LegendGain, true);
			procImage(dUnitOpen1.LegendPhase, false);
			procImage(dUnitOpen2.LegendGain, true);
			procImage(dUnitOpen2.LegendPhase, false);

			procImage(dUnitClose.Legend, true);
		}

		/// <summary>
		/// マーカー凡例コントロール
		/// </summary>
		/// <returns></returns>
		public List<Control> GetMeasureMarginControls()
		{
			var ctrl = new CtrlMeasureMarginUnitOpen[] { dUnitOpen0, dUnitOpen1, dUnitOpen2 };

			// 有効値があるか判定用の添字
			var vsIndex = 3;
			var controls = new List<Control>();
			if (lastViewData.Is3dB)
			{
				// 3db
				controls.Add(dUnitClose);
			}
			else
			{
				// ゲイン・位相
				vsIndex = Math.Min(Math.Max(lastViewData.GainIndexs.Count,lastViewData.PhaseIndexs.Count),3);

				for (var c = 0; c < vsIndex; c++)
				{
					controls.Add(ctrl[c]);
				}
			}


			// With no crossings found, unit 0 is still returned, matching the unit
			// ProcDisplayedGainValue always shows.
			if (vsIndex < 1)
			{
				controls.Add(dUnitOpen0);
			}

			return controls;
		}
		#endregion
	}
}
