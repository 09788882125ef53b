/*
 * Fills a RadioButtonBox with one radio item per table row, taking each item's name and value from
 * the row and its image by position from an image array. Setting SourceTableItems or SourceImages
 * to a different object rebuilds all items through updateItems, which builds them with
 * getDataSourceRadioItems. SelectedTableValue maps between the selected item and its string value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS02000.Common.EditControls
{
    /// <summary>
    /// テーブルの値をデータソースとした使用者がラジオボタンを選択する{@link TableItemRadioBox}クラスの定義
    /// 
    /// <see cref="RadioButtonBox"/>所謂ラジオボタンをテーブルの値をデータソースとして、マウス操作で選択可能とするクラスである。
    /// </summary>
    public partial class TableItemRadioBox : RadioButtonBox
    {
        /// <summary>
        /// データソースであるテーブルの値のメンバ変数
        /// </summary>
        private object sourceTableItems;

        /// <summary>
        /// ラジオボタンの項目に対応する画像のメンバ変数
        /// </summary>
        private Image[] sourceImages;

        /// <summary>
        /// デザイナモデルのクラスの初期化
        /// </summary>
        public TableItemRadioBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データソースであるテーブルの値のプロパティ
        /// </summary>
        [DefaultValue(null)]
        [Category("TableItemRadioBox")]
        [Description("データソースとなるテーブルを設定・取得する。")]
        public object SourceTableItems
        {
            get
            {
                return sourceTableItems;
            }

            set
            {
                // This compares references, so assigning the same table again does not rebuild,
                // and edits made inside it stay hidden until a different object is set.
                if (sourceTableItems != value)
                {
                    sourceTableItems = value;
                    updateItems();
                }
            }
        }

        /// <summary>
        /// テーブル値により現在の選択項目を設定・取得するプロパティ
        /// </summary>
        [DefaultValue(null)]
        [Category("TableItemRadioBox")]
        [Description("テーブル値により現在の選択項目を設定・取得する。")]
        public string SelectedTableValue
        {
            get
            {
                // Gives null both when nothing is selected and when the selected value is not a
                // string.
                return (SelectedItem == null) ? null : SelectedItem.Value as string;
            }

            set
            {
                // Selects the first item with an equal value; a value that matches no item sets
                // SelectedItem to null.
                SelectedItem = Items.FirstOrDefault(item => Equals(item.Value, value));
            }
        }

        /// <summary>
        /// テーブルとしてデータソースを設定するためのラジオ項目に対応する画像のプロパティ
        /// </summary>
        [DefaultValue(null)]
        [Category("TableItemRadioBox")]
        [Description("項目に対応する画像の配列を設定・取得する。")]
        public Image[] SourceImages
        {
            get
            {
                return sourceImages;
            }

            set
            {
                if (sourceImages != value)
                {
                    sourceImages = value;
                    updateItems();
                }
            }
        }

        /// <summary>
        /// 画像付きラジオボックス要素の更新
        /// </summary>
        private void updateItems()
        {
            try
            {
                // Layout stays suspended while the items are cleared and refilled, and the finally
                // block resumes it even if building the items throws.
                SuspendLayout();

                Items.Clear();

                var items = getDataSourceRadioItems();
                if (items == null) return;

                Items.AddRange(items);
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// データソースをもとにしたラジオ候補ボタン要素の取得
        /// 
        /// データソースであるコレクションが<see cref="DSTableItemManager.ContextTableItemsDataTable"/>クラスによるデータテーブルであった場合取得し、
        /// 且つ、ラジオボタンに対応する画像が登録される場合、画像とラジオボタンをもとにしたラジオボタンボックスの要素を取得する。
        /// データテーブルでない場合は<see cref="DSTableItemManager.ContextTableItemsRow"/>クラスによるデータ行の列挙を取得する。
        /// </summary>
        /// <returns><see cref="RadioButtonBox.RadioItem"/>クラスによるラジオボックス項目要素を順序付き列挙で返す</returns>
        private System.Collections.Generic.IEnumerable<RadioButtonBox.RadioItem> getDataSourceRadioItems()
        {
            // Gives the image at the item's sorted position, or null when no array is set or the
            // position is past its end, so there can be fewer images than rows.
            Func<int, Image> imgSelector = idx =>
            {
                Image bm = null;
                if (sourceImages != null && (0 <= idx && idx < sourceImages.Length)) bm = sourceImages[idx];
                return bm;
            };

            // Starts as an empty sequence of the same anonymous type, so a null or unsupported
            // source gives no items.
            var tableItems = Enumerable.Repeat(new { Name = string.Empty, Value = string.Empty, }, 0);
            var contextTableItemsDataTable = sourceTableItems as DSTableItemManager.ContextTableItemsDataTable;
            var contextTableItemsRows = sourceTableItems as System.Collections.Generic.IEnumerable<DSTableItemManager.ContextTableItemsRow>;
            if (contextTableItemsDataTable != null || contextTableItemsRows != null)
            {
                var rows = contextTableItemsRows ?? contextTableItemsDataTable.Rows.Cast<DSTableItemManager.ContextTableItemsRow>();
                tableItems = rows.Select(tableItem => new { tableItem.Name, tableItem.Value, });
            }

            // Items are sorted by Value before indexing, so images follow the sorted order rather
            // than row order: for rows valued B then A, A gets image 0 and B gets image 1.
            return tableItems.OrderBy(v => v.Value).Select((item, i) => new RadioItem(item.Name, item.Value, imgSelector(i)));
        }
    }
}
