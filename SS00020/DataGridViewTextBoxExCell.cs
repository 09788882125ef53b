/*
 * Text cell that paints itself greyed out while its row is read-only or Enabled is false, and
 * otherwise can show an integer value in base 2, 8, 10 or 16 before handing off to the standard
 * painting. The base comes from NumberBase, which the owning DataGridViewTextBoxExColumn pushes
 * into its template cell, and Clone copies it and Enabled into each cell made from that template.
 * Enabled starts false, so a cell draws greyed until it is set to true.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS00020
{
	/// <summary>
	/// 拡張したDataGridViewTextBoxCell
	/// </summary>
	public class DataGridViewTextBoxExCell : DataGridViewTextBoxCell
	{
		#region フォールド メンバ変数
		/// <summary>有効状態</summary>
		private bool EnabledValue = false;
		/// <summary>基数</summary>
		private int iNumberBase;
		#endregion

		#region フォールド コンストラクタ / デストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataGridViewTextBoxExCell()
		{
			// A newly constructed cell is not yet attached to a column, so this lookup yields null
			// and iNumberBase keeps its default 0, meaning no conversion, until NumberBase or
			// Clone sets it.
			DataGridViewTextBoxExColumn column = this.OwningColumn as DataGridViewTextBoxExColumn;

			if (column != null)
			{
				//OwningColumnはメンバへ登録した瞬間にインスタンス化されませんので先送りします
				iNumberBase = column.NumberBase;
			}
		}

		/// <summary>
		/// 複製処理
		/// </summary>
		public override object Clone()
		{
			// The base clone creates the same cell type but does not copy the fields added here,
			// so they are copied by hand; without this, cells created from the column template
			// would lose NumberBase and Enabled.
			DataGridViewTextBoxExCell cell = (DataGridViewTextBoxExCell)base.Clone();
			cell.EnabledValue = this.EnabledValue;
			cell.iNumberBase = this.iNumberBase;
			return cell;
		}
		#endregion

		#region フォールド プロパティ
		/// <summary>
		/// 有効状態を取得/変更可能
		/// </summary>
		public Boolean Enabled
		{
			get { return EnabledValue; }
			set { EnabledValue = value; }
		}
		/// <summary>
		/// 表示する基数を取得/変更可能
		/// </summary>
		public int NumberBase
		{
			get
			{
				return iNumberBase;
			}
			set
			{
				// Only the bases accepted by Convert.ToString(long, int) are kept; any other
				// value, e.g. 3, becomes 0, which Paint treats as no conversion.
				switch (value)
				{
					case 2:
					case 8:
					case 10:
					case 16:
						{
							iNumberBase = value;
							return;
						}
					default:
						{
							iNumberBase = 0;
							return;
						}
				}
			}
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
		/// <param name="cellState"></param>
		/// <param name="value"></param>
		/// <param name="formattedValue"></param>
		/// <param name="errorText"></param>
		/// <param name="cellStyle"></param>
		/// <param name="advancedBorderStyle"></param>
		/// <param name="paintParts"></param>
		protected override void Paint(	Graphics graphics,
										Rectangle clipBounds,
										Rectangle cellBounds,
										int rowIndex,
										DataGridViewElementStates cellState,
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

				// 表示用テキストがテキストか
				if (formattedValue is String)
				{
					// グレーアウト色でテキストを描画
					TextRenderer.DrawText(graphics,
											(String)formattedValue,
											this.DataGridView.Font,
											cellBounds,
											SystemColors.GrayText,
											FromCellStyle(cellStyle));
					return;//前景描画をしたのでここで終わり。
				}
			}
			// 読み込み専用でも無効でもない場合はBaseを参照
			else
			{
				//基数が0のときは変換しない
				if (iNumberBase!=0)
				{
					//テキストボックスからNumberBaseが指定する進数の文字列に変換
					try
					{
						// Only the displayed text changes, and value is passed on untouched. E.g.
						// value 255 gives "ff" in base 16 and "11111111" in base 2; a non-numeric
						// string or DBNull throws, the exception is caught, and the standard
						// formatted text is shown instead.
						formattedValue = Convert.ToString(Convert.ToInt64(value), iNumberBase);
					}
					catch (FormatException) { }
					catch (InvalidCastException) { }
					catch (OverflowException) { }
				}
				// 呼び出し元で備わっている機能で描画
				base.Paint(	graphics,
							clipBounds,
							cellBounds,
							rowIndex,
							cellState,
							value,
							formattedValue,
							errorText,
							cellStyle,
							advancedBorderStyle,
							paintParts);
			}
		}

		private TextFormatFlags FromCellStyle(DataGridViewCellStyle style)
		{
			// Translates the cell's alignment and wrap mode into TextRenderer flags for the greyed
			// text. Default means top-left, so NotSet and TopLeft add nothing; a null style
			// returns Default with no wrapping flag.
			var flags = TextFormatFlags.Default;
			if (style == null)
			{
				return flags;
			}

			switch (style.Alignment)
			{
				case DataGridViewContentAlignment.NotSet:
				case DataGridViewContentAlignment.TopLeft:
					break;
				case DataGridViewContentAlignment.TopCenter:
					flags |= TextFormatFlags.HorizontalCenter;
					break;
				case DataGridViewContentAlignment.TopRight:
					flags |= TextFormatFlags.Right;
					break;
				case DataGridViewContentAlignment.MiddleLeft:
					flags |= TextFormatFlags.VerticalCenter;
					break;
				case DataGridViewContentAlignment.MiddleCenter:
					flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
					break;
				case DataGridViewContentAlignment.MiddleRight:
					flags |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
					break;
				case DataGridViewContentAlignment.BottomLeft:
					flags |= TextFormatFlags.Bottom;
					break;
				case DataGridViewContentAlignment.BottomCenter:
					flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
					break;
				case DataGridViewContentAlignment.BottomRight:
					flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
					break;
			}

			// Only an explicit True wraps the text; False and NotSet both truncate it with an
			// ellipsis at a word boundary.
			if (style.WrapMode == DataGridViewTriState.True)
			{
				flags |= TextFormatFlags.WordBreak;
			}
			else
			{
				flags |= TextFormatFlags.WordEllipsis;
			}

			return flags;
		}
		#endregion
	}
}
