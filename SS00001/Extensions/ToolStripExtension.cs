/*
 * Replaces the font family of every ToolStrip item, recursing into drop-down items and keeping
 * each font's other properties.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class ToolStripExtension {
        public static void ResetItemFontFamily(this ToolStrip self) {
            // A temporary ToolStrip, disposed afterwards, supplies the default family for
            // ToolStrip fonts.
            using (var ctrlDefParent = new ToolStrip()) {
                var ctrlFont = ctrlDefParent.Font ?? Control.DefaultFont;
                self.ResetItemFontFamily(ctrlFont.FontFamily);
            }
        }
        public static void ResetItemFontFamily(this ToolStrip self, FontFamily fontFamily) {
            // Declaring the delegate first lets the lambda call itself for nested collections.
            Action<ToolStripItemCollection> resetItemFont = null;
            resetItemFont = (itemCollection) => {
                foreach (var item in itemCollection.OfType<ToolStripItem>()) {
                    // Only items whose family differs get a new Font.
                    if (!fontFamily.Equals(item.Font.FontFamily)) {
                        item.Font = item.Font.ToOtherFamily(fontFamily);
                    }
                    var itemAsDropDown = item as ToolStripDropDownItem;
                    if (itemAsDropDown != null) {
                        // Drop-down items are handled depth-first, so nested menus at any depth
                        // are reached.
                        resetItemFont(itemAsDropDown.DropDownItems);
                    }
                }
            };
            resetItemFont(self.Items);
        }
    }
}
