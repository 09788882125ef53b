/*
 * Plots channels as stacked step waveforms on top of GraphAnalog. SetTraceCondition rewrites each
 * channel's range and offset so that channel 1 sits in the top 23-pixel band, adjusts the trigger
 * channel and forces the trigger level to 0 before passing control to the base class. RefleshAreaY
 * sizes the Y area at 23 pixels per channel and hands those numbers to the offset label.
 * DrawChannelData turns one channel's samples, from frIndex on, into a polyline of horizontal and
 * vertical segments, splitting it where samples are null and stopping at the right edge.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
	/// <summary>
	/// ２ｃｈ目以降のアナグラフ（デジタル出力用）
	/// </summary>
	internal class GraphDegital : GraphAnalog
	{
		/// <summary>
		/// ジャンプポイントの係数
		/// </summary>
		private static readonly decimal JUMP_KEISU = 0.75M;

		/// <summary>変化点がない場合、表示バッファ数</summary>
		private const byte DIGITAL_CHCOUNT = 4;

        /// ===================================================
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

		/// <summary>
		/// デジタル
		/// </summary>
		public GraphDegital()
		{
            // Runs the designer setup first, then clears the base-class flag that draws the centre
            // divider.
            InitializeComponent();
			//セパレータ不要
			isDrawDivCenter = false;
		}
		/// <summary>
		/// バッファ初期化
		/// </summary>
		/// <param name="samptime">サンプリング時間 [us]</param>
		/// <param name="chs">チャネルプロパティ（１～８）</param>
		/// <param name="triggerCh">トリガＣＨ（１～８ 強制なしは127 トリガなしはnull）</param>
		/// <param name="triggerPoint">トリガ点（1～65535）データ配列初めが1の数え方</param>
		/// <param name="triggerLevel">倍率調整済みトリガーレベル（定格倍のデータ値）</param>
		public override void SetTraceCondition(double samptime, ChannelProperty[] chs, byte? triggerCh, ushort triggerPoint, decimal triggerLevel)
		{
			// Changes the caller's ChannelProperty objects in place. With ValueRange 1, an offset
			// counts whole 23-pixel bands: with 4 channels, CH1 gets 3 and CH4 gets 0, so higher
			// channel numbers sit lower. This needs CHNo to run from 1 to chs.Length.
			foreach (ChannelProperty p in chs)
			{
				//==================================================================
				//デジタル波形だから、確実に描画するため、表示レンジを1に固定する
				p.ValueRange = 1;
				//==================================================================
				//デジタル波形だから、オフセット値を変更する
				//オフセット値は、波形の真ん中 - チャネルのボックスサイズの合計/2 + index * 高さ
				//高さは、１ＣＨは1、２ＣＨは２・・・ただし、１ＣＨは一番上にくる
				p.Offset = chs.Length - p.CHNo;
				//==================================================================
			}
			// A non-null trigger channel has 0x80 subtracted, so 0x81 becomes 1, and null stays
			// null. The level passed on is always 0, whatever triggerLevel was.
			base.SetTraceCondition(
				samptime
				  , chs
				  , ((triggerCh==null)?(null as byte?):(byte)(triggerCh.Value - 0x80))//強制ではないので、そのまま下流にわたす
				  , triggerPoint
				  , 0);//トリガレベルは必ず０にする
		}
		/// <summary>
		/// Ignores keep. Gives 23 pixels per channel with zero at the top, so 4 channels give 92.
		/// The offset label only stores these values and is not redrawn here.
		/// </summary>
		protected override void RefleshAreaY(bool keep)
		{
			//波形の上限
			decAreaYMax = 23 * Channels.Count;
			//波形の表示場所Ｙ
			decLocationY = 0;

			//Yのオフセットラベルがあれば、位置調整する
			if (ControlOffset != null)
			{
				ControlOffset.AreaMax = decAreaYMax;
				ControlOffset.LocationY = 0;
			}
		}
		/// <summary>Dipitalチャネルの波形を描画する
		/// 入っていなくても（null）波形描画するから、低速で描画する。</summary>
		/// <param name="p">描画するチャネル</param>
		/// <param name="h">データ配列中のインデックス</param>
		/// <param name="frIndex">トリガのデータインデックス</param>
		protected override void DrawChannelData(ChannelProperty p, byte h, int frIndex)
		{
			// A negative lastX means no point has been placed yet. After that, lastX and lastY
			// hold the previous sample's position, which the step edges start from.
			decimal lastX = -1, lastY = -1;

			//エリア外かどうか
			bool isDraw = true;

			//TimeOutしているか
			bool isTimeOut =false;

			//データ配列
			decimal?[] copyVal = p.GetCopyValues(h);

			List<PointF> lst = new List<PointF>();
			for (int i = frIndex; i < copyVal.Length; i++)
			{
				//ｘ座標
				decimal x = GetXPoint(i) - decLocationX;
				// A null sample ends the current run: any points collected so far go to ArrayDraw,
				// and isDraw becomes false.
				if(copyVal[i]==null)//データがない場合
				{
					//波形描画していたら終端
					if(isDraw && 0 < lst.Count)
					{
						ArrayDraw(lst, isDraw, false);
					}
					//エリア外
					isDraw = false;
					//------------------------------------------
					//TimeOutを0にする（処理を中断する）
					//読み込み途中に、大きなデータを渡されると、プロセス時間が非常に遅くなる
					//その為、時々処理を中断し、データをUiに渡す
					System.Threading.Thread.Sleep(0);
                    //------------------------------------------
				}
				else
				{
					//変化点は、上下(最大)に２つ引いて表示するので、必ず伝送時間内に描き終わる。
					//現在値 
					decimal y = decAreaYMax - (p.Offset + copyVal[i].Value * JUMP_KEISU) * 23 / p.ValueRange;
					//
					if (lastX < 0 && 0 < x)
					{
						//データがまだ一度もなく（lastX<0）横座標が、0より大きい時
						for (int j = frIndex - 1; 0 <= j; j--)
						{
							// Walks back from frIndex-1 to the latest non-null sample, so a trace
							// whose first sample lies right of x=0 starts at the left edge with
							// the earlier level.
							if (copyVal[j] != null)
							{
								//座標0にジャンプして、一つ前のデータを取ったところから描画する
								lastX = 0;
								// Uses the same formula as y. With AreaYMax 92, Offset 3 and
								// ValueRange 1, level 0 maps to 92-69=23 and level 1 to
								// 92-86.25=5.75.
								lastY = decAreaYMax - (p.Offset + copyVal[j].Value * JUMP_KEISU) * 23 / p.ValueRange;
								if (0 <= lastY && lastY < this.Height)
								{
									lst.Add(new PointF((float)0, (float)lastY));
								}
								//データがあったら、即抜ける
								if (i == frIndex)
								{
									break;//ここは、jをiにして本来抜けるべき場所
								}
								else//途中にデータがなかった場合は、データ入力を中断したことにする
								{
									// When the first sample reached is not at frIndex, isDraw
									// stays false, so the later segment branch passes lst to
									// ArrayDraw with isDraw false.
									isDraw = false;
								}
								break;//ここは、jをiにして本来抜けるべき場所
							}
						}
					}
					// A sample past the right edge is pinned at Width-1 and marked, so the loop
					// can stop after placing it.
					if (this.Width <= x)
					{
						//見えなくなったら、表示範囲を少しはみ出たところに設定して
						x = this.Width - 1;
						isTimeOut = true;
					}

					//最初のデータ
					if (lastX < 0)
					{
						if (0 <= y && y < this.Height)
						{
							lst.Add(new PointF((float)x, (float)y));
						}
						lastX = x;
						lastY = y;
						isDraw = true;
					}

					
					//ラストとカレントが両方エリア外 （高速化の為ここで描画やめてしまう）
					if ((lastY < 0 && y < 0) || (this.Height <= lastY && this.Height <= y))
					{
						// Both points lie off the same side of the area, so no point is added;
						// only the previous position moves.
						if (this.Width <= x)//もうエリア外だから、抜ける
						{
							break;
						}

						lastX = x;
						lastY = y;
						isDraw = true;

						//エリア外だから画面には出力しない
						//------------------------------------------
						//TimeOutを0にする（処理を中断する）
						//読み込み途中に、大きなデータを渡されると、プロセス時間が非常に遅くなる
						//その為、時々処理を中断し、データをUiに渡す
						System.Threading.Thread.Sleep(0);
                        //------------------------------------------
					}
					//左上の座標が右下より大きい
					else
					{
						// Both ends are clamped into 0..Height-1, so a level that runs off screen
						// is drawn along the nearest edge.
						float clampedLastY = 0;
						if (lastY < 0)
						{
							clampedLastY = 0;
						}
						else if (lastY >= this.Height)
						{
							clampedLastY = this.Height - 1;
						}
						else
						{
							clampedLastY = (float)lastY;
						}

						float clampedY = 0;
						if (y < 0)
						{
							clampedY = 0;
						}
						else if (y >= this.Height)
						{
							clampedY = this.Height - 1;
						}
						else
						{
							clampedY = (float)y;
						}
						//垂直点線は省略
						if(lastY != y)
						{
							// A change of level adds a vertical edge at the new x. For example,
							// lastY 23 then y 5.75 at x 40 adds (40,23) and then (40,5.75).
							lst.Add(new PointF((float)x, clampedLastY));
						}
						lst.Add(new PointF((float)x, clampedY));

						if(!isDraw)//前の線を描いていなかったら、前の線を描く
						{
							ArrayDraw(lst, isDraw, false);
						}

						isDraw = true;
						lastX = x;
						lastY = y;
						// Nothing past Width-1 can show, so the loop ends. The final draw is
						// skipped only if this stop left at most one point.
						if (this.Width - 1 <= x)//もうエリア外だから、抜ける
						{
							break;
						}
						//------------------------------------------
						//TimeOutを0にする（処理を中断する）
						//読み込み途中に、大きなデータを渡されると、プロセス時間が非常に遅くなる
						//その為、時々処理を中断し、データをUiに渡す
						System.Threading.Thread.Sleep(0);
                        //------------------------------------------
					}
				}
			}
			//タイムアウトしていたら、２点必要
			if (!(isTimeOut && lst.Count <= 1)) ArrayDraw(lst, isDraw, false);
		}
		#region コンポーネントデザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphDegital));
			this.SuspendLayout();
			// 
			// GraphDegital
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GraphDegital";
			this.ResumeLayout(false);

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
