/*
 * BindingList that sorts in place by one property when a bound control asks it to, and remembers
 * the property and direction for the binding interfaces.
 */
using System.ComponentModel;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00020
{
	/// <summary>
	/// 単純なソートが可能なBindingList
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class SimpleSortableBindingList<T> : BindingList<T>
	{
		// ソート済みかどうか
		private bool isSorted;
		// ソート対象のプロパティ
		private PropertyDescriptor sortedProperty;
		// ソートの方向
		private ListSortDirection sortedDirection;
		/// <summary>
		/// ソートをサポートしているかどうかを示す値を取得します。
		/// </summary>
		protected override bool SupportsSortingCore
		{
			get { return true; }
		}
		/// <summary>
		/// リストがソートされているかどうかを示す値を取得します。
		/// </summary>
		protected override bool IsSortedCore
		{
			get { return isSorted; }
		}
		/// <summary>
		/// リストのソートの方向を取得します。
		/// </summary>
		protected override ListSortDirection SortDirectionCore
		{
			get { return sortedDirection; }
		}
		/// <summary>
		/// リストで現在ソートされているプロパティの記述子を取得します。
		/// </summary>
		protected override PropertyDescriptor SortPropertyCore
		{
			get { return sortedProperty; }
		}
		/// <summary>
		/// ソートを実行します。
		/// </summary>
		/// <param name="prop">ソート対象のプロパティ</param>
		/// <param name="direction">ソートするの方向</param>
		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			this.sortedProperty = prop;
			this.sortedDirection = direction;

			// ソート実行
			var items = (direction == ListSortDirection.Descending) ?
				this.OrderByDescending(item => prop.GetValue(item)).ToArray() :
				this.OrderBy(item => prop.GetValue(item)).ToArray();

			// ソート後のアイテムを書き戻す
			this.Items.Clear();
			// ToArray materialises the sorted items before Items is cleared, because the query
			// reads this same list. Writing to the inner Items raises no per-item events, so a
			// single Reset follows. Property values are compared with the default comparer.
			foreach (var item in items)
			{
				this.Items.Add(item);
			}

			// ソート済みフラグを立てる
			this.isSorted = true;
			// ソート結果を反映
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
		/// <summary>
		/// ソート済みフラグをもどします。
		/// </summary>
		protected override void RemoveSortCore()
		{
			// Only the flag is reset; the items keep their sorted order.
			this.isSorted = false;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
	}
}
