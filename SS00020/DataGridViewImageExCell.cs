using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
	/// <summary>
	/// 拡張したDataGridViewImageCell
	/// </summary>
	public class DataGridViewImageExCell : DataGridViewImageCell
	{
		#region フォールド メンバ変数
		/// <summary>有効状態</summary>
		private bool EnabledValue = false;
		#endregion

		#region フォールド コンストラクタ / デストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataGridViewImageExCell()
		{ }
		#endregion

		#region フォールド プロパティ
		/// <summary>
		/// 有効状態を取得/変更可能
		/// </summary>
		public Boolean Enabled
		{
			// Defaults to false, so a cell takes the custom paint path until Enabled is set to
			// true, even on a row that is not read-only.
			get { return EnabledValue; }
			set { EnabledValue = value; }
		}
		#endregion

		#region フォールド 描画処理
		/// <summary>
		/// 描画処理
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="clipBounds"></param>
		/// <param name="cellBounds"></param>
		/// <param name="rowIndex"></param>
		/// <param name="elementState"></param>
		/// <param name="value"></param>
		/// <param name="formattedValue"></param>
		/// <param name="errorText"></param>
		/// <param name="cellStyle"></param>
		/// <param name="advancedBorderStyle"></param>
		/// <param name="paintParts"></param>
		protected override void Paint(Graphics graphics,
										Rectangle clipBounds,
										Rectangle cellBounds,
										int rowIndex,
										DataGridViewElementStates elementState,
										object value,
										object formattedValue,
										string errorText,
										DataGridViewCellStyle cellStyle,
										DataGridViewAdvancedBorderStyle advancedBorderStyle,
										DataGridViewPaintParts paintParts)
		{
			// 読み込み専用か無効の場合は独自に描画
			if ((RowIndex > -1 && this.OwningRow.ReadOnly) || !EnabledValue)
			{
				// 背景描画フラグが有効か
				if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
				{
					// セルを背景色で塗りつぶす
					using (SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor))
					{
						graphics.FillRectangle(cellBackground, cellBounds);
					}
				}

				// 枠線描画フラグが有効か
				if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
				{
					// 枠線を描画
					PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
				}

				// 値が画像か
				if (value is Image)
				{
					// 画像サイズ
					Size imagesize = ((Image)value).Size;
					// 描画先座標
					Rectangle destination = new Rectangle();
					// Centres the image at its own size, without scaling, then shifts it one pixel
					// left. Integer division truncates. Example: cell X 100 and width 40 with an
					// image width of 16 gives 100 + 20 - 8 - 1 = 111.
					destination.X = cellBounds.X + cellBounds.Width / 2 - imagesize.Width / 2 - 1;
					destination.Y = cellBounds.Y + cellBounds.Height / 2 - imagesize.Height / 2;
					destination.Width = imagesize.Width;
					destination.Height = imagesize.Height;
					// セルの値を前景描画
					graphics.DrawImage((Image)value, destination);
					// Returning skips base.Paint, which would draw the image a second time. When
					// value is not an Image, only the background and border are drawn.
					return;//前景描画しているのでbase.Paintはしない
				}
			}
			// 読み込み専用でも無効でもない場合はBaseを参照
			else 
			{
				//アイコンを呼び出しもとを経由して描画
				base.Paint(graphics,
							clipBounds,
							cellBounds,
							rowIndex,
							elementState,
							value,
							formattedValue,
							errorText,
							cellStyle,
							advancedBorderStyle,
							paintParts);
			}
		}
		#endregion
	}
}
