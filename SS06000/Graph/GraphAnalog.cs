/*
 * Draws one or more analog channel traces into an off-screen buffer on a WinForms control, where
 * each channel can hold a stack of older overwritten traces (histories). SetTraceCondition
 * installs the enabled channels, and AddPoints adds a trace that becomes the newest history. Every
 * state change goes through RefleshArea, which recomputes the horizontal extent (RefleshAreaX)
 * and/or the vertical extent (RefleshAreaY). It then redraws through DrawGraphic, pushes positions
 * to the bound offset, trigger-point and scale controls, and raises AreaChanged. Samples map to
 * pixels through the sampling cycle and DIV_WIDTH per TimeRangeMs horizontally, and through Offset
 * and ValueRange per DIV_HEIGHT vertically, shifted by LocationX and LocationY. Mouse and arrow
 * keys only raise CursorMoved with a proposed position; the T and V cursors move when their
 * properties are set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS06000.Graph.GraphExtension;
using System.Drawing.Drawing2D;
using System.Threading;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
	/// <summary>
	/// アナログ波形を描画するグラフコントロールです。
	/// </summary>
	internal class GraphAnalog : System.Windows.Forms.UserControl
	{
		#region 定数フィールド

		/// <summary>この定数を使用して直線の書き込みを減らします/// </summary>
		public const int DIV_WIDTH = 36;

		/// <summary>この定数を使用して直線の書き込みを減らします/// </summary>
		public const int DIV_HEIGHT = 23;

		/// <summary>ペンの濃淡計算で透明度に設定する値です。
		/// </summary>
		public const int CLEAR_COLOR = 60;

		/// <summary>トリガーレベルの矢印の高さ、幅の定数です。
		/// </summary>
		private const int TRIGGER_LABEL_HEIGHT = 10;
		/// <summary>トリガーレベルの矢印の高さ、幅の定数です。
		/// </summary>
		private const int TRIGGER_LABEL_WIDTH = 10;

		#endregion 定数フィールド

		#region プロパティ・フィールド

		#region プロパティ

		/// <summary>
		/// 上書きの最大回数
		/// </summary>
		public byte HistoryMaximum
		{
			get { return this.bHistoryMaximum; }
			set
			{
				if (this.bHistoryMaximum == value)
				{ return; }
				this.bHistoryMaximum = value;

				// With isAddPoint false no history is shifted; only the oldest histories beyond
				// the new maximum are dropped from every channel and from the order and visibility
				// lists.
				this.UpdateHistory(false);

				this.RefleshArea(GraphAreaChangedOperation.HistoryCountChanged);

			}
		}

		/// <summary>表示する各チャンネルの設定
		/// </summary>
		public System.Collections.Hashtable Channels
		{
			// Returns a fresh Hashtable built from the channel dictionary, so adding or removing
			// keys in it does not change this control, though its values are the same
			// ChannelProperty objects the graph draws.
			get { return new System.Collections.Hashtable(this.hashCHProperty); }
		}

		/// <summary>
		/// データ間の時間(ms)
		/// </summary>
		public double TimeRangeMs
		{
			get { return this.dTimeRangeMs; }
			set
			{
				if (this.dTimeRangeMs == value)
				{ return; }
				this.dTimeRangeMs = value;
				// Keeps the bound trigger-point bar on the same time per division; it is set
				// before RefleshArea so the bar's refresh there already sees the new value.
				if (this.triggerPControl != null)
				{
					this.triggerPControl.TimeRange = value;
				}

				// TimeRangeChanged recomputes the horizontal extent and clamps LocationX, since
				// the same samples now span a different pixel width.
				this.RefleshArea(GraphAreaChangedOperation.TimeRangeChanged);
			}
		}

		/// <summary>
		/// 表示位置X(原点左GRAPH_DIV分割X座標)
		/// </summary>
		public decimal LocationX
		{
			get { return this.decLocationX; }
			set
			{
				if (this.decLocationX == value) { return; }
				this.decLocationX = value;

				// LocationXChanged recomputes no extent; it only moves the trigger-point bar and
				// redraws, so a value beyond the area is not clamped here.
				this.RefleshArea(GraphAreaChangedOperation.LocationXChanged);
			}
		}

		/// <summary>
		/// 表示位置Y(原点下GRAPH_DIV分割Y座標)
		/// </summary>
		public decimal LocationY
		{
			get { return this.decLocationY; }
			set
			{
				if (this.decLocationY == value) { return; }
				this.decLocationY = value;

				// LocationYChanged may trim or extend the vertical area around the new view, see
				// RefleshArea.
				this.RefleshArea(GraphAreaChangedOperation.LocationYChanged);
			}
		}

		/// <summary>水平方向に最も上書きする回数を取得
		/// </summary>
		public int OverWriteCount
		{
			get
			{
				int iRet = 0;
				// Largest HistoryCount over the ordered channels; 0 when there are no channels.
				if (this.arrOrderCH.Count < 1)
				{ return 0; }
				int iTmp;
				foreach (byte b in this.arrOrderCH)
				{
					// Every number in arrOrderCH is a key of hashCHProperty, since
					// SetTraceCondition adds both together, so the indexer finds it.
					iTmp = this.hashCHProperty[b].HistoryCount;
					if (iRet < iTmp) { iRet = iTmp; }
				}
				return iRet;
			}
		}

		/// <summary>
		/// 表示チャンネルNo
		/// </summary>
		public byte FrontCH
		{
			get
			{
				// arrOrderCH[0] is the channel drawn last, on top of the others.
				if (this.arrOrderCH.Count < 1)
				{ return (byte)0; }
				return this.arrOrderCH[0];
			}
			set
			{
				int i = this.arrOrderCH.IndexOf(value);
				// An unknown channel or one already in front changes nothing. Otherwise it moves
				// to index 0 and the rest keep their order, e.g. [3,1,5] with 5 gives [5,3,1].
				if (i < 0 || i == 0) { return; }
				this.arrOrderCH.RemoveAt(i);
				this.arrOrderCH.Insert(0, value);
				// The offset control is given the channels in the new order so it holds them in
				// the same order as the drawing.
				if (this.offsetControl != null)
				{
					//並び替えた状態のチャンネルデータを渡す
					ChannelProperty[] chs = new ChannelProperty[this.arrOrderCH.Count];
					for (int j = 0; j < this.arrOrderCH.Count; j++)
					{
						chs[j] = this.hashCHProperty[this.arrOrderCH[j]];
					}
					this.offsetControl.Channels = chs;
				}
				// FrontChannelChanged only redraws and refreshes the offset control; the area is
				// unchanged.
				this.RefleshArea(GraphAreaChangedOperation.FrontChannelChanged);
			}
		}

		/// <summary>
		/// 表示上書き回数番号
		/// </summary>
		public byte FrontHistory
		{
			get
			{
				if (this.arrOrderHistory.Count < 1)
				{ return (byte)0; }
				// arrOrderHistory[0] is the history drawn on top at full colour; the others are
				// drawn faded.
				return this.arrOrderHistory[0];
			}
			set
			{
				int i = this.arrOrderHistory.IndexOf(value);
				// Same move-to-front rule as FrontCH, applied to history numbers.
				if (i < 0 || i == 0) { return; }
				this.arrOrderHistory.RemoveAt(i);
				this.arrOrderHistory.Insert(0, value);
				this.RefleshArea(GraphAreaChangedOperation.FrontHistoryChanged);
			}
		}

		/// <summary>
		/// 水平方向のデータの数
		/// </summary>
		public int DataCount
		{
			get { return this.iDataCount; }
		}

		/// <summary>
		/// 点数。
		/// </summary>
		public ushort PointFaild {
			get {
				// The ushort sum is kept in 16 bits, so in an unchecked context a total over 65535
				// wraps.
				ushort inum = 0;
				foreach (ChannelProperty a in this.hashCHProperty.Values)
				{
					inum += a.PointFaild;
				}
				return inum;
			}
		}
		/// <summary>
		/// 点数。
		/// </summary>
		public ushort PointTotal {
			get {
				// Same 16-bit sum as PointFaild, over every stored channel.
				ushort toal = 0;
				foreach (ChannelProperty a in this.hashCHProperty.Values)
				{
					toal += a.PointTotal;
				}
				return toal;
			}
		}

		/// <summary>
		/// 現在のオフセットの中央値
		/// </summary>
		public decimal GraphCenterValue
		{
			// Set only by GetGraphData: the value at the vertical centre of the view under the
			// channel's current range.
			get { return this.iGraphCenterValue; }
			private set { this.iGraphCenterValue = value; }
		}

		/// <summary>
		/// グラフエリアのYのサイズ。
		/// </summary>
		public decimal DecAreaYMax {
			get { return this.decAreaYMax; }
		}

		/// <summary>
		/// 垂直方向の一区間の値。
		/// </summary>
		public int Div_Height
		{
			get { return DIV_HEIGHT; }
		}

		/// <summary>Y0軸の表示設定
		/// </summary>
		public bool Display0thOrder
		{
			get { return this.bDisplay0thOrder; }
			// Chooses step drawing over straight lines between samples in DrawPoints; setting it
			// does not redraw.
			set { this.bDisplay0thOrder = value; }
		}
		#endregion プロパティ

		#region プロパティ変数

		/// <summary>
		/// バッファ領域。
		/// </summary>
		private System.Drawing.BufferedGraphics bg;
		/// <summary>
		/// バッファの描画先。
		/// </summary>
		private System.Drawing.Graphics bgTarget;
		/// <summary>
		/// バッファの管理者。
		/// </summary>
		private System.Drawing.BufferedGraphicsContext con;
		/// <summary>
		/// どのチャンネルであれ水平方向に設定されたデータ
		/// </summary>
		private int iDataCount = 0;

		/// <summary>
		/// ゲインの中央値
		/// </summary>
		private decimal iGraphCenterValue = 0;

		/// <summary>
		/// ペンの線線(表示するとき)
		/// </summary>
		private Pen penDashBack = new Pen(Color.LightGray);
		/// <summary>
		/// ペンの点線(表示するとき)
		/// </summary>
		private Pen penLineBack = new Pen(Color.LightGray);

		/// <summary>
		/// ペンの点線(表示するとき)
		/// </summary>
		private Pen penDash = new Pen(Color.Empty);
		/// <summary>
		/// ペンの点線(表示するとき)
		/// </summary>
		private Pen penLine = new Pen(Color.Empty);

		/// <summary>
		/// オフセットの中央値を0で使用するか
		/// </summary>
		protected bool bDisplay0thOrder = false;

		/// <summary>
		/// サンプリング周期 ms
		/// </summary>
		protected double dSamplingSycle = 1;
		/// <summary>
		/// チャンネルの表示順のリスト
		/// </summary>
		private List<byte> arrOrderCH = new List<byte>();
		/// <summary>
		/// 表示回数と回数識別子のリスト
		/// </summary>
		private List<byte> arrOrderHistory = new List<byte>();
		/// <summary>
		/// 表示回数と表示識別フラグのリスト
		/// </summary>
		private Dictionary<byte, bool> hashVisibleHistory = new Dictionary<byte, bool>();
		/// <summary>
		/// 最大上書き回数
		/// </summary>
		private byte bHistoryMaximum = 1;

		/// <summary>
		/// データ間の時間(ms)
		/// </summary>
		protected double dTimeRangeMs = 1;
		/// <summary>
		/// 表示位置X右画面の点からGRAPH_DIV分割X座標
		/// </summary>
		protected decimal decLocationX = -1;
		/// <summary>
		/// 表示位置Y左画面の点からGRAPH_DIV分割Y座標
		/// </summary>
		protected decimal decLocationY = -1;
		/// <summary>
		/// Yのサイズ。
		/// </summary>
		protected decimal decAreaYMax = 0;
		/// <summary>
		/// Yの最小値。
		/// </summary>
		protected decimal decAreaYMin = 0;
		/// <summary>
		/// Xのサイズ。
		/// </summary>
		protected decimal decAreaX = 0;

		/// <summary>
		/// グラフに設定続けられたチャンネルデータ
		/// </summary>
		private Dictionary<byte, ChannelProperty> hashCHProperty =
			new Dictionary<byte, ChannelProperty>();
		/// <summary>
		/// 5区間ごとの区切り線を実線で描くか
		/// </summary>
		protected bool isDrawDivCenter = true;

		/// <summary>
		/// 描画を待機しているか
		/// </summary>
		private bool isSuspend = false;

		/// <summary>
		/// トリガーに使うチャンネルNo
		/// </summary>
		private byte? bTriggerCh = 0;
		/// <summary>
		/// トリガーレベル
		/// </summary>
		private decimal decTriggerLevel = 0;

		#endregion プロパティ変数

		#endregion プロパティ・フィールド

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GraphAnalog()
		{
			// このコードはフォーム デザイナで必要です。
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

			// The application-wide buffered graphics context; InitBuffer allocates a fresh buffer
			// from it on every draw.
			this.con = BufferedGraphicsManager.Current;

			// penDash and penDashBack draw dashed while penLine and penLineBack stay solid; the
			// colours of penDash and penLine are replaced per trace in DrawPoints.
			this.penDash.DashStyle = DashStyle.Dash;
			this.penDashBack.DashStyle = DashStyle.Dash;

			// BufferClear already runs a full RefleshArea(Clear) pass here, before
			// InitializeComponent applies the designer resources and BackColor.
			this.BufferClear();

			InitializeComponent();
		}

		/// <summary>
		/// GraphConditionを読み込み可能な形に変換した状態で設定します。
		/// </summary>
		/// <param name="samptime"></param>
		/// <param name="chs"></param>
		/// <param name="triggerCh"></param>
		/// <param name="triggerPoint"></param>
		/// <param name="triggerLevel"></param>
		public virtual void SetTraceCondition(double samptime, ChannelProperty[] chs, byte? triggerCh, ushort triggerPoint, decimal triggerLevel)
		{
			// Stored first so the BufferClear below computes the horizontal extent with the new
			// sampling cycle.
			this.dSamplingSycle = samptime;
			// Maps each enabled channel number to its position among the enabled channels, e.g.
			// channels 2 (disabled), 4 and 7 give 4 to 0 and 7 to 1.
			Dictionary<byte, byte> dicNewOrder = new Dictionary<byte, byte>();
			// A null array keeps the current channels and only updates the cycle and the trigger.
			if (chs != null)
			{
				this.hashCHProperty.Clear();
				this.arrOrderCH.Clear();

				byte newChNo = 0;
				for (int i = 0; i < chs.Length; i++)
				{
					// Disabled channels are never stored, so every later call naming them finds no
					// property and does nothing.
					if (chs[i].Enabled == false) { continue; }
					this.hashCHProperty[chs[i].CHNo] = chs[i];
					this.arrOrderCH.Add(chs[i].CHNo);
					dicNewOrder[chs[i].CHNo] = newChNo;
					newChNo += 1;
				}
			}


			// A null trigger channel hides the trigger arrow in DrawTriggerLevel.
			this.bTriggerCh = triggerCh;
			this.decTriggerLevel = triggerLevel;

			// Clears each stored channel's buffers, the history lists, the scroll position and the
			// area, then redraws.
			this.BufferClear();


			// Runs after BufferClear so the offset control receives the freshly computed area top
			// and LocationY.
			if (this.offsetControl != null)
			{
				ChannelProperty[] chsv = new ChannelProperty[this.arrOrderCH.Count];

				for (int i = 0; i < this.arrOrderCH.Count; i++)
				{
					chsv[i] = this.hashCHProperty.GetValue(this.arrOrderCH[i]);
				}
				this.offsetControl.SetProperty(chsv, dicNewOrder, this.decAreaYMax, this.decLocationY);
			}


			// The scale control follows ScaleChannelNo; if that channel is not among the enabled
			// ones, the scale keeps its old settings.
			if (this.scaleControl != null)
			{
				ChannelProperty p = this.hashCHProperty.GetValue(this.bScaleChNo);
				if (p != null)
				{
					this.scaleControl.SetProperty(p.ValueRange,
												  p.Offset,
												  p.DecimalPlace,
												  this.Height / 2,
												  DIV_HEIGHT,
												  p.Color,
												  p.Len, p.IsSign);
				}
			}
		}
		#endregion コンストラクタ

		#region プロパティメソッド

		/// <summary>
		/// 配列にデータを追加します。
		/// </summary>
		/// <param name="chNo"></param>
		/// <param name="data"></param>
		/// <remarks>
		/// 配列の中で一番長いデータの配列数を水平方向のデータの数とします。
		/// 添字の時間指定の場合は現在の水平方向の配列数を採用。
		/// </remarks>
		public void AddPoint(byte chNo, decimal? data)
		{
			// Appends one sample to the channel and widens DataCount if this channel is now the
			// longest; unknown channels are ignored.
			ChannelProperty p = this.hashCHProperty.GetValue(chNo);
			if (p == null) { return; }
			p.AddPoint(data);
			if (p.NowDataCount > this.iDataCount)
			{
				this.iDataCount = p.NowDataCount;
			}
			// The first sample ever added registers history 0 as visible and in front. AddPoint
			// never calls RefleshArea, so nothing is redrawn until a later refresh.
			if (this.arrOrderHistory.Count < 1)
			{
				this.arrOrderHistory.Add(0);
				this.hashVisibleHistory[0] = true;
			}
		}
		/// <summary>
		/// 配列にデータを追加します。
		/// </summary>
		/// <param name="chNo"></param>
		/// <param name="data"></param>
		/// <remarks>
		/// 配列の中で一番長いデータの配列数を水平方向のデータの数とします。
		/// 添字の時間指定の場合は現在の水平方向の配列数を採用。
		/// </remarks>
		public void AddPoints(Dictionary<byte, PointValues> values)
		{
			// Channels absent from values are skipped and DataCount only grows here;
			// UpdateHistory(true) then shifts every history number up by one and registers 0 as
			// newest, visible and in front.
			PointValues p;
			foreach (ChannelProperty v in this.hashCHProperty.Values)
			{
				p = values.GetValue(v.CHNo);
				if (p == null)
				{ continue; }

				v.AddPoints(p);
				if (p.Count > this.iDataCount)
				{
					this.iDataCount = p.Count;
				}
			}
			this.UpdateHistory(true);
			// DataAdd recomputes both extents and redraws.
			this.RefleshArea(GraphAreaChangedOperation.DataAdd);
		}

		/// <summary>
		/// Keeps hashVisibleHistory, arrOrderHistory and the channels' histories in step. History
		/// numbers run from 0 (newest) upward; hashVisibleHistory holds one flag per number and
		/// arrOrderHistory holds each number once, in drawing order.
		/// </summary>
		private void UpdateHistory(bool isAddPoint)
		{
			if (isAddPoint)
			{
				// Shifts the flags up one key, walking from the top so each flag is copied before
				// it is overwritten: {0:on,1:off} becomes {0:on,1:on,2:off} once the new 0 is set.
				for (int i = this.hashVisibleHistory.Count - 1; i >= 0; i--)
				{
					bool b = this.hashVisibleHistory[(byte)i];
					this.hashVisibleHistory[(byte)(i + 1)] = b;
				}
				this.hashVisibleHistory[0] = true;

				// Every history in the order becomes one number older and the new history 0 goes
				// to the front, e.g. [1,0] becomes [0,2,1].
				for (int i = 0; i < this.arrOrderHistory.Count; i++)
				{
					this.arrOrderHistory[i]++;
				}
				this.arrOrderHistory.Insert(0, 0);
			}

			// Drops the oldest history until the count fits the maximum; a maximum of 0 removes
			// every history. Example: maximum 2 with flags 0 to 2 removes key 2.
			while (this.hashVisibleHistory.Count > this.bHistoryMaximum)
			{
				this.hashVisibleHistory.Remove((byte)(this.hashVisibleHistory.Count - 1));

				//先頭にあるのはガラクタのヒストリー情報。
				this.arrOrderHistory.Remove((byte)(this.arrOrderHistory.Count - 1));

				foreach (ChannelProperty v in this.hashCHProperty.Values)
				{
					v.RemoveLastHistory();
				}
			}
		}

		/// <summary>
		/// 対象のチャンネルが点が表示されるかフラグ管理します。
		/// </summary>
		/// <param name="No"></param>
		/// <param name="visible"></param>
		public void SetVisible(byte no, bool visible)
		{
			// Unknown channel or unchanged flag: no redraw.
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null) { return; }
			if (p.Visible == visible) { return; }
			p.Visible = visible;

			this.RefleshArea(GraphAreaChangedOperation.ChannelVisibleChanged);
		}

		/// <summary>
		/// 対象のチャンネルが点が表示されるかフラグ管理します。
		/// </summary>
		/// <param name="No"></param>
		/// <param name="visible"></param>
		public void SetHistoryVisible(byte no, bool visible)
		{
			// Only existing history numbers can be toggled; an unchanged flag causes no redraw.
			if (!this.hashVisibleHistory.ContainsKey(no)) { return; }
			if (this.hashVisibleHistory[no] == visible) { return; }
			this.hashVisibleHistory[no] = visible;

			this.RefleshArea(GraphAreaChangedOperation.HistoryVisibleChanged);
		}

		/// <summary>
		/// 縦軸スケールの一区間の値をDIV_HEIGHT(20)の値に対する幅(オフセット差し引き前)を指定することで行う.
		/// </summary>
		/// <param name="No"></param>
		/// <param name="range"></param>
		public void SetRange(byte no, decimal range)
		{
			// ValueRange is the value spanned by one DIV_HEIGHT division; a sample's pixel height
			// above the zero level is (value + Offset) * DIV_HEIGHT / ValueRange.
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null) { return; }
			if (p.ValueRange == range) { return; }
			p.ValueRange = range;
			// The scale control is updated only when this is its channel.
			if (this.scaleControl != null &&
				p.CHNo == this.bScaleChNo)
			{
				this.scaleControl.Range = range;
			}

			// ValueRangeChanged refits the vertical area to the data without keeping the view.
			this.RefleshArea(GraphAreaChangedOperation.ValueRangeChanged);
		}

		/// <summary>
		/// 縦軸のオフセットを指定します
		/// </summary>
		/// <param name="No"></param>
		/// <param name="offset"></param>
		public void SetOffset(byte no, decimal offset)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null) { return; }
			if (p.Offset == offset) { return; }
			// Offset is added to every sample before scaling, so a larger offset moves the trace
			// up the screen.
			p.Offset = offset;
			if (this.scaleControl != null &&
				p.CHNo == this.bScaleChNo)
			{
				this.scaleControl.Offset = offset;
			}

			this.RefleshArea(GraphAreaChangedOperation.OffsetChanged);
		}

		/// <summary>
		/// 指定したチャンネルの最新のデータからもとめた値の配列を返します。
		/// </summary>
		/// <param name="chNo"></param>
		/// <returns></returns>
		public decimal?[] GetNowValues(byte no)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null)
			{
				// An unknown channel gives an empty array, not null.
				return new decimal?[0];
			}
			// History 0 is the newest trace.
			return p.GetCopyValues(0);
		}
		/// <summary>
		/// 現在存在する各チャンネルの最大のサンプルの数を返します。
		/// </summary>
		/// <returns></returns>
		public int GetNowDataMaxCount()
		{
			// Counts only the newest history of each channel; older histories may be longer and
			// are ignored here.
			int max = 0;
			ChannelProperty c;
			foreach (byte no in this.arrOrderCH)
			{
				c = this.hashCHProperty.GetValue(no);
				if (c != null)
				{
					if (max < c.NowDataCount)
					{
						max = c.NowDataCount;
					}
				}
			}
			return max;
		}
		/// <summary>
		/// 配列のデータを返します
		/// </summary>
		/// <param name="chNo"></param>
		/// <returns></returns>
		public decimal?[] GetValues(byte no, byte hno)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null)
			{
				return new decimal?[0];
			}
			return p.GetCopyValues(hno);
		}
		/// <summary>
		/// 現在描画しているチャンネルの色を返します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public Color GetColor(byte no)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null)
			{
				return Color.Empty;
			}
			return p.Color;
		}
		/// <summary>
		/// 現在描画しているチャンネルの表示の有無を返します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public bool GetVisible(byte no)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null)
			{
				return false;
			}
			return p.Visible;
		}
		/// <summary>
		/// 縦軸の値の一区間を返します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public decimal GetRange(byte no)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			// -1 marks an unknown channel.
			if (p == null) { return -1; }
			return p.ValueRange;
		}
		/// <summary>
		/// 縦軸の現在の表示オフセットを返します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public decimal GetOffset(byte no)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null) { return -1; }
			return p.Offset;
		}
		/// <summary>
		/// T1カーソルの示すデータ点の値を返します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public object GetT1Value(byte no)
		{
			// Reads from the history drawn in front, which is not always the newest. Null when
			// there is no history or T1Point lies past the end; a gap sample also comes back as
			// null.
			if (0 >= this.arrOrderHistory.Count) { return null; }
			decimal?[] vs = this.GetValues(no, this.arrOrderHistory[0]);
			if (vs.Length - 1 < this.usT1Point) { return null; }
			return vs[this.usT1Point];
		}
		/// <summary>
		/// T2カーソルの示すデータ点の値を返します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public object GetT2Value(byte no)
		{
			// Same rules as GetT1Value, for T2Point.
			if (0 >= this.arrOrderHistory.Count) { return null; }
			decimal?[] vs = this.GetValues(no, this.arrOrderHistory[0]);
			if (vs.Length - 1 < this.usT2Point) { return null; }
			return vs[this.usT2Point];
		}
		/// <summary>
		/// V1カーソルの示すデータ点の値を返します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public object GetV1Value(byte no)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null) { return null; }
			// Inverts the vertical mapping: V1 is measured down from the area top, so its level is
			// decAreaYMax minus it, scaled by ValueRange per DIV_HEIGHT, less the offset. Example:
			// area top 230, V1 at 115, range 10, offset 0 give 115 * 10 / 23 = 50.
			return (decAreaYMax - decV1Location) * (p.ValueRange / DIV_HEIGHT) - p.Offset;
		}
		/// <summary>
		/// V2カーソルの示すデータ点の値を返します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public object GetV2Value(byte no)
		{
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null) { return null; }
			// Same conversion for V2.
			return (decAreaYMax - decV2Location) * p.ValueRange / DIV_HEIGHT - p.Offset;
		}

		/// <summary>
		/// 表示データを保持
		/// </summary>
		public void Suspend()
		{
			// While set, RefleshArea returns at once: no extent update, no redraw, no
			// bound-control refresh and no AreaChanged. Cursor and visibility setters that call
			// DrawGraphic directly still draw.
			this.isSuspend = true;
		}
		/// <summary>
		/// 表示データを保持したのち表示開始します。
		/// </summary>
		/// <param name="isReflesh"></param>
		public void Resume(bool isReflesh)
		{
			this.isSuspend = false;
			if (isReflesh)
			{
				// Changes made while suspended are applied together by one full Reflesh; with
				// false they wait for the next refresh.
				this.RefleshArea(GraphAreaChangedOperation.Reflesh);
			}
		}

		/// <summary>
		/// 波未抜き。
		/// </summary>
		public void RemoveHistory(byte removeHistNo)
		{
			// Removes the history from every channel, then renumbers the order and visibility
			// lists to close the gap.
			foreach (ChannelProperty cp in this.hashCHProperty.Values)
			{
				cp.RemoveHistory(removeHistNo);
			}
			//内部情報の整理
			//表示順配列
			int index = this.arrOrderHistory.IndexOf(removeHistNo);
			if (0 <= index)
			{
				this.arrOrderHistory.RemoveAt(index);
			}

			// Higher numbers shift down by one, e.g. order [0,2,1] with 1 removed gives [0,1].
			for (int i = 0; i < this.arrOrderHistory.Count; i++)
			{
				byte v = this.arrOrderHistory[i];
				if (removeHistNo < v)
				{
					this.arrOrderHistory[i] = (byte)(v - 1);
				}
			}
			//検証のための情報
			for (byte i = removeHistNo; i < this.hashVisibleHistory.Count; i++)
			{
				// Each flag above the removed number moves down one key: {0:on,1:off,2:on} with 0
				// removed gives {0:off,1:on} once the top key is dropped.
				if (this.hashVisibleHistory.ContainsKey((byte)(i + 1)))
				{
					this.hashVisibleHistory[i] = this.hashVisibleHistory[(byte)(i + 1)];
				}
			}
			this.hashVisibleHistory.Remove((byte)(this.hashVisibleHistory.Count - 1));
			//最大数
			int wMax = 0;
			// DataCount is rebuilt from every remaining history of every channel, so unlike in
			// AddPoints it can shrink.
			foreach (ChannelProperty v in this.hashCHProperty.Values)
			{
				for (byte i = 0; i < v.HistoryCount; i++)
				{
					int now = v.GetDataCount(i);
					if (wMax < now)
					{
						wMax = now;
					}
				}
			}
			this.iDataCount = wMax;

			this.RefleshArea(GraphAreaChangedOperation.DataRemoved);
		}

		/// <summary>
		/// 今あるチャンネル削除と。グラフの拡張表示。グラフ移動の初期化
		/// </summary>
		public void BufferClear()
		{
			// Samples and histories go; the channel list and trigger settings remain.
			foreach (ChannelProperty p in this.hashCHProperty.Values)
			{
				p.BufferClear();
			}
			this.arrOrderHistory.Clear();
			this.hashVisibleHistory.Clear();
			this.iDataCount = 0;

			// Scroll position and area bounds reset to 0 so the Clear refresh below rebuilds them
			// from the empty data.
			this.decLocationX = 0;
			this.decLocationY = 0;
			this.decAreaX = 0;
			this.decSaveAreaMax = 0;
			this.decSaveAreaMin = 0;
			this.decAreaYMax = 0;
			this.decAreaYMin = 0;

			this.RefleshArea(GraphAreaChangedOperation.Clear);
		}

		/// <summary>
		/// このグラフをリフレッシュします。
		/// </summary>
		public void RefleshGraph()
		{
			// RefleshKeepPosition recomputes both extents with keep true, so the current vertical
			// view stays even if the data no longer reaches it.
			this.RefleshArea(GraphAreaChangedOperation.RefleshKeepPosition);
		}

		/// <summary>
		/// 連動するコントロールを再描画します。
		/// </summary>
		/// <param name="triggerpcontrool"></param>
		/// <param name="offsetcontrol"></param>
		/// <param name="scalecontrol"></param>
		private void RefleshBindControl(bool triggerpcontrool, bool offsetcontrol, bool scalecontrol)
		{
			// Each flag is set by RefleshArea for the controls whose view it changed.
			if (triggerpcontrool && this.triggerPControl != null)
			{
				this.triggerPControl.RefleshTriggerPoint();
			}
			if (offsetcontrol && this.offsetControl != null)
			{
				this.offsetControl.RefleshOffset();
			}
			// The scale control is refreshed whenever it is bound; its flag is not consulted.
			if (this.scaleControl != null)
			{
				this.scaleControl.RefleshScale();
			}
		}

		/// <summary>
		/// 指定対象のチャンネルに最も適したレンジ値を求める。ちなみにレンジ、オフセットは反映できないが、中央値を変更しています。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public decimal GetFitYRange(byte no)
		{
			// Returns 0 for an unknown channel, a channel with no history, flat data, or when both
			// extremes fall on the wrong side of zero for the view.
			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null || p.HistoryCount < 1) { return 0; }

			// Element 0 is used as the data maximum and element 1 as the minimum.
			decimal[] line = p.GetValueMaxMin();
			if (line[0] - line[1] == 0)
			{
				//データが平坦とみなす
				return 0;
			}

			// a and b are the view top and bottom as levels, in divisions, above the zero level.
			decimal a = (this.decAreaYMax - this.decLocationY) / DIV_HEIGHT;
			decimal b = (this.decAreaYMax - this.decLocationY - this.Height) / DIV_HEIGHT;

			decimal up = -1;
			if (a > 0)
			{
				// The range that puts max + Offset exactly at the view top; dn likewise puts min +
				// Offset at the view bottom.
				up = (line[0] + p.Offset) / a;
			}
			decimal dn = -1;
			if (b < 0)
			{
				dn = (line[1] + p.Offset) / b;
			}
			if (up < 0 && dn < 0)
			{
				//平坦とみなす
				return 0;
			}
			else if (up < 0)
			{
				return dn;
			}
			else if (dn < 0)
			{
				return up;
			}
			// The larger range fits both ends. Example: a 230 px view centred on zero gives a = 5
			// and b = -5; max 100, min -40, offset 0 give up = 20 and dn = 8, so 20 is returned
			// and 100 lands 115 px above zero, at the top.
			if (up > dn) { return up; }
			return dn;
		}
		/// <summary>
		/// 最大、最小データ値を元に、レンジとオフセットを設定し、残非整数部の値を、オフセットの中央値のご指定をを操作します。<br />
		/// 残された非整数は、中央値の誤差内に収めるように研磨します。<br />
		/// SetするときはStoreOffsetValueRangeの実施を忘れずにしてください。
		/// </summary>
		/// <param name="no"></param>
		/// <param name="offsetMax">現在設定するオフセット値の最大値</param>
		/// <param name="offsetMin">現在設定するオフセット値の最小値</param>
		/// <param name="offset">最もフィットするオフセット値。</param>
		/// <param name="range">最もフィットするレンジ値。</param>
		public void GetGraphData(byte no, decimal offsetMax, decimal offsetMin,
			out decimal offset, out decimal range)
		{
			// Both results stay 0 on early return; nothing here changes the channel, so the caller
			// applies them itself.
			offset = 0;
			range = 0;

			ChannelProperty p = this.hashCHProperty.GetValue(no);
			if (p == null || p.HistoryCount < 1)
			{
				this.GraphCenterValue = 0;
				return;
			}

			decimal datacenter = 0;
			decimal[] line = p.GetValueMaxMin();
			// The guard only avoids dividing zero; the centre would be 0 either way.
			if (line[0] + line[1] != 0)
			{
				datacenter = (line[0] + line[1]) / 2;
			}

			// grauth and grauthMin are the values at the view top and bottom under the current
			// ValueRange, and grauthc is the value at the view centre.
			decimal grauth = (this.decAreaYMax - this.LocationY) / DIV_HEIGHT * p.ValueRange;
			decimal grauthMin = (this.decAreaYMax - this.LocationY - this.Height) / DIV_HEIGHT * p.ValueRange;
			decimal grauthc = 0;
			if (grauth + grauthMin != 0)
			{
				grauthc = (grauth + grauthMin) / 2;
			}

			this.GraphCenterValue = grauthc;
			// The offset that moves the data centre to the view centre, clamped to offsetMin
			// through offsetMax.
			decimal setoff = grauthc - datacenter;
			if (setoff > offsetMax)
			{
				setoff = offsetMax;
			}
			else if (setoff < offsetMin)
			{
				setoff = offsetMin;
			}

			offset = setoff;

			// Flat data keeps range 0; only the offset is returned.
			if (line[0] - line[1] == 0)
			{
				//無駄とも言える前提条件だと思うが。
				//全く同じ値であるならば、表示しきれないようにする。
				return;
			}

			// d is the number of divisions the control height holds; the data's half-span over
			// half of d fills the height. Example: Height 230 gives d = 10; max 100 and min -40
			// give centre 30 and range 70 / 5 = 14.
			decimal d = (decimal)this.Height / DIV_HEIGHT;
			range = (line[0] - datacenter) / (d / 2);
		}

		#endregion プロパティメソッド

		#region 領域計算

		/// <summary>
		/// 画面領域の再計算の種類
		/// </summary>
		public enum GraphAreaChangedOperation
		{
			/// <summary>
			/// 何も動いていない
			/// </summary>
			None,
			/// <summary>
			/// データ消去
			/// </summary>
			Clear,
			/// <summary>
			/// データ間の時間変更
			/// </summary>
			TimeRangeChanged,
			/// <summary>
			/// データ追加
			/// </summary>
			DataAdd,
			/// <summary>
			/// データが抜けた時に使います。
			/// </summary>
			DataRemoved,
			/// <summary>
			/// 縦幅変更
			/// </summary>
			ValueRangeChanged,
			/// <summary>
			/// 中央値変更
			/// </summary>
			OffsetChanged,
			/// <summary>
			/// オフセットの中央値変更
			/// </summary>
			OffsetManualChanged,
			/// <summary>
			/// 表示位置X
			/// </summary>
			LocationXChanged,
			/// <summary>
			/// 表示位置Y
			/// </summary>
			LocationYChanged,
			/// <summary>
			/// レンジチャンネル変更
			/// </summary>
			FrontChannelChanged,
			/// <summary>
			/// レンジ表示上書き回数
			/// </summary>
			FrontHistoryChanged,
			/// <summary>
			/// チャンネルの表示非表示
			/// </summary>
			ChannelVisibleChanged,
			/// <summary>
			/// 上書き表示
			/// </summary>
			HistoryVisibleChanged,
			/// <summary>
			/// 再描画
			/// </summary>
			Reflesh,
			/// <summary>
			/// 再描画（位置維持）
			/// </summary>
			RefleshKeepPosition,
			/// <summary>
			/// リサイズ
			/// </summary>
			Resize,

			/// <summary>
			/// 上書き表示
			/// </summary>
			HistoryCountChanged,
		}

		/// <summary>
		/// 最小の数
		/// </summary>
		private decimal decSaveAreaMin;

		/// <summary>
		/// 最大の数
		/// </summary>
		private decimal decSaveAreaMax;



		/// <summary>
		/// グラフエリアの変更を通知します。
		/// </summary>
		private AreaChangedHandler dc;

		/// <summary>
		/// グラフエリアの変更を通知するイベント
		/// </summary>
		public event AreaChangedHandler AreaChanged
		{
			// Synchronized makes add and remove lock the control instance, so subscriptions from
			// several threads do not overwrite one another.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { this.dc += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { this.dc -= value; }
		}

		/// <summary>
		/// グラフエリアの変化をイベントで通知します。
		/// </summary>
		private void CauseAreaChangeEvent()
		{
			// Raised with a null sender; the arguments carry the area size and scroll position
			// after the refresh.
			if (this.dc != null)
			{
				AreaChangedEventArgs e = new AreaChangedEventArgs();
				e.AreaX = this.decAreaX;
				e.AreaYMax = this.decAreaYMax;
				e.AreaYMin = this.decAreaYMin;
				e.LocationX = this.decLocationX;
				e.LocationY = this.decLocationY;
				this.dc(null, e);
			}
		}

		/// <summary>
		/// 画面内の変更を
		/// <para>編集する画面要素は。</para>
		/// <para>全部　←datacount</para>
		/// <para>縦全部 ←hashPoints</para>
		/// <para>表示位置X　←decLocationX</para>
		/// <para>表示位置Y ←decLocationY</para>
		/// <para>枠外なら→イベント通知 </para>
		/// </summary>
		private void RefleshArea(GraphAreaChangedOperation mode)
		{
			// Collects which bound controls need refreshing and whether AreaChanged fires, so each
			// happens once after the single redraw.
			bool invalidatedTriggerPControl = false;
			bool invalidatedOffsetControl = false;
			bool invalidatedScaleControl = false;
			bool causeAreaChange = false;

			if (this.isSuspend) { return; }

			//サンプルが多いチャンネル水平描画を決める。
			switch (mode)
			{
				// Operations that can change the sample count, time scale or width need the
				// horizontal extent recomputed; the trigger-point bar is refreshed with it.
				case GraphAreaChangedOperation.Clear:
				case GraphAreaChangedOperation.DataAdd:
				case GraphAreaChangedOperation.DataRemoved:
				case GraphAreaChangedOperation.TimeRangeChanged:
				case GraphAreaChangedOperation.Resize:
				case GraphAreaChangedOperation.HistoryCountChanged:
				case GraphAreaChangedOperation.RefleshKeepPosition:
				case GraphAreaChangedOperation.Reflesh:
					this.RefleshAreaX();
					invalidatedTriggerPControl = true;
					causeAreaChange = true;
					break;
				default:
					break;
			}

			//縦は変更がなければ行わない y0401 ズレを引き起こしている
			switch (mode)
			{
				// Operations that can change values, ranges, offsets or height refit the vertical
				// extent; only OffsetManualChanged and RefleshKeepPosition keep the current view.
				case GraphAreaChangedOperation.Clear:
				case GraphAreaChangedOperation.DataAdd:
				case GraphAreaChangedOperation.DataRemoved:
				case GraphAreaChangedOperation.ValueRangeChanged:
				case GraphAreaChangedOperation.OffsetChanged:
				case GraphAreaChangedOperation.OffsetManualChanged:
				case GraphAreaChangedOperation.Resize:
				case GraphAreaChangedOperation.HistoryCountChanged:
				case GraphAreaChangedOperation.RefleshKeepPosition:
				case GraphAreaChangedOperation.Reflesh:
					this.RefleshAreaY(mode == GraphAreaChangedOperation.OffsetManualChanged ||
									  mode == GraphAreaChangedOperation.RefleshKeepPosition);
					invalidatedOffsetControl = true;
					invalidatedScaleControl = true;
					causeAreaChange = true;
					break;
				// Horizontal scrolling moves only the trigger-point bar; no extent changes, so no
				// AreaChanged.
				case GraphAreaChangedOperation.LocationXChanged:
					invalidatedTriggerPControl = true;
					if (this.triggerPControl != null)
					{
						this.triggerPControl.LocationX = this.decLocationX;
					}
					break;
				case GraphAreaChangedOperation.LocationYChanged:
					// The view top level is decAreaYMax - decLocationY. If the view has scrolled
					// down inside an area once extended above the data, the part above the view is
					// dropped: saved max 200, area top 300 and LocationY 50 give area top 250 and
					// LocationY 0.
					if (this.decAreaYMax - this.decLocationY > this.decSaveAreaMax &&
						this.decAreaYMax - this.decLocationY < this.decAreaYMax)
					{
						this.decAreaYMax = this.decAreaYMax - this.decLocationY;
						this.decLocationY = 0;
						causeAreaChange = true;
					}
					// When the view bottom passes below the saved minimum the area minimum follows
					// it. After the trim above, this test is false, as the view top then equals
					// decAreaYMax.
					if (this.decAreaYMax - this.decLocationY - (this.Height - 1) < this.decSaveAreaMin &&
						this.decAreaYMax - this.decLocationY < this.decAreaYMax)
					{
						this.decAreaYMin = this.decAreaYMax - this.decLocationY - (this.Height - 1);
						causeAreaChange = true;
					}
					if (this.offsetControl != null)
					{
						this.offsetControl.AreaMax = this.decAreaYMax;
						this.offsetControl.LocationY = this.decLocationY;
					}
					if (this.scaleControl != null)
					{
						this.scaleControl.TopLocation = this.decAreaYMax - this.decLocationY;
					}
					invalidatedOffsetControl = true;
					invalidatedScaleControl = true;
					break;
				// Only drawing order or visibility changed, so just the offset control needs
				// refreshing.
				case GraphAreaChangedOperation.FrontChannelChanged:
				case GraphAreaChangedOperation.ChannelVisibleChanged:
					invalidatedOffsetControl = true;
					break;
				default:
					break;
			}
			// The graph is redrawn for every operation, including None.
			this.DrawGraphic();
			this.RefleshBindControl(invalidatedTriggerPControl, invalidatedOffsetControl, invalidatedScaleControl);

			if (causeAreaChange)
			{
				this.CauseAreaChangeEvent();
			}
		}
		/// <summary>
		/// X軸の計算をしています。 (データ数,values)[0points一つにかかる書く点の数(global 36の分割位置)]* 倍率 decAreaXを求めていましす。
		/// </summary>
		protected virtual void RefleshAreaX()
		{
			if (this.hashCHProperty.Count > 0)
			{
				// The extent comes from the longest newest run among the channels. TimeRangeMs is the time one
				// DIV_WIDTH division spans, and one spare division is added. Example: 1000 samples
				// at 0.125 ms with 1 ms per division give (125 + 1) * 36 = 4536 px.
				this.decAreaX =
					(Math.Ceiling((decimal)(this.GetNowDataMaxCount() * this.dSamplingSycle / this.dTimeRangeMs)) + 1) *
					DIV_WIDTH;
			}
			else
			{
				// No channels: the area is exactly the view width.
				this.decAreaX = this.Width - 1;
			}

			// The area is never narrower than the view, so the LocationX range below is not
			// negative.
			if (this.decAreaX < this.Width - 1)
			{
				this.decAreaX = this.Width - 1;
			}

			// Clamps the scroll so the right edge stays within the area: area 4536 and Width 501
			// allow LocationX up to 4036.
			if (this.decLocationX + this.Width - 1 > this.decAreaX)
			{
				this.decLocationX = this.decAreaX - (this.Width - 1);
			}
			if (this.decLocationX < 0)
			{ this.decLocationX = 0; }

			if (this.triggerPControl != null)
			{
				this.triggerPControl.LocationX = this.LocationX;
			}
		}

		/// <summary>
		/// 最も高いデータ点に合わせて縦軸を変更する。
		/// </summary>
		/// <param name="keep"></param>
		protected virtual void RefleshAreaY(bool keep)
		{

			// The old top is kept so the V cursors can be shifted by the same amount at the end.
			decimal fs = this.decAreaYMax;
			decimal upMax = decimal.MinValue;
			decimal downMin = decimal.MaxValue;
			// Empty graph: both data bounds are 0.
			if (this.hashCHProperty.Count < 1)
			{
				upMax = 0;
				downMin = 0;
			}
			else
			{
				decimal[] values;
				// The GetAreaMaxMin results are used directly as values for decAreaYMax and
				// decAreaYMin.
				foreach (ChannelProperty p in this.hashCHProperty.Values)
				{
					values = p.GetAreaMaxMin();
					if (upMax < values[0]) { upMax = values[0]; }
					if (downMin > values[1]) { downMin = values[1]; }
				}
			}

			// Height changed (a resize, or any call before the first OnResize records a height):
			// the data bounds are not used, and the view moves up by half the growth to keep its
			// centre.
			if (this.iSaveWindowHeight != this.Height)
			{
				// Height 200 to 231 gives subBack 16 and, as 231 is odd, LocationY drops by 16;
				// 200 to 230 drops it by 15; 201 to 230 gives subBack 15 but, being even, drops it
				// by 14.
				decimal subBack = Math.Ceiling((this.Height - this.iSaveWindowHeight) / 2M);
				if ((this.Height % 2) != 0)
				{
					this.decLocationY -= subBack;
				}
				else
				{
					this.decLocationY -= (this.Height - this.iSaveWindowHeight) - subBack;
				}

				// A view above the area top raises the area top instead, keeping LocationY at 0.
				if (this.decLocationY < 0)
				{
					this.decAreaYMax = this.decAreaYMax - this.decLocationY;
					this.decLocationY = 0;
				}
				// The area is kept at least one view tall.
				if (this.decAreaYMax - this.decAreaYMin < this.Height - 1)
				{
					this.decAreaYMin = this.decAreaYMax - (this.Height - 1);
				}

				// The saved bounds follow the area here, not the data.
				this.decSaveAreaMax = this.decAreaYMax;
				this.decSaveAreaMin = this.decAreaYMin;

			}
			else
			{
				//サイズ変更以外なら処理。
				decimal saveLc = this.decAreaYMax - this.decLocationY;
				// saveLc, the level at the view top, is kept across the refit so the view can stay
				// where it was; the area first resets to the data bounds.
				this.decAreaYMax = upMax;
				this.decAreaYMin = downMin;
				this.decSaveAreaMax = upMax;
				this.decSaveAreaMin = downMin;
				// keep with the old top above the data: the area top stays at the old top and the
				// minimum is lowered if needed to hold one view.
				if (keep && saveLc > this.decAreaYMax)
				{
					this.decAreaYMax = saveLc;
					if (this.decAreaYMax - this.decAreaYMin < this.Height - 1)
					{
						this.decAreaYMin = this.decAreaYMax - (this.Height - 1);
						//描画領域の保存
						this.decSaveAreaMax = this.decAreaYMax;
						this.decSaveAreaMin = this.decAreaYMin;
					}
				}
				else if (keep && saveLc - this.Height < this.decAreaYMin)
				{
					// keep with the old bottom below the data: the minimum extends down to it.
					this.decAreaYMin = (saveLc - this.Height);
					if (this.decAreaYMax - this.decAreaYMin < this.Height - 1)
					{
						this.decAreaYMax = this.decAreaYMax - this.decAreaYMin - (this.Height - 1);
						//描画領域の保存
						this.decSaveAreaMax = this.decAreaYMax;
						this.decSaveAreaMin = this.decAreaYMin;
					}
				}
				else if (this.decAreaYMax - this.decAreaYMin < this.Height - 1)
				{
					// Data shorter than the view is padded to exactly Height - 1: even heights add
					// the extra half on top, odd ones below. Height 230 with data 100 to -40:
					// shortfall 89, ceil(44.5) = 45, so top 145 and bottom -84.
					if (this.Height % 2 == 0)
					{
						this.decAreaYMax = this.decAreaYMax + Math.Ceiling((this.Height - 1 - (this.decAreaYMax - this.decAreaYMin)) / 2);
						if (keep && saveLc > this.decAreaYMax)
						{
							this.decAreaYMax = saveLc;
						}
						this.decAreaYMin = this.decAreaYMax - (this.Height - 1);
					}
					else
					{
						this.decAreaYMin = this.decAreaYMin - Math.Ceiling((this.Height - 1 - (this.decAreaYMax - this.decAreaYMin)) / 2);
						this.decAreaYMax = this.Height - 1 + this.decAreaYMin;
					}
					//描画領域の保存
					this.decSaveAreaMax = this.decAreaYMax;
					this.decSaveAreaMin = this.decAreaYMin;
				}

				//表示位置の調整
				this.decLocationY = this.decAreaYMax - saveLc;

			}
			// LocationY is clamped to 0 through span - (Height - 1), so the view never shows
			// beyond the area; without keep, a view top above the new data top snaps to the area
			// top.
			if (this.decLocationY < 0)
			{ this.decLocationY = 0; }
			else if (this.decLocationY > this.decAreaYMax - this.decAreaYMin - (this.Height - 1))
			{ this.decLocationY = this.decAreaYMax - this.decAreaYMin - (this.Height - 1); }


			//表示位置が変わるコントロールを更新しています。
			if (this.offsetControl != null)
			{
				// Bound controls get the new area top and scroll position.
				this.offsetControl.AreaMax = this.decAreaYMax;
				this.offsetControl.LocationY = this.decLocationY;
			}
			if (this.scaleControl != null)
			{
				this.scaleControl.TopLocation = this.decAreaYMax - this.decLocationY;
			}

			// V positions are measured down from the area top, so they move with it to stay on the
			// same level: top 145 to 200 moves V1 from 50 to 105.
			this.decV1Location += (this.decAreaYMax - fs);
			this.decV2Location += (this.decAreaYMax - fs);
		}
		#endregion 領域計算

		#region 点描画

		/// <summary>
		/// 表示領域高さ（ウインドウサイズ高さ）
		/// </summary>
		private int iSaveWindowHeight = -1;

		/// <summary>
		/// グラフを描写する。再描画は発生しません。強制再描画はcontrol.Update();。
		/// </summary>
		public void DrawGraphic()
		{
			// Nothing is drawn at zero size. The call order sets the layering: grid, traces,
			// trigger arrow, then V and T cursors on top; Render copies the buffer to the screen.
			if (this.Width < 1 || this.Height < 1) { return; }

			this.InitBuffer();
			this.DrawDivLine();
			this.DrawPoints();
			this.DrawTriggerLevel();
			this.DrawV();
			this.DrawT();
			this.bg.Render();
		}

		/// <summary>
		/// 描画処理前準備
		/// </summary>
		private void InitBuffer()
		{
			// The buffer and its Graphics are rebuilt on every draw so they always match the
			// current size.
			if (this.bg != null)
			{
				this.bg.Dispose();
			}
			if (this.bgTarget != null)
			{
				this.bgTarget.Dispose();
			}
			Graphics gr = this.CreateGraphics();//画面のクリップとバッファを描画コントロールにあわせた大きさにする。
			this.bgTarget = gr;
			Point loc = new Point(0, -10);//本当は0,0だけれどおかしいことになった。
			Size pSize = new Size(this.Width, this.Height + 20);//本当は0,0だけれどおかしいことになった。
			Rectangle rect = new Rectangle(loc, pSize);
			this.bg = this.con.Allocate(gr, rect);

			// Every draw starts from an empty background.
			this.bg.Graphics.Clear(this.BackColor);
		}

		/// <summary>
		/// X,Y方向の区切りの点線を描画する
		/// </summary>
		protected virtual void DrawDivLine()
		{
			// dec counts whole divisions scrolled past on the left and i is the x of the next
			// division line. LocationX 100 gives dec 2 and i 8; dec then becomes 3, matching area
			// x 108 = 3 * 36.
			decimal dec = Math.Truncate(this.decLocationX / DIV_WIDTH);
			int i = (int)(DIV_WIDTH - (this.decLocationX - dec * DIV_WIDTH));
			while (i < this.Width)
			{
				dec++;
				// Every fifth division, counted from the area origin, is drawn solid.
				if (dec % 5 == 0)
				{ //dec=DIV_WIDTH枚ごとに太い線で区切る
					this.bg.Graphics.DrawLine(this.penLineBack, new Point(i, 0), new Point(i, this.Height - 1));
				}
				else
				{
					this.bg.Graphics.DrawLine(this.penDashBack, new Point(i, 0), new Point(i, this.Height - 1));
				}
				i += DIV_WIDTH;
				// Thread.Sleep(0) gives up the rest of the time slice to other ready threads
				// between lines.
				System.Threading.Thread.Sleep(0);
			}
			// Horizontal lines sit on levels that are multiples of DIV_HEIGHT. A view top level of
			// 145 gives dec 6 and a first line at y 7, level 138; the level-0 line has dec 0 and
			// is solid when isDrawDivCenter is set.
			dec = Math.Truncate((this.decAreaYMax - this.decLocationY) / DIV_HEIGHT);
			i = (int)((this.decAreaYMax - this.decLocationY) % DIV_HEIGHT);
			while (i < this.Height)
			{
				if (this.isDrawDivCenter && dec % 5 == 0)
				{
					this.bg.Graphics.DrawLine(this.penLineBack, new Point(0, i), new Point(this.Width - 1, i));
				}
				else
				{
					this.bg.Graphics.DrawLine(this.penDashBack, new Point(0, i), new Point(this.Width - 1, i));
				}
				dec--;
				i += DIV_HEIGHT;
				System.Threading.Thread.Sleep(0);
			}
		}

		/// <summary>
		/// ポイントを描画を可能にする候補となる点からポイントの部分リストを作り上げる。
		/// </summary>
		protected void DrawPoints()
		{
			// A zero sampling cycle would divide by zero below, so nothing is drawn.
			if (Math.Abs(this.dSamplingSycle) < double.Epsilon)
			{ return; }

			// First sample index at or right of the left edge: LocationX 360, 1 ms per division
			// and 0.125 ms sampling give 360 / 4.5 = 80, and GetXPoint(80) is 360.
			int frIndex = (int)Math.Ceiling(Convert.ToDouble(this.decLocationX) * this.dTimeRangeMs / (DIV_WIDTH * this.dSamplingSycle));//正確には-1
			ChannelProperty property;
			// Histories and channels are walked from the back of their order lists, so index 0 of
			// each is drawn last, on top.
			for (int h = this.arrOrderHistory.Count - 1; h >= 0; h--)
			{
				byte no = this.arrOrderHistory[h];
				if (!this.hashVisibleHistory.ContainsKey(no)) { continue; }
				if (!this.hashVisibleHistory[no]) { continue; }

				for (int i = this.arrOrderCH.Count - 1; i >= 0; i--)
				{
					property = this.hashCHProperty.GetValue(this.arrOrderCH[i]);
					if (!property.Visible) { continue; }
					// Skips a channel that does not have this history.
					if (no + 1 > property.HistoryCount) { continue; }
					// Only the front history is drawn at full colour; the others get alpha
					// CLEAR_COLOR.
					if (h == 0)
					{
						this.penDash.Color = property.Color;
						this.penLine.Color = property.Color;
					}
					else
					{
						this.penDash.Color = Color.FromArgb(CLEAR_COLOR, property.Color);
						this.penLine.Color = Color.FromArgb(CLEAR_COLOR, property.Color);
					}
					if (!this.bDisplay0thOrder)
					{
						this.DrawChannelData(property, no, frIndex);
					}
					else
					{
						this.DrawChannelData0thOrder(property, no, frIndex);
					}
				}
			}
		}

		/// <summary>
		/// 1次のチャンネル描画
		/// </summary>
		/// <param name="data"></param>
		/// <param name="drawColor"></param>
		/// <param name="frIndex"></param>
		/// <param name="ct"></param>
		protected virtual void DrawChannelData(ChannelProperty p, byte h, int frIndex)
		{
			// prevX -1 means no point yet; prevIsDataSample false after a gap makes the next
			// connecting segment dashed; fullWidth records a point clipped at the right edge.
			decimal prevY = 0;
			decimal prevX = -1;
			bool prevIsDataSample = true;
			bool fullWidth = false;

			decimal?[] chdata = p.GetCopyValues(h);

			List<PointF> arrDrawPoints = new List<PointF>();
			int i;
			for (i = frIndex; i < chdata.Length; i++)
			{
				// x in view pixels.
				decimal xpoint = this.GetXPoint(i) - this.decLocationX;
				// A null sample is a gap: the pending solid polyline is drawn but its last point
				// kept, so the segment across the gap starts from it.
				if (!chdata[i].HasValue)
				{
					if (prevIsDataSample)
					{
						if (arrDrawPoints.Count > 0)
						{
							this.ArrayDraw(arrDrawPoints, prevIsDataSample, false);
						}
					}
					prevIsDataSample = false;
					System.Threading.Thread.Sleep(0);
					continue;
				}

				// Screen y is the view top level minus the sample's height above zero, so larger
				// values go up.
				decimal ypoint = this.decAreaYMax - this.decLocationY - ((chdata[i].Value + p.Offset) * DIV_HEIGHT / p.ValueRange);
				// First sample right of the edge: the last valued sample before frIndex gives the
				// line's y at x 0 by interpolation, so the trace starts at the left edge.
				if (prevX < 0 && xpoint > 0)
				{//開始位置が負であるなら、最初の整合性の取れる開始位置#を探しだす。
					for (int j = frIndex - 1; j >= 0; j--)
					{
						if (chdata[j].HasValue)
						{
							prevX = 0;
							prevY = this.GetValueBetweenPoint(true, this.GetXPoint(j) - this.LocationX, this.decAreaYMax - this.decLocationY - ((chdata[j].Value + p.Offset) * DIV_HEIGHT / p.ValueRange), xpoint, ypoint, 0);
							if (prevY >= 0 && prevY < this.Height)
							{
								arrDrawPoints.Add(new PointF(0, (float)prevY));
							}
							// Gaps were skipped between frIndex and i, so the piece from the edge
							// is dashed.
							if (i != frIndex)
							{
								prevIsDataSample = false;
							}
							System.Threading.Thread.Sleep(0);
							break;
						}
					}
				}//->開始位置が負であるなら、最初の整合性の取れる開始位置#を探しだす。

				// A point past the right edge is replaced by the line's crossing with x = Width -
				// 1; the loop ends once it is handled.
				if (xpoint >= this.Width)
				{//矯正枠内に納めています。ただいまの座標は x座標->this.Widthに一致させる。座標相違するならば、次のループに入る場合はループから抜ける。
					ypoint = this.GetValueBetweenPoint(true, prevX, prevY, xpoint, ypoint, this.Width - 1);
					xpoint = this.Width - 1;
					fullWidth = true;
				}//->矯正枠内に納めています。

				// The very first point, with no predecessor.
				if (prevX < 0)
				{//先頭座標補正を行う。今回x座標を描画点がoutかinを判断せずに一旦登録しておいて次のループで描画すべきかを判断することにしよう。
					if (ypoint >= 0 && ypoint < this.Height)
					{
						arrDrawPoints.Add(new PointF((float)xpoint, (float)ypoint));
					}
					prevX = xpoint;
					prevY = ypoint;
					prevIsDataSample = true;
				}//->先頭座標補正を行う。


				//OUTIN/INOUT直線的なグラフを表現する#start
				//↑
				//|
				//｜  横に(or縦に)直線を引く場合、中間点をずれちゃうバグのある場合の回避。
				//|　 縦横別に取ってるのが問題を引き起こしている可能性が高い。
				//↓
				if ((prevY < 0 && ypoint < 0) ||
					(prevY >= this.Height && ypoint >= this.Height))
				{//描画要素が２点とも 下方inまたは上方outのどちらか。
					// Both ends outside on the same side draw nothing; the loop stops once past
					// the right edge.
					if (xpoint >= this.Width)
					{
						Thread.Sleep(0);
						break;
					}
					prevX = xpoint;
					prevY = ypoint;
					prevIsDataSample = true;
					//このy座標もグラフの中にあらず。点が画面下か上に外れており、直線は必ずグラフの外すれすれを通っていることがわかる。とかく、グラフの外も考慮しない可能性が極めて高い。
					Thread.Sleep(0);
				}
				else
				{ //それ以外には、点が交わるとかして、
				  //この区分では、跨った描画の場合が描かれる。
				  //第一点が上下にはみ出しているなら回方形(隅の手前まで描画)
					int outy = 0;
					// The segment crosses the view: if it enters from above or below, its crossing
					// with that edge is added first.
					if (prevY < 0)
					{
						outy = 0;
					}
					else
					{
						outy = this.Height - 1;
					}
					if (prevY < 0 || prevY >= this.Height)
					{
						arrDrawPoints.Add(new PointF(
							(float)this.GetValueBetweenPoint(false,
							prevX,
							prevY,
							xpoint,
							ypoint,
							outy),
							outy));
					}
					//3->第二のy座標も上下にはみ出しているなら、頂点か底点を結ぶ線
					if (ypoint < 0)
					{
						outy = 0;
					}
					else
					{
						outy = this.Height - 1;
					}
					// If it leaves through an edge, the crossing is added and the polyline drawn
					// and emptied, so the next entry starts a new one.
					if (ypoint < 0 || ypoint >= this.Height)
					{
						arrDrawPoints.Add(new PointF(
							(float)this.GetValueBetweenPoint(false,
							prevX,
							prevY,
							xpoint,
							ypoint,
							outy),
							outy));

						//今までの直線要素をここで引いとく。 もちろんあるなら。
						this.ArrayDraw(arrDrawPoints, prevIsDataSample, true);
						arrDrawPoints.Clear();
					}
					else
					{
						arrDrawPoints.Add(new PointF((float)xpoint, (float)ypoint));

						// After a gap the dashed connector is drawn at once; ArrayDraw keeps its
						// end point to start the next solid run.
						if (!prevIsDataSample)
						{
							this.ArrayDraw(arrDrawPoints, prevIsDataSample, false);
						}
					}
					prevIsDataSample = true;
					prevX = xpoint;
					prevY = ypoint;
					if (xpoint >= this.Width)
					{
						break;//最終グラフ枠抜け
					}
					Thread.Sleep(0);
				}
			}

			// Draws what is left; when clipped at the right edge with only one point left, it is
			// skipped so no stray dot appears there.
			if (!fullWidth || arrDrawPoints.Count > 1)
			{//最後のポイントに差し掛かっても片付かないPointが有れば片付ける。
				this.ArrayDraw(arrDrawPoints, prevIsDataSample, true);
			}

		}

		/// <summary>
		/// 0次のチャンネル描画
		/// </summary>
		/// <param name="data"></param>
		/// <param name="drawColor"></param>
		/// <param name="frIndex"></param>
		/// <param name="ct"></param>
		protected virtual void DrawChannelData0thOrder(ChannelProperty p, byte h, int frIndex)
		{
			// Same bookkeeping as DrawChannelData, but each sample is held until the next: a
			// horizontal step at the previous level, then a vertical jump.
			decimal prevY = 0;
			decimal prevX = -1;
			bool prevIsDataSample = true;
			bool fullWidth = false;

			decimal?[] chdata = p.GetCopyValues(h);
			List<PointF> arrDrawPoints = new List<PointF>();
			int i;
			for (i = frIndex; i < chdata.Length; i++)
			{
				// The point clipped at the right edge was the last one.
				if (fullWidth)
				{
					Thread.Sleep(0);
					break;
				}
				if (!chdata[i].HasValue)
				{
					if (prevIsDataSample)
					{
						if (arrDrawPoints.Count > 0)
						{
							this.ArrayDraw(arrDrawPoints, prevIsDataSample, false);
						}
					}
					prevIsDataSample = false;
					System.Threading.Thread.Sleep(0);
					continue;
				}

				decimal xpoint = this.GetXPoint(i) - this.decLocationX;
				decimal ypoint = this.decAreaYMax - this.decLocationY - ((chdata[i].Value + p.Offset) * DIV_HEIGHT / p.ValueRange);
				if (prevX < 0 && xpoint > 0)
				{//開始位置が負であるなら、最初の整合性の取れる開始位置#を探しだす。
					// Looks back from the sample before i for the level in force at x 0.
					for (int j = i - 1; j >= 0; j--)
					{
						if (chdata[j].HasValue)
						{
							prevX = 0;
							prevY = this.decAreaYMax - this.decLocationY - ((chdata[j].Value + p.Offset) * DIV_HEIGHT / p.ValueRange);
							if (prevY >= 0 && prevY < this.Height)
							{
								arrDrawPoints.Add(new PointF((float)prevX, (float)prevY));
							}
							if (i != frIndex)
							{
								prevIsDataSample = false;
							}
							System.Threading.Thread.Sleep(0);
							break;
						}
					}
				}//->開始位置が負であるなら、最初の整合性の取れる開始位置#を探しだす。

				if (xpoint >= this.Width)
				{//矯正枠内に納めています。ただいまの座標は x座標->this.Widthに一致させる。座標相違するならば、次のループに入る場合はループから抜ける。
					// Past the right edge the held level is carried to Width - 1.
					ypoint = prevY;
					xpoint = this.Width - 1;
					fullWidth = true;
				}//->矯正枠内に納めています。

				// Points still left of the view are only remembered.
				if (xpoint < 0)
				{
					prevX = xpoint;
					prevY = ypoint;
				}
				else
				{
					if (prevX < 0)
					{//先頭座標補正を行う。今回x座標を描画点がoutかinを判断せずに一旦登録しておいて次のループで描画すべきかを判断することにしよう。
						if (ypoint >= 0 && ypoint < this.Height)
						{
							arrDrawPoints.Add(new PointF((float)xpoint, (float)ypoint));
						}
						prevX = xpoint;
						prevY = ypoint;
						prevIsDataSample = true;
					}//->先頭座標補正を行う。

					//OUTIN/INOUT直線的なグラフを表現する#start
					//↑
					//|
					//｜  横に(or縦に)直線を引く場合、中間点をずれちゃうバグのある場合の回避。
					//|　 縦横別に取ってるのが問題を引き起こしている可能性が高い。
					//↓
					if ((prevY < 0 && ypoint < 0) ||
						(prevY >= this.Height && ypoint >= this.Height))
					{
						prevX = xpoint;
						prevY = ypoint;
						prevIsDataSample = true;
						//このy座標もグラフの中にあらず。点が画面下か上に外れており、直線は必ずグラフの外すれすれを通っていることがわかる。とかく、グラフの外も考慮しない可能性が極めて高い。
						Thread.Sleep(0);
					}
					else
					{
						int outy = 0;
						// Corner of the step at the new x: the previous level, or the edge it was
						// beyond.
						if (prevY < 0 || prevY >= this.Height)
						{ //第一点が上下にはみ出しているなら回方形(隅の手前まで描画)
							outy = prevY < 0 ? 0 : this.Height - 1;
							arrDrawPoints.Add(new PointF((float)xpoint, outy));
						}
						else
						{
							arrDrawPoints.Add(new PointF((float)xpoint, (float)prevY));
						}
						// A new level outside the view ends the step at that edge and flushes the
						// polyline.
						if (ypoint < 0 || ypoint >= this.Height)
						{ //3->第二のy座標も上下にはみ出しているなら、頂点か底点を結ぶ線
							outy = ypoint < 0 ? 0 : this.Height - 1;
							arrDrawPoints.Add(new PointF((float)xpoint, outy));

							//今までの直線要素をここで引いとく。 もちろんあるなら。
							this.ArrayDraw(arrDrawPoints, prevIsDataSample, true);
							arrDrawPoints.Clear();
						}
						else
						{
							arrDrawPoints.Add(new PointF((float)xpoint, (float)ypoint));

							if (!prevIsDataSample)
							{
								this.ArrayDraw(arrDrawPoints, prevIsDataSample, false);
							}
						}

						prevIsDataSample = true;
						prevX = xpoint;
						prevY = ypoint;
						Thread.Sleep(0);
					}
				}
			}

			if (!fullWidth || arrDrawPoints.Count > 1)
			{//最後のポイントに差し掛かっても片付かないPointが有れば片付ける。
				this.ArrayDraw(arrDrawPoints, prevIsDataSample, true);
			}
		}

		/// <summary>
		/// 渡された配列で画面サイズが確保されていなかった場合はIndexOutOfRangeExceptionが発生します
		/// </summary>
		/// <param name="arr"></param>
		protected void ArrayDraw(List<PointF> arr, bool isLineMode, bool isLastPClear)
		{
			// isLineMode picks the solid pen, otherwise the dashed one.
			if (arr.Count < 1) { return; }
			Pen p = this.penLine;
			if (!isLineMode) { p = this.penDash; }
			PointF[] param = arr.ToArray();
			// A single point becomes a 2 x 2 circle; with isLastPClear false it stays in the list.
			if (param.Length == 1)
			{
				this.bg.Graphics.DrawEllipse(p, new Rectangle(
					new Point((int)(param[0].X - 1), (int)(param[0].Y - 1)),
					new Size(2, 2)));
				if (isLastPClear)
				{
					arr.Clear();
				}
				return;
			}
			// After the polyline only its last point is kept, unless isLastPClear, so the next
			// call continues from it.
			this.bg.Graphics.DrawLines(p, param);
			arr.Clear();
			if (!isLastPClear)
			{
				arr.Add(param[param.Length - 1]);
			}
		}

		/// <summary>
		/// 指定範囲２点を結ぶ線形上の指定座標を求める。<br />
		/// どの座標をXとするか、いずれかの気の座標系で直交系でYの値を決める。
		/// </summary>
		/// <param name="xFrom"></param>
		/// <param name="yFrom"></param>
		/// <param name="xTo"></param>
		/// <param name="yTo"></param>
		/// <param name="point"></param>
		/// <returns></returns>
		private decimal GetValueBetweenPoint(bool isGetY,
			decimal xFrom, decimal yFrom, decimal xTo, decimal yTo, decimal point)
		{
			// Linear interpolation on the line through both points: isGetY gives y at x = point,
			// otherwise x at y = point. From (0,10) to (10,30), y at x 5 is 20. Decimal division
			// throws DivideByZeroException when both points share the coordinate divided by.
			if (isGetY)
			{
				return yFrom + (yTo - yFrom) * (point - xFrom) / (xTo - xFrom);
			}
			return xFrom + (xTo - xFrom) * (point - yFrom) / (yTo - yFrom);
		}

		/// <summary>
		/// 位置から区間の値を求める
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		protected decimal GetXPoint(int index)
		{
			// Pixels from the area origin: index * DIV_WIDTH * cycle / time per division, computed
			// in double then converted, e.g. 80 * 36 * 0.125 / 1 = 360.
			return (decimal)(index * DIV_WIDTH * this.dSamplingSycle / this.dTimeRangeMs);
		}

		#region トリガーレベル線表示

		/// <summary>
		/// グラフ右端にトリガー点を表示させます。
		/// </summary>
		private void DrawTriggerLevel()
		{
			// No trigger channel, or one not among the enabled channels, shows no arrow.
			if (!this.bTriggerCh.HasValue) { return; }
			ChannelProperty p = this.hashCHProperty.GetValue(this.bTriggerCh.Value);
			if (p == null) { return; }

			// Same mapping as the traces, applied to the trigger level.
			decimal ypoint = this.decAreaYMax - this.decLocationY - (((this.decTriggerLevel + p.Offset) * DIV_HEIGHT) / p.ValueRange);
			Color tmpc = p.Color;
			// Out of view the arrow is pinned to the nearer edge and faded with CLEAR_COLOR.
			if (ypoint < 0)
			{
				ypoint = 0;
				tmpc = Color.FromArgb(CLEAR_COLOR, tmpc);
			}
			else if (ypoint >= this.Height)
			{
				ypoint = this.Height - 1;
				tmpc = Color.FromArgb(CLEAR_COLOR, tmpc);
			}

			PointF[] pts = new PointF[3];
			// A triangle pointing left with its base on the right edge: tip TRIGGER_LABEL_WIDTH in
			// from the edge, base 5 px above and below the level.
			pts[0] = new PointF(this.Width - 1 - TRIGGER_LABEL_WIDTH, (float)ypoint);
			pts[1] = new PointF(this.Width - 1, (float)(ypoint - TRIGGER_LABEL_HEIGHT / 2));
			pts[2] = new PointF(this.Width - 1, (float)(ypoint + TRIGGER_LABEL_HEIGHT / 2));

			this.bg.Graphics.FillPolygon(new SolidBrush(tmpc), pts);
		}
		#endregion トリガーレベル線表示

		#region T1.T2カーソル線表示

		/// <summary>
		/// T1カーソルが表示されているかどうか
		/// </summary>
		public bool T1Visible
		{
			get { return this.isT1Visible; }
			// Draws directly instead of through RefleshArea, so Suspend does not hold it back.
			set { this.isT1Visible = value; this.DrawGraphic(); }
		}

		/// <summary>
		/// T2カーソルが表示されているかどうか
		/// </summary>
		public bool T2Visible
		{
			get { return this.isT2Visible; }
			set { this.isT2Visible = value; this.DrawGraphic(); }
		}

		/// <summary>
		/// T1カーソルが示す座標点
		/// </summary>
		public ushort T1Point
		{
			get { return this.usT1Point; }
			set
			{
				// Redraws only when the cursor is shown.
				this.usT1Point = value;
				if (this.isT1Visible)
				{
					this.DrawGraphic();
				}
			}
		}

		/// <summary>
		/// T2カーソルが示す座標点
		/// </summary>
		public ushort T2Point
		{
			get { return this.usT2Point; }
			set
			{
				this.usT2Point = value;
				if (this.isT2Visible)
				{
					this.DrawGraphic();
				}
			}
		}

		/// <summary>
		/// T1カーソルの表示色
		/// </summary>
		public Color ColorT1
		{
			get { return this.clrT1; }
			set
			{
				this.clrT1 = value;
				if (this.isT1Visible)
				{
					this.DrawGraphic();
				}
			}
		}

		/// <summary>
		/// T2カーソルの表示色
		/// </summary>
		public Color ColorT2
		{
			get { return this.clrT2; }
			set
			{
				this.clrT2 = value;
				if (this.isT2Visible)
				{
					this.DrawGraphic();
				}
			}
		}

		/// <summary>
		/// T1カーソルが表示されているか
		/// </summary>
		private bool isT1Visible;

		/// <summary>
		/// T2カーソルが表示されているか
		/// </summary>
		private bool isT2Visible;

		/// <summary>
		/// T1カーソルが示すデータ点
		/// </summary>
		private ushort usT1Point;

		/// <summary>
		/// T2カーソルが示すデータ点
		/// </summary>
		private ushort usT2Point;

		/// <summary>
		/// T1カーソルの色
		/// </summary>
		private Color clrT1 = Color.LightGreen;

		/// <summary>
		/// T2カーソルの色
		/// </summary>
		private Color clrT2 = Color.LightYellow;

		/// <summary>
		/// T1カーソル描画する位置を得ます。
		/// -1はカーソルが見えない場所
		/// </summary>
		private float fT1Location;

		/// <summary>
		/// T2カーソル描画する位置を得ます。
		/// -1はカーソルが見えない場所
		/// </summary>
		private float fT2Location;

		/// <summary>
		/// T1カーソルとT2カーソルを表示する
		/// </summary>
		private void DrawT()
		{//点の高さ
			// Same sample-to-pixel mapping as GetXPoint, minus LocationX: T2Point 100 with 0.125
			// ms sampling, 1 ms per division and LocationX 0 gives x 450.
			decimal x = (decimal)((this.usT2Point) * this.dSamplingSycle * DIV_WIDTH / this.dTimeRangeMs - Convert.ToDouble(this.decLocationX));
			if (this.isT2Visible && 0 <= x && x < this.Width)
			{//T2カーソル表示可能
				this.fT2Location = (float)x;
				this.bg.Graphics.DrawLine(new Pen(this.clrT2), new PointF(this.fT2Location, 0), new PointF(this.fT2Location, this.Height - 1));
			}
			else
			{//T2カーソルは画面外
				// -1 marks the cursor as hidden or outside the view.
				this.fT2Location = -1;
			}
			// T1 is drawn after T2, so it lies on top where they meet.
			x = (decimal)((this.usT1Point) * this.dSamplingSycle * DIV_WIDTH / this.dTimeRangeMs - Convert.ToDouble(this.decLocationX));
			if (this.isT1Visible && 0 <= x && x < this.Width)
			{//T1カーソル表示可能
				this.fT1Location = (float)x;
				this.bg.Graphics.DrawLine(new Pen(this.clrT1), new PointF(this.fT1Location, 0), new PointF(this.fT1Location, this.Height - 1));
			}
			else
			{//T1カーソルは画面外
				this.fT1Location = -1;
			}
		}

		#endregion T1.T2カーソル線表示

		#region V1.V2カーソル線表示
		/// <summary>
		/// V1カーソルが表示されているかどうか
		/// </summary>
		public bool V1Visible
		{
			get { return this.isV1Visible; }
			set { this.isV1Visible = value; this.DrawGraphic(); }
		}

		/// <summary>
		/// V2カーソルが表示されているかどうか
		/// </summary>
		public bool V2Visible
		{
			get { return this.isV2Visible; }
			set { this.isV2Visible = value; this.DrawGraphic(); }
		}

		/// <summary>
		/// V1カーソルが表示されている縦座標
		/// </summary>
		public decimal V1Location
		{
			get { return decV1Location; }
			set
			{
				// Stored in area pixels from the area top; RefleshAreaY shifts it when the area
				// top moves.
				this.decV1Location = value;
				if (this.isV1Visible)
				{
					this.DrawGraphic();
				}
			}
		}

		/// <summary>
		/// V2カーソルが表示されている縦座標
		/// </summary>
		public decimal V2Location
		{
			get { return decV2Location; }
			set
			{
				this.decV2Location = value;
				if (this.isV2Visible)
				{
					this.DrawGraphic();
				}
			}
		}

		/// <summary>
		/// V1カーソルの色
		/// </summary>
		public Color ColorV1
		{
			get { return clrV1; }
			set
			{
				this.clrV1 = value;
				if (this.isV1Visible)
				{
					this.DrawGraphic();
				}
			}
		}

		/// <summary>
		/// V2カーソルの色
		/// </summary>
		public Color ColorV2
		{
			get { return clrV2; }
			set
			{
				this.clrV2 = value;
				if (this.isV2Visible)
				{
					this.DrawGraphic();
				}
			}
		}

		/// <summary>
		/// V1カーソルが表示されているか
		/// </summary>
		private bool isV1Visible;

		/// <summary>
		/// V2カーソルが表示されているか
		/// </summary>
		private bool isV2Visible;

		/// <summary>
		/// V1カーソルの色
		/// </summary>
		private Color clrV1 = Color.LightGreen;

		/// <summary>
		/// V2カーソルの色
		/// </summary>
		private Color clrV2 = Color.LightYellow;

		/// <summary>
		/// V1カーソルの座標
		/// </summary>
		private decimal decV1Location = 0;

		/// <summary>
		/// V2カーソルの座標
		/// </summary>
		private decimal decV2Location = 0;

		/// <summary>
		/// V1カーソルとV2カーソルを表示する
		/// </summary>
		private void DrawV()
		{//点の高さ

			//V2カーソルを描画する
			decimal y = (decV2Location - decLocationY);
			// V positions are area pixels from the top, so subtracting LocationY gives the screen
			// y; V1 is drawn after V2 and lies on top.
			if (this.isV2Visible && 0 <= y && y < this.Height)
			{//V2カーソルのY座標がウインドウ内下(画面に存在する)
				//V2カーソルをウインドウに描画する
				this.bg.Graphics.DrawLine(new Pen(this.clrV2), new PointF(0, (float)y), new PointF(this.Width - 1, (float)y));
			}
			y = (decV1Location - decLocationY);

			//V1カーソルを描画する
			if (this.isV1Visible && 0 <= y && y < this.Height)
			{//V1カーソルのY座標がウインドウ内上(画面に存在する)
				//V1カーソルをウインドウに描画する
				this.bg.Graphics.DrawLine(new Pen(this.clrV1), new PointF(0, (float)y), new PointF(this.Width - 1, (float)y));
			}
		}

		#endregion V1.V2カーソル線表示

		/// <summary>
		/// グラフオフセットコントロール
		/// </summary>
		private GraphOffsetLabel offsetControl;

		/// <summary>
		/// トリガーポイントバー
		/// </summary>
		private GraphTriggerPoint triggerPControl;

		/// <summary>
		/// 縦軸スケール
		/// </summary>
		private GraphScale scaleControl;

		#region マウスイベントハンドル

		/// <summary>
		/// カーソルのロケーションが変更されると通知されるイベントです。
		/// </summary>
		private CursorMovedEventHandler dd;

		/// <summary>
		/// カーソルのロケーションが変更されると通知されるイベントです。
		/// </summary>
		public event CursorMovedEventHandler CursorMoved
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { this.dd += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { this.dd -= value; }
		}

		/// <summary>
		/// マウスクリックをイベントで通知します。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Pressing a button moves the matching cursor at once.
			base.OnMouseDown(e);
			this.CauseCursorsMoved(e.Button, e.X, e.Y);
		}

		/// <summary>
		/// マウスカーソルが動いた時の通知をイベントで行わせます。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Dragging keeps moving it; a move with no button held does nothing.
			base.OnMouseMove(e);
			this.CauseCursorsMoved(e.Button, e.X, e.Y);
		}

		/// <summary>
		/// マウスイベントの内容をイベントに代入して通知します。
		/// </summary>
		/// <param name="btn"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		private void CauseCursorsMoved(MouseButtons btn, int x, int y)
		{
			// Only a lone left or right button counts; both together match no case.
			switch (btn)
			{
				case MouseButtons.Left:
				case MouseButtons.Right:
					decimal newLoc = 0;
					// Any of Shift, Ctrl or Alt selects a V cursor, otherwise a T cursor; left
					// selects 1 and right 2, and a hidden cursor raises nothing.
					bool vcontrol = (Control.ModifierKeys & (Keys.Shift | Keys.Control | Keys.Alt)) != 0;
					CursorMovedEventArgs mve = new CursorMovedEventArgs();
					if (vcontrol)
					{
						if (btn == MouseButtons.Left)
						{ //V1が使えるか
							if (!this.isV1Visible) { return; }
							//V1カーソルを動かす
							mve.MoveCursor = TVCusors.V1;
						}
						else if (btn == MouseButtons.Right)
						{//V2が使えるか
							if (!this.isV2Visible) { return; }
							//V2カーソルを動かす
							mve.MoveCursor = TVCusors.V2;
						}
						// y is clamped into the view and converted to area pixels from the area
						// top.
						if (y < 0)
						{
							y = 0;
						}
						else if (y >= this.Height)
						{
							y = this.Height - 1;
						}
						newLoc = this.LocationY + y;
					}
					else
					{
						if (btn == MouseButtons.Left)
						{ //T1が使えるか
							if (!this.isT1Visible) { return; }
							//T1カーソルを動かす
							mve.MoveCursor = TVCusors.T1;
						}
						else if (btn == MouseButtons.Right)
						{//T2が使えるか
							if (!this.isT2Visible) { return; }
							//T2カーソルを動かす
							mve.MoveCursor = TVCusors.T2;
						}
						if (x < 0)
						{
							x = 0;
						}
						else if (x >= this.Width)
						{
							x = this.Width - 1;
						}
						// x becomes the nearest sample index, halves rounding up: LocationX 0, x
						// 10, 1 ms per division and 0.125 ms sampling give 10 / 4.5 = 2.22, so 2.
						newLoc = (int)Math.Round((Convert.ToDouble(this.decLocationX) + x) * this.dTimeRangeMs / (DIV_WIDTH * dSamplingSycle), 0, MidpointRounding.AwayFromZero);
						//newLocはx座標のデータ点
						//全チャンネルで一番開始位置から長い数値の配列を求める。
						int maxIndexCount = 0;
						int w;
						// The index is clamped to the last index of the longest newest trace; with
						// no data that is 0.
						foreach (byte no in this.arrOrderCH)
						{
							w = this.GetNowValues(no).Length - 1;
							if (maxIndexCount < w) { maxIndexCount = w; }
						}
						if (newLoc < 0)
						{//正常なデータ位置に数値をとる&負の座標時0
							newLoc = 0;
						}
						else if (maxIndexCount < newLoc)
						{//データ以外を表示しないため。
							newLoc = maxIndexCount;
						}
					}
					mve.NewValue = newLoc;
					if (this.dd != null)
					{
						// Raised with this control as sender. The cursor itself moves only when
						// T1Point, T2Point, V1Location or V2Location is set.
						this.dd(this, mve);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// キーボードが押されたらイベントで通知する。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			// Any modifier selects cursor 2, otherwise cursor 1.
			bool isShift = (e.Alt | e.Control | e.Shift);
			CursorMovedEventArgs mve = null;
			if (e.KeyCode == Keys.Left)
			{//左右キー
				bool bVisible = isShift ? this.isT2Visible : this.isT1Visible;
				if (!bVisible) { return; }
				ushort tp = isShift ? this.usT2Point : this.usT1Point;
				// Left stops at index 0.
				if (tp <= 0) { return; }
				mve = new CursorMovedEventArgs();
				mve.MoveCursor = isShift ? TVCusors.T2 : TVCusors.T1;
				mve.NewValue = tp - 1;
			}
			else if (e.KeyCode == Keys.Right)
			{//右キー
				bool bVisible = isShift ? this.isT2Visible : this.isT1Visible;
				if (!bVisible) { return; }
				ushort tp = isShift ? this.usT2Point : this.usT1Point;
				// Right stops at the last index of the longest newest trace.
				if (this.GetNowDataMaxCount() <= tp + 1) { return; }
				mve = new CursorMovedEventArgs();
				mve.MoveCursor = isShift ? TVCusors.T2 : TVCusors.T1;
				mve.NewValue = tp + 1;
			}
			else if (e.KeyCode == Keys.Up)
			{//上
				bool bVisible = isShift ? this.isV2Visible : this.isV1Visible;
				if (!bVisible) { return; }
				decimal tp = isShift ? this.decV2Location : this.decV1Location;
				// Up lowers the area-pixel position, moving the line up the screen, and stops at
				// 0.
				if (tp <= 0) { return; }
				mve = new CursorMovedEventArgs();
				mve.MoveCursor = isShift ? TVCusors.V2 : TVCusors.V1;
				mve.NewValue = tp - 1;

			}
			else if (e.KeyCode == Keys.Down)
			{//下
				bool bVisible = isShift ? this.isV2Visible : this.isV1Visible;
				if (!bVisible) { return; }
				decimal tp = isShift ? this.decV2Location : this.decV1Location;
				// Down stops at the bottom of the area.
				if (this.decAreaYMax - this.decAreaYMin < (tp + 1)) { return; }
				mve = new CursorMovedEventArgs();
				mve.MoveCursor = isShift ? TVCusors.V2 : TVCusors.V1;
				mve.NewValue = tp + 1;
			}
			// Other keys leave mve null and raise nothing.
			if (mve != null && this.dd != null)
			{
				this.dd(this, mve);
			}
		}
		#endregion マウスイベントハンドル

		#region Window全般処理

		/// <summary>
		/// ウインドウサイズが変更された場合に対応
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Bound controls get the new height before the refresh.
			if (this.offsetControl != null)
			{
				offsetControl.SetGraphScaleSize(this.Height);
			}

			if (this.scaleControl != null)
			{
				this.scaleControl.SetGraphScaleSize(this.Height);
			}

			// The first resize records the current height, so that refresh refits to the data
			// instead of recentring.
			if (this.iSaveWindowHeight < 0)
			{
				this.iSaveWindowHeight = this.Height;
			}
			this.RefleshArea(GraphAreaChangedOperation.Resize);
			// Recorded after the refresh so the next RefleshAreaY compares the new height with
			// this one.
			this.iSaveWindowHeight = this.Height;
		}

		/// <summary>
		/// UpdateStyle == SetStyle(ControlStyle.UserPaint | ControlStyle.AllPaintingInWmPaint, true) 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Paint only copies the last buffer drawn by DrawGraphic; data changes reach the
			// screen through RefleshArea.
			if (this.bg != null)
			{
				this.bg.Render();
			}
		}

		/// <summary>
		/// 背景の描画を行いません。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			//ちらつきの防止
		}
		#endregion Window全般処理

		#region コントロールバインド管理

		/// <summary>
		/// 縦軸スケールの定義です。
		/// </summary>
		public GraphScale ControlScale
		{
			get { return this.scaleControl; }
			set
			{
				this.scaleControl = value;
				if (this.scaleControl != null)
				{
					// The scale uses the same pixels per division as the graph.
					this.scaleControl.DivHeight = DIV_HEIGHT;
				}
			}
		}
		/// <summary>
		/// 縦軸スケールに使用するデータ番号の定義です。
		/// </summary>
		private byte bScaleChNo;
		/// <summary>
		/// 最新データを基に縦軸スケールを更新します。
		/// </summary>
		public byte ScaleChannelNo
		{
			get { return this.bScaleChNo; }
			set
			{
				this.bScaleChNo = value;
				if (this.scaleControl != null)
				{
					// An unknown channel clears the scale; otherwise the channel's range, offset,
					// format and colour are copied and the scale redrawn.
					ChannelProperty p = this.hashCHProperty.GetValue(this.bScaleChNo);
					if (p == null)
					{
						this.scaleControl.BufferClear();
						return;
					}
					this.scaleControl.Range = p.ValueRange;
					this.scaleControl.Offset = p.Offset;
					this.scaleControl.DecimalPlace = p.DecimalPlace;
					this.scaleControl.ScaleColor = p.Color;
					this.scaleControl.DataLen = p.Len;
					this.scaleControl.Sign = p.IsSign;

					this.scaleControl.RefleshScale();
				}
			}
		}

		/// <summary>
		/// 縦軸オフセットのつまみです。
		/// </summary>
		public GraphOffsetLabel ControlOffset
		{
			get { return this.offsetControl; }
			set
			{
				this.offsetControl = value;
				if (this.offsetControl == null) { return; }
				// The knob's events feed back into FrontCH and SetOffset, so using it reorders or
				// redraws the graph.
				this.offsetControl.ActiveChannelChanged += this.offsetControl_ActiveChannelChanged;
				this.offsetControl.OffsetChanged += this.offsetControl_OffsetChanged;
			}
		}

		/// <summary>
		/// オフセットつまみをリフレッシュした時に縦軸オフセットを変更します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void offsetControl_OffsetChanged(object sender, OffsetChangedEventArgs args)
		{
			// Goes through SetOffset, which also updates the scale and redraws.
			this.SetOffset(args.ChangedCH, args.NewOffset);
		}

		/// <summary>
		/// オフセットつまみで選択されたチャンネルを前面に表示します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void offsetControl_ActiveChannelChanged(object sender, ActiveChannelChangedEventArgs args)
		{
			this.FrontCH = args.ActiveCH;
		}

		/// <summary>
		/// トリガーポイントつまみです
		/// </summary>
		public GraphTriggerPoint ControlTriggerPoint
		{
			get
			{
				return this.triggerPControl;
			}
			set
			{
				// Only stored; TimeRange and LocationX reach it on their next change or refresh.
				this.triggerPControl = value;
			}
		}
		#endregion コントロールバインド管理
		#endregion 点描画

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Releases the last draw buffer and Graphics created by InitBuffer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (this.bg != null)
				{
					this.bg.Dispose();
					this.bg = null;
				}
				if (this.bgTarget != null)
				{
					this.bgTarget.Dispose();
					this.bgTarget = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphAnalog));
			this.SuspendLayout();
			// 
			// GraphAnalog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "GraphAnalog";
			this.ResumeLayout(false);

		}
		#endregion コンポーネント デザイナで生成されたコード
	}
}
