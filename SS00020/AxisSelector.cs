/*
 * A Windows Forms user control that shows a row of axis tiles (AxisSelectorItem) in a non-wrapping
 * FlowLayoutPanel and keeps at most one of them selected. Items added to the Items collection are
 * validated, resized to the first item's size, attached to the container and reordered by AxisNo.
 * Selection changes come from the SelectedItem setter, mouse presses, arrow/Home/End keys or an
 * item's own Selected flag, and all of them funnel into selectItem, which can be vetoed through
 * ItemSelecting and reports changes through SelectedItemChanged. The status and axis-number image
 * dictionaries, the selection colour and the selection image all trigger item redraws when they
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00020
{
	public class AxisSelector : UserControl
	{
		#region 定数

		/// <summary>
		/// Used both by the DefaultValue attribute and by Color.FromName in the constructor, so the
		/// designer's default and the starting value stay the same.
		/// </summary>
		private const string Default_SelectionBackColor = "Highlight";
		private const bool Default_AutoSelectionImage = false;

		#endregion

		#region イベント

		/// <summary>
		/// Each public event stores its handlers in a private delegate field through explicit
		/// add/remove accessors; the raise helpers read these fields directly.
		/// </summary>
		private EventHandler<ItemSelectingEventArgs> mItemSelecting;
		/// <summary>
		/// 項目が選択される前に発生するイベント
		/// </summary>
		public event EventHandler<ItemSelectingEventArgs> ItemSelecting
		{
			add { mItemSelecting += value; }
			remove { mItemSelecting -= value; }
		}
		private EventHandler mSelectItemChanged;
		/// <summary>
		/// 現在の項目が変化したときに発生するイベント
		/// </summary>
		public event EventHandler SelectedItemChanged
		{
			add { mSelectItemChanged += value; }
			remove { mSelectItemChanged -= value; }
		}
		private EventHandler<ItemMouseEventArgs> mItemMouseDown;
		/// <summary>
		/// 項目上でマウスのボタンが押されたときに発生するイベント
		/// </summary>
		public event EventHandler<ItemMouseEventArgs> ItemMouseDown
		{
			add { mItemMouseDown += value; }
			remove { mItemMouseDown -= value; }
		}
		private EventHandler<ItemMouseEventArgs> mItemMouseUp;
		/// <summary>
		/// 項目上でマウスのボタンが解放されたときに発生するイベント
		/// </summary>
		public event EventHandler<ItemMouseEventArgs> ItemMouseUp
		{
			add { mItemMouseUp += value; }
			remove { mItemMouseUp -= value; }
		}
		private EventHandler<ItemMouseEventArgs> mItemMouseClick;
		/// <summary>
		/// 項目をマウスでクリックしたときに発生するイベント
		/// </summary>
		public event EventHandler<ItemMouseEventArgs> ItemMouseClick
		{
			add { mItemMouseClick += value; }
			remove { mItemMouseClick -= value; }
		}
		private EventHandler<ItemMouseEventArgs> mItemMouseDoubleClick;
		/// <summary>
		/// 項目をマウスでダブルクリックしたときに発生するイベント
		/// </summary>
		public event EventHandler<ItemMouseEventArgs> ItemMouseDoubleClick
		{
			add { mItemMouseDoubleClick += value; }
			remove { mItemMouseDoubleClick -= value; }
		}

		#endregion

		#region パブリック プロパティ

		/// <summary>
		/// このコントロールに含まれる項目のコレクション
		/// </summary>
		[Browsable(false)]
		public IList<AxisSelectorItem> Items { get; private set; }
		/// <summary>
		/// 使用可能なステータス名をキーとする、ステータス図イメージの辞書
		/// </summary>
		[Browsable(false)]
		public IDictionary<string, Image> StatusImages { get; private set; }

		/// <summary>
		/// 使用可能な軸番号をキーとする、軸番号図イメージの辞書
		/// </summary>
		[Browsable(false)]
		public IDictionary<string, Image> AxisNoImages { get; private set; }

		private Color selectionColor;
		/// <summary>
		/// 項目選択時の背景色を設定・取得する。
		/// </summary>
		[Category("AxisSelector")]
		[Description("項目選択時の背景色を設定・取得する。")]
		[DefaultValue(typeof(Color), Default_SelectionBackColor)]
		public Color SelectionBackColor
		{
			get { return selectionColor; }
			set
			{
				// Only a real change rebuilds the generated gradient and redraws the selected
				// tile; unselected tiles do not show this colour.
				if (selectionColor != value)
				{
					selectionColor = value;
					remakeSelectionColorImage();
					refreshSelectedItems();
				}
			}
		}

		private Image selectionBackImage;
		/// <summary>
		/// 項目選択時の背景イメージを設定・取得する。
		/// </summary>
		[Category("AxisSelector")]
		[Description("項目選択時の背景イメージを設定・取得する。")]
		public Image SelectionBackImage
		{
			// With no explicit image this falls back to the generated gradient, which is null
			// unless AutoSelectionImage is true and at least one item has fixed the tile size.
			get { return selectionBackImage != null ? selectionBackImage : selectionColorImage; }
			set
			{
				if (!object.ReferenceEquals(selectionBackImage, value))
				{
					selectionBackImage = value;
					refreshSelectedItems();
				}
			}
		}
		/// <summary>
		/// <see cref="SelectionBackImage"/> プロパティの内部値がラン タイムのインスタンスの初期化コードでシリアライズされるかどうかを示す値を返す。
		/// </summary>
		/// <remarks>
		/// SelectionBackImage プロパティの内部値が null
		/// なら自動的に選択背景色から背景イメージが生成されるため、
		/// false を返す。
		/// </remarks>
		public bool ShouldSerializeSelectionBackImage()
		{
			// Follows the WinForms ShouldSerialize/Reset naming pattern, so the designer persists
			// only an explicitly assigned image and never the generated one.
			return selectionBackImage != null;
		}
		/// <summary>
		/// <see cref="SelectionBackImage"/> プロパティの内部値をデフォルト値（null）にリセットする。
		/// </summary>
		public void ResetSelectionBackImage()
		{
			selectionBackImage = null;
			refreshSelectedItems();
		}

		private bool autoSelectionImage;
		/// <summary>
		/// 選択背景色から自動的に背景イメージを生成するか否かを設定・取得する。
		/// </summary>
		/// <remarks>
		/// 生成された背景イメージをデザイナに保存する場合は、
		/// 先にこの値を true に設定し、SelectionBackImage を取得して
		/// デザイナで保存できる状態にしてから
		/// この値を false に戻した後に保存すればよい。
		/// </remarks>
		[Category("AxisSelector")]
		[Description("選択背景色から自動的に背景イメージを生成するか否かを設定・取得する。")]
		[DefaultValue(Default_AutoSelectionImage)]
		public bool AutoSelectionImage
		{
			get { return autoSelectionImage; }
			set
			{
				if (autoSelectionImage != value)
				{
					autoSelectionImage = value;
					// Turning the flag off disposes the generated image, so SelectionBackImage
					// then returns null unless an image was assigned explicitly.
					remakeSelectionColorImage();
					refreshSelectedItems();
				}
			}
		}
		/// <summary>
		/// Generated gradient owned by this control; it is disposed on every rebuild and in
		/// Dispose.
		/// </summary>
		private Bitmap selectionColorImage;

		private AxisSelectorItem selectedItem;
		/// <summary>
		/// 現在選択中の項目
		/// </summary>
		public AxisSelectorItem SelectedItem
		{
			get { return selectedItem; }
			// Setting from code skips the ItemSelecting event; null clears the selection.
			set { selectItem(value, false); }
		}

		#endregion

		#region コンストラクタ

		public AxisSelector()
		{
			InitializeComponent();

			selectionColor = Color.FromName(Default_SelectionBackColor);

			var axisItems = new AxisSelectorItemCollection();
			axisItems.AddingValidation += axisItems_AddingValidation;
			axisItems.Added += axisItems_Added;
			axisItems.Removed += axisItems_Removed;
			axisItems.Cleared += axisItems_Cleared;
			Items = axisItems;

			var statusImages = new ObservableDictionary<string, Image>();
			// Any add, change, removal or clear in either image dictionary redraws every tile, not
			// only the tiles that use the affected key.
			statusImages.Added += (s, a) => refreshAllItems();
			statusImages.Modified += (s, a) => refreshAllItems();
			statusImages.Removed += (s, a) => refreshAllItems();
			statusImages.Cleared += (s, a) => refreshAllItems();
			StatusImages = statusImages;

			var axisNoImages = new ObservableDictionary<string, Image>();
			axisNoImages.Added += (s, a) => refreshAllItems();
			axisNoImages.Modified += (s, a) => refreshAllItems();
			axisNoImages.Removed += (s, a) => refreshAllItems();
			axisNoImages.Cleared += (s, a) => refreshAllItems();
			AxisNoImages = axisNoImages;

			// Clicking empty space in the panel gives it focus so that ProcessDialogKey receives
			// the navigation keys.
			dItemContainer.MouseDown += (s, a) => dItemContainer.Select();

			// Builds nothing yet, because no item has set axisItemSize; this only clears any
			// previous image.
			remakeSelectionColorImage();
		}

		#endregion

		#region オーバーライド メソッド

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Sample statuses and tiles for the designer surface only; they pass through the same
			// validation and Added handling as real items.
			if (DesignMode)
			{
				var converter = TypeDescriptor.GetConverter(typeof(Bitmap));

				StatusImages.Add("State1",
					(Bitmap)converter.ConvertFrom(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsIAAA7CARUoSoAAAAE2SURBVDhPY2AYvuDnl8f/757p+//8Quf/Z+c7/9892vT/xKaK/2umZ/0/f3Dhf4I+f34i8v+fJxv+/39S///doc7/L5bW/H/Y3vQ/Itj7//fv3/Ab8OPzvf8gA/59uvn/18Wy/y9X1YE1ZyV5/H/29BHxtoM0v9pQD9bcUeVFnOZv7y/Dbf96IA+seUG32//bt678//v3L3G2g/wNwp/OTPn/fu+E/y8XNIINinM3+P/y6X38hqybnvB/enPw/8oct/89TTHgMABpzvbX/P/0wXXCLgBFz+9fP/4f2zEBrrknQ+n/vRvniNMMMuDUvvlwzVPz5f8/fXiLeM2vH1/5/+HYJLCz51fI/n909yrxmkG2H9i5BBxwa5sU/j9/fI80zSADQC5YPiXh/8tnD0nXTDB9Y1EAAJdH9O1ABqOjAAAAAElFTkSuQmCC"))
				);
				StatusImages.Add("State2",
					(Bitmap)converter.ConvertFrom(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAA8AAAAPCAYAAAA71pVKAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsIAAA7CARUoSoAAAAGDSURBVDhPY3goYPb/oY7vfwZywANZx//3GTT/H9Z0I92AF/uO/T8jbgk2YJtbFE4D3tdPAat5duo8qprjO3fDDdieXIRhwHOH+P/3+Uz/b8mr/t/Z2fn/9u3bqGouHz3x/6yEFdj0HQ1dcMlH8s7/72p4/Z9TVPW/pqbm/+bNm7G7DmbADXa9/2diCv4/4Df7f8028n9HVe3/1tbW/4cPH8YfLiADbnLog11wRNv9f0lJyf+JEyf+v3r1KuEAfRVfCdZ4nU3n/zVW7f89SVn/b926RVjj64QqSLSZB/6PCwj+f1zIGGzIsTlL8GuGa7QI+p+SkvJ/0qRJ/w9t2Q4ORFAY4DTgbUE72MZLMrb/4+Pj/0+ZMuX/w4cPwbYhByKGAV/X7wFrvM1l8D/LL/h/fX39/7t376I4E2QAKAWC1J3NrkXIvamZCBZcpmH/PzU19f/Jkyex+g8U2psCksBeWL58OULNhg0b/ufl5f2fPXs23oB58uQJWOOECRMIhz6hjAYAihQG/QDH+/YAAAAASUVORK5CYII="))
				);

				Items.Add(new AxisSelectorItem("1", "State1") { AxisLabel = "Axis1" });
				// Adding an item with Selected already true makes axisItems_Added call selectItem,
				// so this tile starts selected.
				Items.Add(new AxisSelectorItem("2", "State1") { AxisLabel = "Axis2", Selected=true });
				Items.Add(new AxisSelectorItem("3", "State2") { AxisLabel = "Axis3" });
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Keys handled here return true, so the base class does not also use them to move
			// focus between controls.
			bool result = false;

			switch (keyData)
			{
				case Keys.Left:
				case Keys.Up:
				{
					// Tiles are kept in AxisNo order as child indices (see axisItems_Added), so a
					// lower child index means an earlier axis.
					var orderdItems = dItemContainer.Controls.OfType<AxisSelectorItem>();
					var selectedItem = Items.FirstOrDefault(axisItem => axisItem.Selected);
					if (selectedItem != null)
					{
						int selectedIndex = dItemContainer.Controls.GetChildIndex(selectedItem);
						// With a selection, only tiles before it remain; without one, every tile
						// is a candidate.
						orderdItems = orderdItems.Where(axisItem => dItemContainer.Controls.GetChildIndex(axisItem) < selectedIndex);
					}
					// Descending order makes the nearest earlier tile the first candidate; with no
					// selection the key starts from the highest AxisNo.
					orderdItems = orderdItems.OrderByDescending(axisItem => axisItem.AxisNo);
					this.selectNextItem(orderdItems, true);
					result = true;
				}
				break;

				case Keys.Right:
				case Keys.Down:
				{
					var orderdItems = dItemContainer.Controls.OfType<AxisSelectorItem>();
					var selectedItem = Items.FirstOrDefault(axisItem => axisItem.Selected);
					if (selectedItem != null)
					{
						int selectedIndex = dItemContainer.Controls.GetChildIndex(selectedItem);
						orderdItems = orderdItems.Where(axisItem => selectedIndex < dItemContainer.Controls.GetChildIndex(axisItem));
					}
					orderdItems = orderdItems.OrderBy(axisItem => axisItem.AxisNo);
					this.selectNextItem(orderdItems, true);
					result = true;
				}
				break;

				case Keys.Home:
				{
					// Home tries tiles from the lowest AxisNo and End from the highest; if a
					// candidate is vetoed, selectNextItem moves on to the next one.
					var orderdItems = dItemContainer.Controls.OfType<AxisSelectorItem>().OrderBy(axisItem => axisItem.AxisNo);
					this.selectNextItem(orderdItems, true);
					result = true;
				}
				break;

				case Keys.End:
				{
					var orderdItems = dItemContainer.Controls.OfType<AxisSelectorItem>().OrderByDescending(axisItem => axisItem.AxisNo);
					this.selectNextItem(orderdItems, true);
					result = true;
				}
				break;
			}

			if (!result)
				result = base.ProcessDialogKey(keyData);

			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
				// Only the generated image is disposed here; an image assigned to
				// SelectionBackImage is left to whoever supplied it.
				if (selectionColorImage != null)
				{
					selectionColorImage.Dispose();
					selectionColorImage = null;
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Private メソッド

		private void attachItem(AxisSelectorItem axisItem)
		{
			// An item may belong to one selector at a time; adding one that is still attached
			// elsewhere throws.
			if (axisItem.AxisSelector != null) throw new InvalidOperationException();

			axisItem.AxisSelector = this;
			// Handlers are hooked before the item joins the container, so the ParentChanged raised
			// by Controls.Add sees dItemContainer as parent and does not remove the item again.
			axisItem.SelectedChanged += axisItem_SelectedChanged;
			axisItem.ParentChanged += axisItem_ParentChanged;
			axisItem.ItemMouseDown += axisItem_ItemMouseDown;
			axisItem.ItemMouseUp += axisItem_ItemMouseUp;
			axisItem.ItemMouseClick += axisItem_ItemMouseClick;
			axisItem.ItemMouseDoubleClick += axisItem_ItemMouseDoubleClick;
			dItemContainer.Controls.Add(axisItem);
		}

		private void detachItem(AxisSelectorItem axisItem)
		{
			axisItem.ItemMouseDown -= axisItem_ItemMouseDown;
			axisItem.ItemMouseUp -= axisItem_ItemMouseUp;
			axisItem.ItemMouseClick -= axisItem_ItemMouseClick;
			axisItem.ItemMouseDoubleClick -= axisItem_ItemMouseDoubleClick;
			axisItem.SelectedChanged -= axisItem_SelectedChanged;
			axisItem.ParentChanged -= axisItem_ParentChanged;
			axisItem.AxisSelector = null;
			// ParentChanged is unhooked before removal; otherwise this removal would raise it and
			// call Items.Remove on the item a second time.
			dItemContainer.Controls.Remove(axisItem);
		}

		/// <summary>
		/// 指定した項目を選択する
		/// </summary>
		/// <param name="selectItem">選択する項目</param>
		/// <param name="validation">true なら項目選択イベントを通して妥当性を判断する</param>
		/// <remarks>
		/// <para>指定した項目が null なら、全ての項目の選択を解除する</para>
		/// <para>また、指定した項目と同じ軸番号が現在選択中なら何もしない</para>
		/// </remarks>
		private void selectItem(AxisSelectorItem selectItem, bool validation)
		{
			//
			// 指定した項目の妥当性を確認する
			//
			if (selectItem != null && !selectItem.Selected)
			{
				// Validation runs only for a non-null item not already selected; reselecting the
				// current item or clearing the selection can't be vetoed.
				bool válid = !validation || raiseItemSelectingEvent(selectItem);

				if (!válid) return;
			}

			//
			// 項目の選択を開始
			//
			selectItemChanging = true;
			// Remembers the previous selection so the change event fires only when the selected
			// reference actually differs.
			selectChangeHoldItem = selectedItem;

			// Setting Selected on each item fires axisItem_SelectedChanged, which does not
			// re-enter selectItem while selectItemChanging is set.
			foreach (var axisItem in Items)
				axisItem.Selected = (ReferenceEquals(axisItem, selectItem));

			// Every Selected flag, including the chosen one, is already set before this field
			// changes.
			selectedItem = selectItem;

			//
			// 項目が Focus を持っていなかったら、項目自身に Focus を持たせる
			// これにより Focus を使ってそのままこのコントロールを操作できる
			//
			if (selectItem != null && !selectItem.Focused)
				selectedItem.Select();

			//
			// 項目の選択は終了
			//
			this.selectItemChanging = false;

			//
			// 現在の項目が変化したので、イベントを発生させる
			//
			if (!ReferenceEquals(selectChangeHoldItem, selectedItem))
				raiseSelectItemChangedEvent();
		}

		/// <summary>
		/// Guard flag; while true, axisItem_SelectedChanged ignores the Selected changes that
		/// selectItem makes.
		/// </summary>
		private bool selectItemChanging = false;
		/// <summary>
		/// Selection held before the current selectItem call, compared at its end.
		/// </summary>
		private AxisSelectorItem selectChangeHoldItem;

		private void selectNextItem(IEnumerable<AxisSelectorItem> nextItems, bool validation)
		{
			// Candidates are tried in the given order; the first that is already selected or
			// passes ItemSelecting becomes the selection, and an empty sequence changes nothing.
			foreach (var axisItem in nextItems)
			{
				// An already selected candidate stops the search without raising ItemSelecting.
				if (axisItem.Selected)
				{
					selectItem(axisItem, false);
					break;
				}

				bool válid = !validation || raiseItemSelectingEvent(axisItem);
				if (válid)
				{
					selectItem(axisItem, false);
					break;
				}
			}
		}

		private void refreshAllItems()
		{
			foreach (var axisItem in Items)
				axisItem.RefreshItem();
		}

		private void refreshSelectedItems()
		{
			foreach (var axisItem in Items)
				if (axisItem.Selected)
					axisItem.RefreshItem();
		}

		/// <summary>
		/// Null until the first item is added; then every tile, and the generated gradient, uses
		/// that item's size.
		/// </summary>
		private Size? axisItemSize;

		private void remakeSelectionColorImage()
		{
			if (selectionColorImage != null)
			{
				selectionColorImage.Dispose();
				selectionColorImage = null;
			}

			// With the flag off or no item yet, the control stays without a generated image.
			if (!AutoSelectionImage || !axisItemSize.HasValue)
				return;

			var rect = new Rectangle(0, 0, axisItemSize.Value.Width, axisItemSize.Value.Height);

			selectionColorImage = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
			var hsv = HSVColor.FromColor(selectionColor);
			// The gradient runs vertically from the same hue at half saturation to the selection
			// colour itself.
			var color1_ = HSVColor.FromHSV(hsv.A, hsv.H, hsv.S / 2, hsv.V).ToColor();
			var color2_ = selectionColor;
			var radius = new SizeF(4, 4);
			using (var gradBrush = new LinearGradientBrush(rect, color1_, color2_, LinearGradientMode.Vertical))
			using (var g = Graphics.FromImage(selectionColorImage))
			{
				// Filling with a transparent brush leaves the bitmap transparent, so the corners
				// outside the rounded shape stay see-through.
				g.FillRectangle(Brushes.Transparent, rect);
				g.FillRoundRect(gradBrush, rect, radius);

				// The border rectangle is one pixel smaller in each direction, e.g. 119x59 for a
				// 120x60 tile, so the inset pen stays inside the bitmap.
				var rect2_ = rect;
				rect2_.Width--;
				rect2_.Height--;

				// The border alpha sits halfway between the colour's alpha and opaque, e.g. (128 +
				// 255) / 2 = 191, and stays 255 for an opaque colour.
				var color2_2 = Color.FromArgb((color2_.A + 255) / 2, color2_);
				using (var pen = new Pen(color2_2))
				{
					pen.Alignment = PenAlignment.Inset;
					g.DrawRoundRect(pen, rect2_, radius);
				}
			}
		}

		private void axisItems_AddingValidation(object sender, AxisSelectorItemCollection.AddingValidationEventArgs e)
		{
			// An item needs a status name and an AxisNo not used by any current item; if both
			// checks fail, the duplicate message replaces the status message.
			if (string.IsNullOrEmpty(e.Item.AxisStatus))
			{
				e.Cancel = true;
				e.CancelMessage = "軸のステータスを設定する必要がある";
			}

			foreach (var axisItem in Items)
			{
				if (axisItem.AxisNo == e.Item.AxisNo)
				{
					e.Cancel = true;
					e.CancelMessage = "軸番号が重複している";
					break;
				}
			}
		}

		private void axisItems_Added(object sender, AxisSelectorItemCollection.ItemEventArgs e)
		{
			try
			{
				dItemContainer.SuspendLayout();

				var addedItem = e.Item;

				// The first item added fixes the tile size, and the gradient can only be built
				// once that size is known.
				if (!axisItemSize.HasValue)
				{
					axisItemSize = addedItem.Size;
					remakeSelectionColorImage();
				}

				// Later items are resized to the first item's size whatever size they were created
				// with.
				addedItem.Size = axisItemSize.Value;

				attachItem(addedItem);

				// Child indices are rewritten into AxisNo order, so adding axis 3 and then axis 1
				// leaves 1 at index 0 and 3 at index 1; key navigation depends on this.
				var orderdItems = Items.OrderBy(axisItem => axisItem.AxisNo).ToArray();
				for (int i = 0; i < orderdItems.Length; i++)
				{
					dItemContainer.Controls.SetChildIndex(orderdItems[i], i);
				}

				// Selecting an item that arrives already selected clears the Selected flags of the
				// others.
				if (addedItem.Selected)
					selectItem(addedItem, false);
			}
			finally
			{
				dItemContainer.ResumeLayout();
			}
		}

		private void axisItems_Removed(object sender, AxisSelectorItemCollection.ItemEventArgs e)
		{
			try
			{
				dItemContainer.SuspendLayout();

				detachItem(e.Item);

				// SelectedItemChanged fires only when the removed item was the selected one.
				if (ReferenceEquals(e.Item, selectedItem))
				{
					selectedItem = null;
					raiseSelectItemChangedEvent();
				}
			}
			finally
			{
				dItemContainer.ResumeLayout();
			}
		}

		private void axisItems_Cleared(object sender, EventArgs e)
		{
			try
			{
				dItemContainer.SuspendLayout();

				// Copied to an array first because detachItem removes each tile from the Controls
				// collection being enumerated.
				var axisItems = dItemContainer.Controls.OfType<AxisSelectorItem>().ToArray();

				foreach (var axisItem in axisItems)
				{
					detachItem(axisItem);
				}

				// No SelectedItemChanged here: a caller that rebuilds the tiles (FrmMain's
				// resetAxisSelector) selects the current axis again right after.
				selectedItem = null;
			}
			finally
			{
				dItemContainer.ResumeLayout();
			}
		}

		private void axisItem_ParentChanged(object sender, EventArgs e)
		{
			var item = (AxisSelectorItem)sender;

			// If code moves a tile into another parent, it is dropped from Items; that raises
			// Removed and detaches it.
			if (item.Parent != dItemContainer)
			{
				Items.Remove(item);
			}
		}

		private void axisItem_SelectedChanged(object sender, EventArgs e)
		{
			var item = (AxisSelectorItem)sender;

			// Reacts only to Selected changes made directly on an item, outside selectItem;
			// setting one selected deselects the others, and clearing it empties the selection.
			if (item.Selected)
			{
				if (!selectItemChanging)
					selectItem(item, false);
			}
			else
			{
				if (!selectItemChanging)
				{
					selectedItem = null;
					raiseSelectItemChangedEvent();
				}
			}
		}

		private void axisItem_ItemMouseDown(object sender, MouseEventArgs e)
		{
			// Only a single-click press changes the selection, with ItemSelecting validation; the
			// second press of a double-click does not.
			if (e.Clicks == 1)
			{
				var axisItem = (AxisSelectorItem)sender;

				if (!axisItem.Selected)
					selectItem(axisItem, true);

				// Focus moves to the pressed tile even when ItemSelecting vetoed selecting it.
				axisItem.Select();
			}

			raiseItemMouseEvent(mItemMouseDown, sender, e);
		}

		private void axisItem_ItemMouseUp(object sender, MouseEventArgs e)
		{
			raiseItemMouseEvent(mItemMouseUp, sender, e);
		}

		private void axisItem_ItemMouseClick(object sender, MouseEventArgs e)
		{
			raiseItemMouseEvent(mItemMouseClick, sender, e);
		}

		private void axisItem_ItemMouseDoubleClick(object sender, MouseEventArgs e)
		{
			raiseItemMouseEvent(mItemMouseDoubleClick, sender, e);
		}

		private bool raiseItemSelectingEvent(AxisSelectorItem axisItem)
		{
			bool result = true;
			// Copies the delegate before testing and calling it; without subscribers the selection
			// is always allowed.
			var handler = mItemSelecting;
			if (handler != null)
			{
				var args = new ItemSelectingEventArgs(axisItem);
				handler(this, args);
				// All handlers share one args object, so the Cancel value left after the last
				// handler runs decides the result.
				result = !args.Cancel;
			}
			return result;
		}

		private void raiseSelectItemChangedEvent()
		{
			// Sends an empty EventArgs; subscribers read SelectedItem to learn the new selection.
			var handler = mSelectItemChanged;
			if (handler != null)
				handler(this, new EventArgs());
		}

		private void raiseItemMouseEvent(EventHandler<ItemMouseEventArgs> eventHandler, object axisItem, MouseEventArgs e)
		{
			// Handlers receive this control as sender, with the tile in Item.
			if (eventHandler != null)
				eventHandler(this, new ItemMouseEventArgs((AxisSelectorItem)axisItem, e));
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		private IContainer components;
		private FlowLayoutPanel dItemContainer;

		private void InitializeComponent()
		{
			this.dItemContainer = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// dItemContainer
			// 
			this.dItemContainer.AutoScroll = true;
			this.dItemContainer.BackColor = System.Drawing.Color.Transparent;
			this.dItemContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dItemContainer.Location = new System.Drawing.Point(0, 0);
			this.dItemContainer.Name = "dItemContainer";
			this.dItemContainer.Padding = new System.Windows.Forms.Padding(1);
			this.dItemContainer.Size = new System.Drawing.Size(600, 85);
			this.dItemContainer.TabIndex = 0;
			this.dItemContainer.WrapContents = false;
			// 
			// AxisSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.dItemContainer);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "AxisSelector";
			this.Size = new System.Drawing.Size(600, 85);
			this.ResumeLayout(false);

		}

		#endregion

		#region ItemSelectingEventArgs

		/// <summary>
		/// <see cref="AxisSelector.ItemSelecting"/> イベントで使用する引数
		/// </summary>
		public class ItemSelectingEventArgs : CancelEventArgs
		{
			public ItemSelectingEventArgs(AxisSelectorItem item)
			{
				Item = item;
			}
			/// <summary>
			/// イベントが発生した項目
			/// </summary>
			public AxisSelectorItem Item { get; private set; }
		}

		#endregion

		#region ItemMouseEventArgs

		/// <summary>
		/// <see cref="AxisSelector"/> の各項目のマウスに伴うイベントが発生した時に使用する引数
		/// </summary>
		public class ItemMouseEventArgs : MouseEventArgs
		{
			/// <summary>
			/// Copies button, click count, position and wheel delta from the tile's own mouse event
			/// unchanged.
			/// </summary>
			public ItemMouseEventArgs(AxisSelectorItem item, MouseEventArgs e)
				: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
			{
				Item = item;
			}
			/// <summary>
			/// イベントが発生した項目
			/// </summary>
			public AxisSelectorItem Item { get; private set; }
		}

		#endregion
	}
}
