/*
 * Text column that creates DataGridViewTextBoxExCell cells and stores the numeric base they should
 * display.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
	/// <summary>
	/// 拡張したDataGridViewTextBoxColumn
	/// </summary>
	public class DataGridViewTextBoxExColumn : DataGridViewTextBoxColumn
	{
		#region フォールド メンバ変数
		/// <summary>基数</summary>
		private int iNumberBase;
		#endregion

		#region フォールド コンストラクタ / デストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataGridViewTextBoxExColumn()
		{
			this.CellTemplate = new DataGridViewTextBoxExCell();
		}
		#endregion

		#region フォールド プロパティ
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
				// Uses the same validation as the cell: 2, 8, 10 or 16, or else 0. Only the
				// template cell is updated, so cells cloned from it afterwards inherit the base,
				// while existing cells keep theirs; the cast requires CellTemplate to still be a
				// DataGridViewTextBoxExCell.
				switch (value)
				{
					case 2:
					case 8:
					case 10:
					case 16:
						{
							iNumberBase = value;
							((DataGridViewTextBoxExCell)this.CellTemplate).NumberBase = value;
							return;
						}
					default:
						{
							iNumberBase = 0;
							((DataGridViewTextBoxExCell)this.CellTemplate).NumberBase = 0;
							return;
						}
				}
			}
		}
		#endregion
	}
}
