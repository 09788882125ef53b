/*
 * Combo box column whose cells can be shown greyed out. The column installs a
 * DataGridViewComboBoxExCell template. At each paint the cell picks disabled or normal drawing
 * from its Enabled flag and the row's ReadOnly state, and sets its own ReadOnly to match. The
 * disabled look is a flat background, a border, a disabled drop-down button sized from arrowSize,
 * and grey text laid out by FromCellStyle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020 {

    /// <summary>
    /// Combo box cell drawn greyed and made read-only when disabled. EnabledValue defaults to
    /// false, so a cell, shared or not, stays disabled until Enabled is set true.
    /// </summary>
    public class DataGridViewComboBoxExCell : DataGridViewComboBoxCell {
        /// <summary>
        /// Fixed 17x18-pixel drop-down button size, not scaled with the cell height.
        /// </summary>
        private Size arrowSize;
        private bool EnabledValue;

        // コンストラクタ
        public DataGridViewComboBoxExCell() : base() {
            this.arrowSize = new Size(17, 18);
        }

        public bool Enabled {
            get {
                return EnabledValue;
            }
            set {
                EnabledValue = value;
            }
        }

        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts) {
            // The test uses the rowIndex argument, so shared cells painted for a real row also
            // take the disabled path, since they still hold EnabledValue false.
            if ((rowIndex > -1 && this.EnabledValue == false) || (this.OwningRow.GetState(rowIndex) & DataGridViewElementStates.ReadOnly) != 0) {
                // ReadOnly is rewritten on every paint of an unshared row. Editability follows Enabled and the row
                // state, and any ReadOnly set elsewhere is replaced at the next paint.
                if (this.RowIndex > -1) this.ReadOnly = true;
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background) {
                    using (SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor)) {
                        graphics.FillRectangle(cellBackground, cellBounds);
                    }
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border) {
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
                // ComboBoxRenderer needs visual styles. Without them, ControlPaint draws a classic
                // inactive combo button instead, one pixel narrower, two shorter and one lower.
                if (ComboBoxRenderer.IsSupported) {
                    // The button hugs the right edge with a 2-pixel gap: in a 120-pixel-wide cell
                    // at (0,0) it spans (101,1) to (118,19).
                    Rectangle buttonArea = new Rectangle(cellBounds.X + cellBounds.Width - arrowSize.Width - 2, cellBounds.Y + 1, arrowSize.Width, arrowSize.Height);
                    ComboBoxRenderer.DrawDropDownButton(graphics, buttonArea, System.Windows.Forms.VisualStyles.ComboBoxState.Disabled);
                } else {

                    Rectangle buttonArea = new Rectangle(cellBounds.X + cellBounds.Width - arrowSize.Width - 2, cellBounds.Y + 2, arrowSize.Width - 1, arrowSize.Height - 2);
                    ControlPaint.DrawComboButton(graphics, buttonArea, ButtonState.Inactive);
                }
                if (formattedValue is String) {
                    // Text uses the whole cell shifted 1 pixel right, in the grid's font and
                    // GrayText; a null or non-string value draws no text.
                    Rectangle buttonAdjustment = cellBounds;
                    buttonAdjustment.X += 1;

                    TextRenderer.DrawText(graphics, (string)formattedValue, this.DataGridView.Font, buttonAdjustment, SystemColors.GrayText, this.FromCellStyle(cellStyle));
                }
            } else {
                // Leaving the disabled state releases ReadOnly for unshared cells before the stock
                // painting runs.
                if (this.RowIndex > -1) this.ReadOnly = false;
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
        /// <summary>
        /// Same mapping as the button cell's: Left and Top are zero flags. For example,
        /// BottomCenter with WrapMode True gives Bottom | HorizontalCenter | WordBreak, and a null
        /// style returns Default.
        /// </summary>
        private TextFormatFlags FromCellStyle(DataGridViewCellStyle style) {
            TextFormatFlags flags = TextFormatFlags.Default;
            if (style == null) return flags;
            switch (style.Alignment) {
            case DataGridViewContentAlignment.TopLeft:
                flags = flags | TextFormatFlags.Left | TextFormatFlags.Top;
                break;
            case DataGridViewContentAlignment.TopCenter:
                flags = flags | TextFormatFlags.HorizontalCenter;
                break;
            case DataGridViewContentAlignment.TopRight:
                flags = flags | TextFormatFlags.Right;
                break;
            case DataGridViewContentAlignment.MiddleLeft:
                flags = flags | TextFormatFlags.VerticalCenter;
                break;
            case DataGridViewContentAlignment.MiddleCenter:
                flags = flags | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                break;
            case DataGridViewContentAlignment.MiddleRight:
                flags = flags | TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                break;
            case DataGridViewContentAlignment.BottomLeft:
                flags = flags | TextFormatFlags.Bottom;
                break;
            case DataGridViewContentAlignment.BottomCenter:
                flags = flags | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                break;
            case DataGridViewContentAlignment.BottomRight:
                flags = flags | TextFormatFlags.Bottom | TextFormatFlags.Right;
                break;
            }
            if (style.WrapMode == DataGridViewTriState.True) {
                flags = flags | TextFormatFlags.WordBreak;
            } else {
                flags = flags | TextFormatFlags.WordEllipsis;
            }
            return flags;
        }
    }

    //DataGridViewComboBoxExColumn
    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn {
        public DataGridViewComboBoxExColumn()
            : base() {
            // Every row the grid adds takes its cell from this template.
            this.CellTemplate = new DataGridViewComboBoxExCell();
        }
    }
}
