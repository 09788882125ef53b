/*
 * Button column whose cells can be shown greyed out. The column installs a
 * DataGridViewButtonExCell template. Each cell draws itself as a disabled push button with grey
 * text when it is unshared with Enabled false, or when its row is in the ReadOnly state; otherwise
 * the stock button painting runs. FromCellStyle turns the cell style's alignment and wrap mode
 * into text flags for that grey text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020 {

    public class DataGridViewButtonExCell : DataGridViewButtonCell {
        /// <summary>
        /// Defaults to true, so cells paint normally until Enabled is cleared.
        /// </summary>
        bool isEnable = true;

        public DataGridViewButtonExCell() : base() {
        }

        public bool Enabled {
            get {
                return isEnable;
            }
            set {
                isEnable = value;
            }
        }
        /// <summary>
        /// The grid copies cells from the column's CellTemplate with Clone; Enabled is carried onto
        /// the copy, so a template set to false yields disabled cells.
        /// </summary>
        public override object Clone() {
            DataGridViewButtonExCell dgvc = (DataGridViewButtonExCell)base.Clone();
            dgvc.Enabled = Enabled;
            return dgvc;
        }
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            // A shared cell has RowIndex -1, so its Enabled flag is not consulted; the row's
            // ReadOnly state, read with the rowIndex being painted, applies either way.
            if ((this.RowIndex > -1 && !this.isEnable) || (this.OwningRow.GetState(rowIndex) & DataGridViewElementStates.ReadOnly) != 0) {
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background) {
                    using (SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor)) {
                        graphics.FillRectangle(cellBackground, cellBounds);
                    }
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border) {
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
                Rectangle buttonArea = cellBounds;
                // BorderWidths gives the left and top widths in X and Y and the right and bottom
                // widths in Width and Height. For example, a 100x22 cell at (0,0) with 1-pixel
                // right and bottom borders yields a button area of (0,0,99,21).
                Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
                buttonArea.X += buttonAdjustment.X;
                buttonArea.Y += buttonAdjustment.Y;
                buttonArea.Height -= buttonAdjustment.Height;
                buttonArea.Width -= buttonAdjustment.Width;
                ButtonRenderer.DrawButton(graphics, buttonArea, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
                // Text is drawn with the grid's font rather than the cell style's; a null or
                // non-string value leaves the button blank.
                if (formattedValue is String) {
                    TextRenderer.DrawText(graphics, (string)formattedValue, this.DataGridView.Font, buttonArea, SystemColors.GrayText, this.FromCellStyle(cellStyle));
                }
            } else {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
        /// <summary>
        /// TextFormatFlags.Left and Top are zero, so left and top placement come from Default. For
        /// example, MiddleRight with WrapMode False gives Right | VerticalCenter | WordEllipsis. A
        /// null style returns Default with no wrap flag, and NotSet alignment adds nothing.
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
            // NotSet and False both end in WordEllipsis; only True wraps.
            if (style.WrapMode == DataGridViewTriState.True) {
                flags = flags | TextFormatFlags.WordBreak;
            } else {
                flags = flags | TextFormatFlags.WordEllipsis;
            }
            return flags;
        }
    }

    //DataGridViewButtonExColumn
    public class DataGridViewButtonExColumn : DataGridViewButtonColumn {
        public DataGridViewButtonExColumn() : base() {
            this.CellTemplate = new DataGridViewButtonExCell();
        }
    }
}
