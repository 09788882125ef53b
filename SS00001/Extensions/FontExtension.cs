/*
 * Creates a new Font in another family that copies the size, style, unit, GDI character set and
 * vertical flag of the source, returning null for a null source.
 */
using System.Drawing;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class FontExtension {
        public static Font ToOtherFamily(this Font self, FontFamily fontFamily) {
            if (self == null) return null;
            // Each call builds a new Font object that the caller owns.
            return new Font(fontFamily, self.Size, self.Style, self.Unit, self.GdiCharSet, self.GdiVerticalFont);
        }
        public static Font ToOtherFamily(this Font self, string familyName) {
            if (self == null) return null;
            return new Font(familyName, self.Size, self.Style, self.Unit, self.GdiCharSet, self.GdiVerticalFont);
        }
    }
}
