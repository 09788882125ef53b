/*
 * Draws an arrow-shaped label for each visible channel at the Y of its offset, and lets the user
 * drag a label to request a new offset. SetProperty and RefleshOffset rebuild an off-screen buffer
 * at the control's current size, draw the labels into it and render it; OnPaint only re-renders
 * the last buffer. DrawOffset records each label's top-left corner and whether it was pinned at a
 * margin. The mouse handlers hit-test against those records, so dragging uses the layout from the
 * latest refresh. A drag snaps to 23-pixel steps and raises OffsetChanging, then OffsetChanged
 * unless cancelled; this control never writes the offset itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
	/// <summary>
	/// オフセットラベルコントロール
	/// </summary>
	public class GraphOffsetLabel : UserControl
	{
		/// <summary>ラベル高さ定数</summary>
		private const int LABEL_HEIGHT = 16;
		/// <summary>ラベル幅定数</summary>
		private const int LABEL_WIDTH = 18;
		/// <summary>ラベル矢印幅定数</summary>
		private const int LABEL_TRIANBLE_WIDTH = 6;
		/// <summary>デジタル値重ね時のオフセット</summary>
		private const int LABEL_OFFSET = 4;

		/// <summary>上にあっても色を細くする</summary>
		private const int ALPHA_OVERPOINT = 60;

		/// <summary>グラフィックバッファ</summary>
		private BufferedGraphics bg;
		/// <summary>コンテキストバッファ</summary>
		private BufferedGraphicsContext con;
		/// <summary>バッファ描画先のグラフィックス</summary>
		private Graphics gTarget;

		/// <summary>値が最大値時は、波形の上限値（グラフの上端）をＹ座標で取得する</summary>
		private int iTopMergin=0;
		/// <summary>値が最小値時は、波形の下限値（グラフの下端）をＹ座標で取得する</summary>
		private int iBottomMergin = 0;
		/// <summary>オフセット文字位置へのドラッグドロップ許可フラグ</summary>
		private bool isDragDrop = false;
		/// <summary>オフセット文字位置の重なり禁止フラグ</summary>
		private bool isLabelOffset =false;
		/// <summary>縦軸カーソルに値表示</summary>
		private readonly string TEXT_TOOLHINT_OFFSET = "[CH{0}] Offset:{1}";
		/// <summary>ラベルペン</summary>
		private readonly Pen penLine = new Pen(Color.Black);
		/// <summary>番号文字ブラシ</summary>
		private readonly Color COLOR_CHSTRING = Color.White;
		/// <summary>マウス位置に連動してＣＨ値表示</summary>
		private bool isMouseOnLocationShow =false;
		/// <summary>tooltip</summary>
		private ToolTip ttp = new ToolTip();
		/// <summary>オフセットラベルの左上</summary>
		private PointF[] pLabelTopLeft = new PointF[0];
		///<summary>チャネルデータ</summary>
		private ChannelProperty[] channels;
		/// <summary>ＣＨＮｏとパネル表示indexとの対応関係</summary>
		private Dictionary<byte, byte> hashCHIndexs;

		/// <summary>取得した最大値をＹ座標に求める</summary>
		private decimal decAreaMax = 0;
		/// <summary>座標0を書く座標</summary>
		private decimal decLocation = 0;

		/// <summary>チャネルをドラッグした時の座標</summary>
		private float fClickPoint =-1;
		/// <summary>クリックしたチャネルのオフセット値をＹ座標で表したもの</summary>
		private decimal decCenterOffset = -1;
		/// <summary>クリックしたチャネルのインデックス</summary>
		private int iClickChannelIndex = -1;
		/// <summary>表示グラフ範囲外判定</summary>
		private bool[] isLabelGraphOut = new bool[0];

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// オフセットっラベルコントロール
		/// </summary>
		public GraphOffsetLabel()
		{
			//訳が分からないけどちらつかなくなる
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			//バッファマネージャー
			con = BufferedGraphicsManager.Current;
			//バッファ初期化
			BufferClear();

			// BufferClear already ran, but RefleshOffset returns early while the size is below 1,
			// so no buffer exists until a later refresh at a real size.
			InitializeComponent();
		}
		#region 波形の上端／下端
		/// <summary>
		/// 上方マージン
		/// ＵＩ側はグラフと比較するため、上でずらす
		/// </summary>
		public int TopMergin
		{
			get { return iTopMergin; }
			set
			{
				// Both margin setters only store the value. The labels move only on the next
				// RefleshOffset.
				if (iTopMergin == value) return;
				iTopMergin = value;
			}
		}
		/// <summary>下方マージンをY値で  </summary>
		public int BottomMergin
		{
			get { return iBottomMergin; }
			set { iBottomMergin = value; }
		}
		#endregion
		/// <summary>移動（非）の公開プロパティ</summary>
		public bool IsDragDrop
		{
			get { return isDragDrop; }
			set { isDragDrop = value; }
		}
		/// <summary>ラベルオフセット（あり・なし）の公開プロパティ</summary>
		public bool LabelOffset
		{
			get { return isLabelOffset; }
			set { isLabelOffset = value; }
		}

		/// <summary>マウス移動中のチャネル名の公開プロパティ</summary>
		public bool MouseOnLocationShow
		{
			get { return isMouseOnLocationShow; }
			set { isMouseOnLocationShow = value; }
		}

		/// <summary>チャネルの公開プロパティ</summary>
		public ChannelProperty[] Channels
		{
			get { return channels; }
			set { channels = value; }
		}

		/// <summary>取得した最大値をＹ座標に求める公開プロパティ</summary>
		public decimal AreaMax
		{
			get { return decAreaMax; }
			set
			{
				// Like LocationY, this setter stores the value without redrawing; callers must
				// call RefleshOffset to show the change.
				if (decAreaMax == value) return;

				decAreaMax = value;
			}
		}
		/// <summary>座標0を書く座標の公開プロパティ</summary>
		public decimal LocationY
		{
			get { return decLocation; }
			set
			{
				if (decLocation == value) return;

				decLocation = value;
			}
		}
		/// <summary>コントロール初期化時に、チャネルプロパティを渡す</summary>
		/// <param name="chs">表示波形</param>
		/// <param name="indexs">オフセット値インデックス</param>
		/// <param name="max">取得した最大値をＹ座標に求める</param>
		/// <param name="location">取得した座標0を書く座標</param>
		public void SetProperty(ChannelProperty[] chs, Dictionary<byte, byte> indexs, decimal max, decimal location)
		{
			// Channels and the index map are replaced only when both are non-null; otherwise the
			// old pair is kept. max and location are always stored, and the labels are redrawn.
			if (chs != null && indexs != null)
			{
				channels = chs;
				hashCHIndexs = indexs;
			}

			decAreaMax = max;
			decLocation = location;

			RefleshOffset();
		}

		/// <summary>バッファをクリアする</summary>
		public void BufferClear()
		{
			SetProperty(new ChannelProperty[0], new Dictionary<byte, byte>(), 0, 0);
		}
		/// <summary>オフセット値を表示する</summary>
		public void RefleshOffset()
		{
			//クリアしている最中に描画しよるとバッファクラッシュ
			if (this.Width < 1 || this.Height < 1) return;

			//バッファ初期化（サイズはこの段階で正確に取得）
			InitBuffer();
			// The buffer is always rebuilt and rendered, even when no labels are drawn, so an
			// empty channel list or a too-small height shows a cleared strip.
			if (this.Height > iTopMergin + iBottomMergin && 
				channels != null && 0 < channels.Length)
			{
				DrawOffset();
			}
			bg.Render();
		}
		/// <summary>バッファ初期化</summary>
		private void InitBuffer()
		{
			// Releases the previous buffer and Graphics before making new ones at the current
			// Width and Height, so a resize takes effect on the next refresh.
			if (bg != null) bg.Dispose();
			if (gTarget != null) gTarget.Dispose();
			gTarget = this.CreateGraphics();
			bg = con.Allocate(gTarget, new Rectangle(new Point(0, 0), new Size(this.Width, this.Height)));
			//バッファ描画エリアをデフォルト色で初期化（消しておく）
			bg.Graphics.Clear(this.BackColor);
		}
		/// <summary>オフセット値を描画者する</summary>
		private void DrawOffset()
		{
			// Both arrays are reallocated for each draw. An invisible channel keeps a zero corner
			// and false, and GetClickChannelIndex skips it.
			pLabelTopLeft = new PointF[channels.Length];
			isLabelGraphOut = new bool[channels.Length];
			//チャネル数できって
			for (int i = channels.Length - 1; 0 <= i; i--)
			{
				// Runs from the last index down, so index 0 is drawn last and appears on top; the
				// hit test checks index 0 first for the same reason.
				ChannelProperty p = channels[i];
				if (!p.Visible)
				{
					System.Threading.Thread.Sleep(0);
					continue;
				}

				//オフセットは中心なのでオフセット値が表示画面を出ても、表す場所はある
				//オフセット値の表示位置 座標と座標0があるというこちらの座標の逆算
				decimal windowCenter = Math.Round(decAreaMax - decLocation + iTopMergin - (p.Offset * 23) / p.ValueRange, 0, MidpointRounding.AwayFromZero);
				//1点描画
				DrawOffsetLabel(windowCenter, p, i);
				//------------------------------------------
				//TimeOutを0にする（処理を中断する）
				//読み込み途中に、大きなデータを渡されると、プロセス時間が非常に遅くなる
				//その為、時々処理を中断し、データをUiに渡す
				System.Threading.Thread.Sleep(0); 
                //------------------------------------------
			}
		}
		/// <summary>Y座標にオフセット値を１点描く</summary>
		/// <param name="windowCenter">デバイス座標のオフセット値を描く場所</param>
		/// <param name="p">描くチャネルプロパティ</param>
		/// <param name="index">オフセット値位置調整のインデックス</param>
		private void DrawOffsetLabel(decimal windowCenter, ChannelProperty p, int index)
		{
			// Takes windowCenter in control pixels. With AreaMax 92, LocationY 0, TopMergin 0,
			// Offset 3 and ValueRange 1, DrawOffset passes 92-69=23, the same Y where GraphDegital
			// draws that channel's low level.
			Color color = p.Color;

			//チャネルラベルが見えるように、移動の可否では変えるが、
			//どっちにしても描くのに方にかかわらず微調整する必要がある。
			//画面のマージン外判定・画面外描画判定
			if (windowCenter < iTopMergin)
			{
				// A label pinned at the top or bottom margin is drawn faded and flagged, and
				// OnMouseDown then refuses to start a drag on it.
				isLabelGraphOut[index] = true;
				windowCenter = iTopMergin;
				//上だったら少し薄めに
				color = Color.FromArgb(ALPHA_OVERPOINT, color);
			}
			else if(this.Height-1 - iBottomMergin<windowCenter)
			{
				isLabelGraphOut[index] = true;
				windowCenter = this.Height-1 - iBottomMergin;
				//下だったら少し薄めに
				color = Color.FromArgb(ALPHA_OVERPOINT, color);
			}
			

			//ラベル位置調整後の足し算引き算
			decimal tranOffset = 0;

			//下の方ほど文字へのオフセットを増やすと見やすさ増
			if (isLabelOffset)
			{
				// Shifts labels left by 4 pixels for each position above the last one. With 4
				// channels, index 0 moves 12 pixels and the last index 0. Each CHNo must be a key
				// of hashCHIndexs.
				tranOffset = LABEL_OFFSET * (channels.Length - hashCHIndexs[p.CHNo]-1);
			}

			// Five points make a pentagon: a 12-pixel-wide box 16 high, plus a 6-pixel tip whose
			// point sits at windowCenter on the right edge, less any shift.
			PointF[] arrow = new PointF[5];
			arrow[0] = new PointF(
				(float)((this.Width-1) - (LABEL_WIDTH + tranOffset)),
				(float)(windowCenter - LABEL_HEIGHT / 2));

			arrow[1] = new PointF(
				(float)((this.Width - 1) - (LABEL_TRIANBLE_WIDTH + tranOffset)),
				(float)(windowCenter - LABEL_HEIGHT / 2));

			arrow[2] = new PointF(
				(float)((this.Width - 1) - tranOffset),
				(float)(windowCenter));

			arrow[3] = new PointF(
				(float)((this.Width - 1) - (LABEL_TRIANBLE_WIDTH + tranOffset)),
				(float)(windowCenter + LABEL_HEIGHT / 2));

			arrow[4] = new PointF(
				(float)((this.Width - 1) - (LABEL_WIDTH + tranOffset)),
				(float)(windowCenter + LABEL_HEIGHT / 2));

			//ブラシ

			bg.Graphics.FillPolygon(new SolidBrush(color), arrow);
			bg.Graphics.DrawPolygon(penLine, arrow);
			
			
			//ここから文字の場所取得
			SizeF sz = bg.Graphics.MeasureString(p.CHNo.ToString(), this.Font, this.Width - 1);
			// Centres the channel number in the box part, excluding the tip, and nudges it down 1
			// pixel.
			PointF pCHName = new PointF(
				arrow[0].X + (LABEL_WIDTH - LABEL_TRIANBLE_WIDTH - sz.Width) / 2,
				arrow[0].Y + 1 + (LABEL_HEIGHT - sz.Height) / 2);
			bg.Graphics.DrawString(p.CHNo.ToString(), this.Font, new SolidBrush(COLOR_CHSTRING), pCHName);

			// Saves the corner for the hit test and for working out the drag start.
			pLabelTopLeft[index] = arrow[0];
		}

		/// <summary>
		/// Does nothing extra on resize; the buffer keeps its old size until RefleshOffset runs.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			 if (bg != null)
			 {
				 bg.Render();
			 }
		}

		#region 縦線関連のイベント
		/// <summary>アクティブチャネル移動ハンドラ</summary>
		private ActiveChannelChangedEventHandler de;
		/// <summary>オフセット移動ハンドラ</summary>
		private OffsetChangingEventHandler df;
		/// <summary>オフセット移動終了ハンドラ</summary>
		private OffsetChangedEventHandler dg;

		/// <summary>アクティブチャネル移動用インターフェース</summary>
		public event ActiveChannelChangedEventHandler ActiveChannelChanged
		{
			// The Synchronized attribute makes each add and remove take the instance lock, so
			// subscribing from several threads does not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { de += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { de -= value; }
		}
		/// <summary>オフセット移動中インターフェース</summary>
		public event OffsetChangingEventHandler OffsetChanging
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { df += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { df -= value; }
		}
		/// <summary>オフセット移動完了ハンドラ</summary>
		public event OffsetChangedEventHandler OffsetChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { dg += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { dg -= value; }
		}

		/// <summary>クリック時に移動開始点をセット</summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			//押すのは左クリックだけ
			if (e.Button != MouseButtons.Left || !isDragDrop) return;

			//クリックしたのはどの波形？
			iClickChannelIndex = GetClickChannelIndex(e.Location) ;
			// A press off every label does nothing, and ActiveChannelChanged is raised even for a
			// faded label before its drag is refused.
			if (iClickChannelIndex < 0) return;

			//クリックした波形のアクティブチャネルを切替
			if (de != null)
			{
				de(
					this,
					new ActiveChannelChangedEventArgs(channels[iClickChannelIndex].CHNo));
			}
			//重なりのないポイントはクリック厳禁
			if (isLabelGraphOut[iClickChannelIndex])
			{
				iClickChannelIndex = -1;
				return;
			}

			//移動時のドラッグポイント
			fClickPoint = e.Y;
			//現在高さ（オフセット値）
			decCenterOffset = decAreaMax - decLocation - (decimal)(pLabelTopLeft[iClickChannelIndex].Y - iTopMergin + 8);

			// The label's top-left Y plus 8 is its centre, so decCenterOffset comes out as
			// Offset*23/ValueRange in pixels; an Offset of 3 at range 1 gives 69.
			Cursor = Cursors.Cross;
		}

		/// <summary>クリック移動中に実行</summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!isDragDrop)
				return;

			//移動しているのはどの波形？
			int iMove = GetClickChannelIndex(e.Location);

			//チップの中身と違う場所では、チャネル値を隠す
			if (ttp.Tag == null || (int)ttp.Tag != iMove)
			{
				// ttp.Tag holds the index of the label whose tip is showing. Leaving that label
				// hides the tip, and entering a label sets its text once, with the offset current
				// at that moment.
				ttp.Active = false;
				ttp.Tag = null;
			}
			//チップの中身と同じ場所だけでは操作する
			if (0 <= iMove && ttp.Tag == null)
			{
				ttp.Tag = iMove;
				ttp.SetToolTip(this, 
					string.Format(TEXT_TOOLHINT_OFFSET, channels[iMove].CHNo, channels[iMove].Offset));
				ttp.Active = true;
			}

			if (0 <= iMove && iClickChannelIndex < 0 && !isLabelGraphOut[iMove])
			{
				//入ったら，移動カーソル
				Cursor = Cursors.SizeAll;
			}
			else
			{
				Cursor = Cursors.Default;
			}

			//左クリックされていない場合は無視
			if (iClickChannelIndex < 0 || e.Button != MouseButtons.Left) return;
			
			//±２３ずつ移動量を更新しているため、現在値を23で丸める
			decimal newOffset = Math.Round((decCenterOffset - (decimal)(e.Y- fClickPoint))/ 23, 0
				, MidpointRounding.AwayFromZero)*23;
			//上に出れるのは、デバイスの値-の定格倍までは、出れなくてもよし（-の方が出れる分、上が出れない）
			decimal decOffsetMax = Math.Floor((decAreaMax-decLocation)/ 23) * 23;
			//下に出れるのは、デバイスの値+定格倍までは、出れなくてもよし（＋の方が出れる分、下が出れない）
			decimal decOffsetMin = Math.Ceiling((decAreaMax - decLocation-(Height-1 - iBottomMergin - iTopMergin)) / 23) * 23;
			//移動量が最大の場合は、合わせ入り口左端がランドスケールのラベルの左端より左側になることがない
			//移動量が最小の場合は、合わせ入り口右端がランドスケールのラベルの中心より↓になることがない
			if (newOffset > decOffsetMax)
			{
				// The maximum is floor((AreaMax-LocationY)/23)*23. The minimum is
				// ceil((AreaMax-LocationY-usable height)/23)*23. With 92, 0 and a usable height of
				// 100, the limits are 92 and 0.
				newOffset = decOffsetMax;
			}
			//最小
			else if (newOffset < decOffsetMin)
			{
				newOffset = decOffsetMin;
			}

			//オフセット値計算
			ChannelProperty p = channels[iClickChannelIndex];
			// Turns pixels back into a channel offset: 92 pixels at ValueRange 1 is 4.
			decimal valueNewOffset = (newOffset * p.ValueRange) / 23;

			if (df != null)
			{
				OffsetChangingEventArgs ev = new OffsetChangingEventArgs(
					p.CHNo,
					valueNewOffset);
				// Both events fire on every mouse move during a drag, not only on release. Setting
				// Cancel in OffsetChanging suppresses OffsetChanged for that move.
				df(this, ev);
				//イベント受けたほうを優先
				if (ev.Cancel) return;
			}

			if (dg != null)
			{
				dg(this, new OffsetChangedEventArgs(p.CHNo, valueNewOffset));
			}

		}

		/// <summary>クリック終了時に初期化</summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The drag state is reset only while dragging is enabled; otherwise the earlier state
			// stays as it was.
			base.OnMouseUp(e);
			if (!isDragDrop)
				return;

			//クリック川製
			iClickChannelIndex = -1;
			fClickPoint = -1;
			decCenterOffset = -1;
			Cursor = Cursors.Default;
		}

		/// <summary>クリックした波形のインデックスの取得</summary>
		/// <param name="pClick"></param>
		/// <returns></returns>
		private int GetClickChannelIndex(Point pClick)
		{
			// The loop is bounded by both arrays, because pLabelTopLeft is sized only after a
			// draw.
			for (int i = 0; i < channels.Length && i < pLabelTopLeft.Length; i++)
			{
				//ビジブルの外

				if (channels[i].Visible)
				{
					PointF p = pLabelTopLeft[i];
					//四角い外
					if (
						!(pClick.X < p.X ||
						p.X + LABEL_WIDTH < pClick.X ||
						pClick.Y < p.Y ||
						p.Y + LABEL_HEIGHT < pClick.Y))
					{
						//四角の中で傾き部分以外なら確定
						if (pClick.X <= (p.X + LABEL_WIDTH - LABEL_TRIANBLE_WIDTH))
						{
							// The hit box is inclusive, 18 by 16 pixels from the corner. Points at
							// or left of corner+12 are in the box part and always count.
							return i;
						}
						//傾き部分
						float fRX = (pClick.X - (p.X + LABEL_WIDTH - LABEL_TRIANBLE_WIDTH))
							* LABEL_HEIGHT / (LABEL_WIDTH - LABEL_TRIANBLE_WIDTH);
						//上下から同じ間隔
						if (p.Y + fRX <= pClick.Y && pClick.Y <= p.Y + LABEL_HEIGHT - fRX)
						{
							return i;
						}
					}
				}
			}

			//見つからず、
			return -1;
		}

		/// <summary>リサイズ</summary>
		/// <param name="h"></param>
		public virtual void SetGraphScaleSize(int h)
		{
			// Sets the height to the graph height plus both margins; the labels are redrawn only
			// on the next refresh.
			this.Height = h + iTopMergin + iBottomMergin;
		}

		#endregion

		#region コンポーネントデザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphOffsetLabel));
			this.SuspendLayout();
			// 
			// GraphOffsetLabel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GraphOffsetLabel";
			this.ResumeLayout(false);

		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				// The off-screen buffer and its Graphics are released only on an explicit dispose,
				// after the designer container.
				if (bg != null) bg.Dispose();
				if (gTarget != null) gTarget.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}

	/// <summary>アクティブチャネル移動EventArgs</summary>
	public class ActiveChannelChangedEventArgs : EventArgs{
		/// <summary>新しいアクティブチャネル値</summary>
		private byte newCH;

		/// <summary>アクティブチャネル移動通知イベント用</summary>
		/// <param name="newCH">変更対象のチャネル値</param>
		public ActiveChannelChangedEventArgs(byte newCH){
			ActiveCH = newCH;
		}

		/// <summary>変更対象のチャネル値を取得</summary>
		public byte ActiveCH
		{
			get { return newCH; }
			set { newCH = value; }
		}

	}

	/// <summary>オフセット中EventArgs</summary>
	public class OffsetChangingEventArgs : EventArgs
	{
		/// <summary>オフセット中イベント用</summary>
		public OffsetChangingEventArgs(byte ch, decimal offset)
		{
			this.CH = ch;
			this.Offset = offset;
			// Cancel starts false, so handlers that ignore it let OffsetChanged follow.
			this.Cancel = false;
		}

        /// <summary>移動中のチャネル</summary>
        public byte CH
        {
            get;
            private set;
        }
        /// <summary>移動後のオフセット値</summary>
        public decimal Offset
        {
            get;
            private set;
        }
        /// <summary>移動中をキャンセルしたらtrueを返す</summary>
        public bool Cancel
        {
            get;
            set;
        }
    }

	/// <summary>オフセット変更Handler EventArgs</summary>
	public class OffsetChangedEventArgs : EventArgs
	{
		/// <summary>変更対象のチャネル値</summary>
		private byte bCH;
		/// <summary>変更後のオフセット値</summary>
		private decimal newOffset;

		/// <summary>オフセット変更終了イベント用</summary>
		/// <param name="b">変更対象のチャネル値</param>
		/// <param name="offset">変更後のオフセット値</param>
		public OffsetChangedEventArgs(byte b, decimal offset)
		{
			bCH = b;
			newOffset = offset;
		}

		/// <summary>変更対象のチャネル値を取得</summary>
		public byte ChangedCH
		{
			get { return bCH; }
			set { bCH = value; }
		}
		/// <summary>変更後のオフセット値を取得</summary>
		public decimal NewOffset
		{
			get { return newOffset; }
			set { newOffset = value; }
		}
	}
}
