/*
 * Replaces the font family in a DataGridView's five grid-level default cell styles, keeping each
 * font's size, style and unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class DataGridViewExtension {
        public static void ResetCellFontFamily(this DataGridView self) {
            var dgcStyle = new DataGridViewCellStyle();
            // Falls back to Control.DefaultFont when a freshly built cell style has no font.
            Font ctrlFont = dgcStyle.Font ?? Control.DefaultFont;
            self.ResetCellFontFamily(ctrlFont.FontFamily);
        }
        public static void ResetCellFontFamily(this DataGridView self, FontFamily fontFamily) {
            var uncapFontFamily = new Action<DataGridViewCellStyle>((cellStyle) => {
                // Styles with no font of their own are left unset, so they keep inheriting rather
                // than gaining an explicit font.
                if (cellStyle != null && cellStyle.Font != null && !fontFamily.Equals(cellStyle.Font.FontFamily)) {
                    cellStyle.Font = cellStyle.Font.ToOtherFamily(fontFamily);
                }
            });
            uncapFontFamily(self.AlternatingRowsDefaultCellStyle);
            uncapFontFamily(self.ColumnHeadersDefaultCellStyle);
            uncapFontFamily(self.DefaultCellStyle);
            uncapFontFamily(self.RowHeadersDefaultCellStyle);
            // Only these grid-level styles change; per-column and per-cell styles are not visited.
            uncapFontFamily(self.RowsDefaultCellStyle);
        }
    }
}
