/*
 * Image column whose constructor installs DataGridViewImageExCell as its template, so the cells
 * the grid creates for it use that cell's custom painting.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
	/// <summary>
	/// 拡張したDataGridViewImageColumn
	/// </summary>
	public class DataGridViewImageExColumn : DataGridViewImageColumn
	{
		#region フォールド コンストラクタ / デストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataGridViewImageExColumn()
		{
			this.CellTemplate = new DataGridViewImageExCell();
		}
		#endregion

		#region フォールド プロパティ
		//なし
		#endregion
	}
}
