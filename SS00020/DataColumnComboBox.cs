/*
 * Draws each combo box item as fixed-width columns, and each column shows one named property of
 * the item, read through TypeDescriptor. When no columns are defined, drawDefault shows the
 * DisplayMember property or, if DisplayMember is empty, ToString. In the edit area, a non-empty
 * EditLabelFormat replaces the columns with a composite format string that receives one argument
 * per column, in column order. DrawMode and the formatting properties are fixed by the constructor
 * and hidden behind properties that ignore assignments. ComboBoxDataColumn describes one column,
 * and ComboBoxDataColumnCollection holds them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.ObjectModel;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// Column表示対応コンボボックス
    /// </summary>
    [Description("カラム表示コンボボックス")]
    [ToolboxBitmap(typeof(ComboBox))]
    public class DataColumnComboBox : ComboBox
    {
        #region member
        /// <summary>
        /// Column情報保持メンバ
        /// </summary>
        private ComboBoxDataColumnCollection mColumns = new ComboBoxDataColumnCollection();
        #endregion

        /// <summary>
        /// DataColumnComboBoxのインスタンスを初期化します。
        /// </summary>
        /// <remarks>OwnerDrawは<see cref="DrawMode.OwnerDrawFixed"/>に設定されます</remarks>
        public DataColumnComboBox()
        {
            // The base setters are called explicitly because the hiding properties below discard
            // assignments.
            base.DrawMode = DrawMode.OwnerDrawFixed;
            base.FormattingEnabled = false;
            base.FormatString = null;
            base.FormatInfo = null;
            this.SeparatorVisible = false;
            this.SeparatorColor = Color.Black;
            // Separators start hidden and black, and the edit label starts with no format, so by
            // default the edit area draws columns.
            this.EditLabelFormat = null;
        }


        /// <summary>
        /// Columnに対応するデータ情報を保持したCollection
        /// </summary>
        [Category("DataColumnComboBox"),
            Description("コンボボックスで表示するカラム情報のコレクション"),
            Browsable(false)]
        public ComboBoxDataColumnCollection Columns
        {
            // The same collection instance is returned each time, so columns added to it take
            // effect on the next paint.
            get
            {
                return this.mColumns;
            }
        }

        /// <summary>
        /// カラムセパレータの表示有無を取得または設定します。
        /// </summary>
        [Category("DataColumnComboBox"),
            Description("カラムのセパレータを表示するか否かを取得または設定する。")]
        public bool SeparatorVisible
        {
            get;
            set;
        }

        /// <summary>
        /// カラムセパレータの表示色を取得または設定します。
        /// </summary>
        [Category("DataColumnComboBox"),
            Description("カラムのセパレータを表示する場合の表示色を取得または設定する。")]
        public Color SeparatorColor
        {
            get;
            set;
        }

        /// <summary>
        /// 編集ラベルの書式を指定文字列の書式に従って取得・設定します。
        /// </summary>
        /// <remarks>
        /// nullまたはstring.emptyの場合はカラムの内容が使用されます。
        /// DataColumnComboBox描画時はColumnがない場合はDisplayMemberの内容が使用されます。
        /// </remarks>
        [Category("DataColumnComboBox"),
            Description("コンボボックスの選択項目の表示書式文字列を指定する。")]
        public string EditLabelFormat
        {
            get;
            set;
        }

        /// <summary>
        /// OwnerDrawを取得します。
        /// </summary>
        /// <remarks>
        /// このクラスでは<see cref="DrawMode.OwnerDrawFixed"/>固定です。
        /// </remarks>
        [Browsable(false),
            DefaultValue(DrawMode.OwnerDrawFixed),
            EditorBrowsable(EditorBrowsableState.Never),
            Obsolete("このクラスではこのプロパティをサポートしません。使用しないでください。")]
        public new DrawMode DrawMode
        {
            get
            {
                // Always reports OwnerDrawFixed, which the constructor set on the base.
                return DrawMode.OwnerDrawFixed;
            }
            set
            {
                // 仕様により変更不可
            }
        }

        /// <summary>
        /// このクラスではこのプロパティをサポートしません。
        /// </summary>
        [Browsable(false),
            Obsolete("このクラスではこのプロパティをサポートしません。使用しないでください。"),
            EditorBrowsable(EditorBrowsableState.Never),
            DefaultValue(false)]
        public new bool FormattingEnabled
        {
            get
            {
                return false;
            }
            set
            {
                // 仕様により値は変更不可
            }
        }

        /// <summary>
        /// このクラスではこのプロパティをサポートしません。
        /// </summary>
        [Obsolete("このクラスではこのプロパティをサポートしません。使用しないでください。"),
            DefaultValue(null),
            Browsable(false),
            EditorBrowsable(EditorBrowsableState.Never)]
        public new string FormatString
        {
            get
            {
                return null;
            }
            set
            {
                // 仕様により値は変更不可
            }
        }

        /// <summary>
        /// このクラスではこのプロパティをサポートしません。
        /// </summary>
        [Obsolete("このクラスではこのプロパティをサポートしません。使用しないでください。"),
            DefaultValue(null),
            Browsable(false),
            EditorBrowsable(EditorBrowsableState.Never)]
        public new IFormatProvider FormatInfo
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// コントロールの描画処理を行います。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // 描画対象のアイテムがない場合は既定の処理のみ行う。
            if (e.Index < 0 || this.Items.Count <= e.Index)
            {
                // Indexes outside the item list, such as an empty edit area, get only the base
                // handling.
                base.OnDrawItem(e);

                return;
            }

            // The background is not painted while the item is disabled.
            if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled)
            {
                e.DrawBackground();
            }

            // Without columns, drawing falls back to drawDefault.
            if (this.mColumns.Count <= 0)
            {
                this.drawDefault(e);
            }
            else
            {
                object item = this.Items[e.Index];
                // Properties are looked up by name on each item, so items of different types can
                // supply different values; a missing name gives null.
                PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(item);
                // オーナードローテキスト色
                Brush drawBrush = new SolidBrush(e.ForeColor);
                // テキスト書式設定
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.None;
                // NoClip and NoWrap keep text on one line, and it can draw past its column.
                sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

                using (drawBrush)
                using (sf)
                {
                    // The format is used only for the edit area. For example, "{0} - {1}" with
                    // columns Code and Name and an item where Code=3 and Name="X" draws "3 - X".
                    if ((e.State & DrawItemState.ComboBoxEdit) != 0 && this.EditLabelFormat != null && this.EditLabelFormat != string.Empty)
                    {
                        object[] originalDataList = new object[this.mColumns.Count];
                        for (int i = 0; i < this.mColumns.Count; i++)
                        {
                            PropertyDescriptor dataProp = descriptors[this.mColumns[i].DataPropertyName];
                            object originalData = null;
                            if (dataProp != null)
                            {
                                originalData = dataProp.GetValue(item);
                            }
                            originalDataList[i] = originalData;
                        }
                        // A missing property passes null, which String.Format shows as empty. A
                        // placeholder index that reaches or exceeds the column count throws
                        // FormatException.
                        string itemContent = string.Format(this.EditLabelFormat, originalDataList);
                        e.Graphics.DrawString(itemContent,
                                              e.Font,
                                              drawBrush,
                                              e.Bounds,
                                              sf);
                    }
                    else
                    {
                        /* カラム線 */
                        Pen separaterPen = null;
                        if (this.SeparatorVisible)
                        {
                            separaterPen = new Pen(this.SeparatorColor);
                        }
                        // Columns are placed from x=0 across the drawing surface. With widths 30
                        // and 50, the first column covers 0–30, a separator is drawn at 30, and
                        // the second covers 30–80.
                        int drawColumnPosition = 0;
                        foreach (ComboBoxDataColumn column in this.Columns)
                        {
                            // A separator is drawn at the left edge of every column except the
                            // first.
                            if (separaterPen != null && 0 < drawColumnPosition)
                            {
                                e.Graphics.DrawLine(separaterPen,
                                                    drawColumnPosition, e.Bounds.Top,
                                                    drawColumnPosition, e.Bounds.Bottom);
                            }
                            // オーナードローデータ参照位置
                            PropertyDescriptor dataProp = descriptors[column.DataPropertyName];

                            // オーナードローデータ参照対象が存在しない場合は何もしない。
                            if (dataProp != null)
                            {
                                Rectangle drawPosition = new Rectangle(drawColumnPosition,
                                                                       e.Bounds.Top,
                                                                       column.Width,
                                                                       e.Bounds.Height);
                                // Padding shrinks the text rectangle. For example, Width 30 with
                                // padding 2 on every side gives a rectangle starting 2 pixels in
                                // and 26 wide.
                                drawPosition.X += column.Padding.Left;
                                drawPosition.Y += column.Padding.Top;
                                drawPosition.Width -= column.Padding.Horizontal;
                                drawPosition.Height -= column.Padding.Vertical;

                                string itemContent = Convert.ToString(dataProp.GetValue(item));
                                e.Graphics.DrawString(itemContent,
                                                      e.Font,
                                                      drawBrush,
                                                      drawPosition,
                                                      sf);
                            }
                            // The position advances even when the property is missing, so the
                            // following columns keep their places.
                            drawColumnPosition += column.Width;
                        }
                        if (separaterPen != null)
                        {
                            separaterPen.Dispose();
                        }
                    }
                }
            }

            // The base call comes after the custom drawing, so the DrawItem event sees what has
            // already been drawn.
            base.OnDrawItem(e);
        }

        /// <summary>
        /// デフォルトの描画処理を行います。
        /// </summary>
        /// <param name="e">イベント引数</param>
        private void drawDefault(DrawItemEventArgs e)
        {
            // An empty DisplayMember uses ToString; a DisplayMember that names no property of the
            // item draws nothing.
            object item = this.Items[e.Index];
            string itemDisplayMemberValue = null;
            if (this.DisplayMember == null || this.DisplayMember == string.Empty)
            {
                itemDisplayMemberValue = item.ToString();
            }
            else
            {
                PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(item);
                PropertyDescriptor property = descriptors[this.DisplayMember];
                if (property != null)
                {
                    itemDisplayMemberValue = Convert.ToString(property.GetValue(item));
                }
            }

            if (itemDisplayMemberValue != null)
            {
                using(SolidBrush drawBrush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(itemDisplayMemberValue, e.Font, drawBrush, e.Bounds);
                }
            }
        }
    }

    /// <summary>
    /// <see cref="DataColumnComboBox"/>のColumn内容を指定します。
    /// </summary>
    public class ComboBoxDataColumn
    {
        /// <summary>
        /// デフォルトのカラム幅
        /// </summary>
        public const int DEFAULT_COLUMN_WIDTH = 30;

        /// <summary>
        /// Uses the default width of 30 and zero padding.
        /// </summary>
        public ComboBoxDataColumn(string propertyName)
            : this(propertyName, DEFAULT_COLUMN_WIDTH)
        {
        }

        public ComboBoxDataColumn(string propertyName, int width)
            : this(propertyName, width, new Padding(0))
        {
        }

        /// <summary>
        /// Values are stored as given; the drawing code does not check them for width or padding.
        /// </summary>
        public ComboBoxDataColumn(string propertyName, int width, Padding padding)
        {
            this.DataPropertyName = propertyName;
            this.Width = width;
            this.Padding = padding;
        }
        /// <summary>
        /// 表示データのプロパティ名を取得・設定します。
        /// </summary>
        public String DataPropertyName
        {
            get;
            set;
        }

        /// <summary>
        /// カラムの幅を取得・設定します。
        /// </summary>
        public int Width
        {
            get;
            set;
        }

        /// <summary>
        /// カラム内部のパディングを取得・設定します。
        /// </summary>
        /// <remarks>
        /// 実サイズは Width - Left - RightからPadding.Left分シフトした矩形とHeight - Bottom - Topから、Padding.Top移動した矩形となる。
        /// </remarks>
        public Padding Padding { get; set; }
    }

    /// <summary>
    /// <see cref="ComboBoxDataColumn"/>のコレクションを保持します。
    /// </summary>
    public class ComboBoxDataColumnCollection : Collection<ComboBoxDataColumn>
    {
    }
}
