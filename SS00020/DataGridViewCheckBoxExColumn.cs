/*
 * Check box column whose cells can be drawn as a disabled glyph. The column installs a
 * DataGridViewCheckBoxExCell template. A cell whose Enabled is false, or which is unshared in a
 * ReadOnly row, fills its background, draws its border and paints a disabled check box placed by
 * the cell style's alignment. Any other cell uses the stock painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CalvaVik.SetupSystem.SS00020
{

    public class DataGridViewCheckBoxExCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Defaults to true.
        /// </summary>
        bool isEnable = true;

        // コンストラクタ
        public DataGridViewCheckBoxExCell()
            : base()
        {
        }

        public bool Enabled
        {
            get
            {
                return isEnable;
            }
            set
            {
                isEnable = value;
            }
        }
        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Unlike the button and combo box cells, Enabled false disables even a shared cell.
            // The row's ReadOnly flag is read only once the cell is unshared (RowIndex above -1),
            // so OwningRow is not touched for shared cells.
            if ((this.RowIndex > -1 && this.OwningRow.ReadOnly == true) || !isEnable)
            {

                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    using (System.Drawing.SolidBrush cellBackground
                        = new System.Drawing.SolidBrush(cellStyle.BackColor))
                    {
                        graphics.FillRectangle(cellBackground, cellBounds);
                    }
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }

                // Value holds a CheckState when ThreeState is set, and a bool otherwise; any other value, such as null, is drawn unchecked.
                CheckBoxState cbstate = CheckBoxState.UncheckedDisabled;
                if (ThreeState)
                {
                    if (value is CheckState && (CheckState)value == CheckState.Checked)
                    {
                        cbstate = CheckBoxState.CheckedDisabled;
                    }
                    else if (!(value is CheckState) || (CheckState)value == CheckState.Unchecked)
                    {
                        cbstate = CheckBoxState.UncheckedDisabled;
                    }
                    else
                    {
                        // Reached only for CheckState.Indeterminate, which is drawn as the mixed
                        // glyph.
                        cbstate = CheckBoxState.MixedDisabled;
                    }
                }
                else
                {
                    if (value is Boolean && (Boolean)value)
                    {
                        cbstate = CheckBoxState.CheckedDisabled;
                    }
                    else
                    {
                        cbstate = CheckBoxState.UncheckedDisabled;
                    }
                }
                Size s;
                // Glyph size comes from the renderer for the chosen state, so placement follows
                // the current visual style.
                s = CheckBoxRenderer.GetGlyphSize(graphics, cbstate);
                // The start point sits one pixel above the cell's top; with NotSet alignment no
                // case matches, and the glyph is drawn there at the left edge.
                Point offsetPoint = new Point(cellBounds.X, cellBounds.Y - 1);
                // Left and right placements inset 3 pixels and bottom ones 2, except MiddleRight,
                // which sits flush right. For example, MiddleCenter in a 60x22 cell at (0,0) with
                // a 13x13 glyph gives X = 0 + 30 - 6 = 24 and Y = -1 + 11 - 6 = 4.
                switch (cellStyle.Alignment)
                {
                    case DataGridViewContentAlignment.TopLeft:
                        offsetPoint.X += 3;
                        offsetPoint.Y += 3;
                        break;
                    case DataGridViewContentAlignment.TopCenter:
                        offsetPoint.X += cellBounds.Width / 2 - s.Width / 2;
                        offsetPoint.Y += 3;
                        break;
                    case DataGridViewContentAlignment.TopRight:
                        offsetPoint.X += cellBounds.Width - s.Width - 3;
                        offsetPoint.Y += 3;
                        break;
                    case DataGridViewContentAlignment.MiddleLeft:
                        offsetPoint.X += 3;
                        offsetPoint.Y += cellBounds.Height / 2 - s.Height / 2;
                        break;
                    case DataGridViewContentAlignment.MiddleCenter:
                        offsetPoint.X += cellBounds.Width / 2 - s.Width / 2;
                        offsetPoint.Y += cellBounds.Height / 2 - s.Height / 2;
                        break;
                    case DataGridViewContentAlignment.MiddleRight:
                        offsetPoint.X += cellBounds.Width - s.Width;
                        offsetPoint.Y += cellBounds.Height / 2 - s.Height / 2;
                        break;
                    case DataGridViewContentAlignment.BottomLeft:
                        offsetPoint.X += 3;
                        offsetPoint.Y += cellBounds.Height - s.Height - 2;
                        break;
                    case DataGridViewContentAlignment.BottomCenter:
                        offsetPoint.X += cellBounds.Width / 2 - s.Width / 2;
                        offsetPoint.Y += cellBounds.Height - s.Height - 2;
                        break;
                    case DataGridViewContentAlignment.BottomRight:
                        offsetPoint.X += cellBounds.Width - s.Width - 3;
                        offsetPoint.Y += cellBounds.Height - s.Height - 2;
                        break;
                }

                // Only the glyph is drawn; the formatted value and error text are not painted on
                // this path.
                CheckBoxRenderer.DrawCheckBox(graphics, offsetPoint, cbstate);
            }
            else
            {
                // Enabled cells in editable rows keep the stock drawing.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
    }

    public class DataGridViewCheckBoxExColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxExColumn()
            : base()
        {
            // Setting the template here means every row the grid adds gets an extended cell.
            this.CellTemplate = new DataGridViewCheckBoxExCell();
        }
    }
}
