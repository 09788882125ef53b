/*
 * Blends a translucent overlay color onto a base color by mixing each RGB channel linearly with an
 * alpha weight. The result keeps the base color's own alpha, so only R, G and B change.
 */
using System;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class ColorExtension {
        /// <remarks>半透明による重ね合わせの色を取得する</remarks>
        public static Color GetBlendColor(this Color baseColor, Color alphaColor) {
            // The overlay's own alpha channel is used as the weight, so an opaque overlay returns
            // the overlay's RGB and a fully transparent one returns the base RGB.
            return GetBlendColor(baseColor, alphaColor.A, alphaColor);
        }
        /// <remarks>半透明による重ね合わせの色を取得する</remarks>
        public static Color GetBlendColor(this Color baseColor, byte alpha, Color alphaColor) {
            // The weight runs from 0.0 for alpha 0 to 1.0 for alpha 255, so each mixed channel
            // stays within 0 to 255 and Convert.ToByte does not overflow.
            var rateA = (float)alpha / 255f;

            // Example: alpha 128 gives a weight of about 0.502, so a base R of 0 under an overlay
            // R of 255 gives round(255 × 0.502) = 128.
            var r = Convert.ToByte(Math.Round(baseColor.R * (1 - rateA) + alphaColor.R * rateA));
            var g = Convert.ToByte(Math.Round(baseColor.G * (1 - rateA) + alphaColor.G * rateA));
            var b = Convert.ToByte(Math.Round(baseColor.B * (1 - rateA) + alphaColor.B * rateA));

            Color dest = Color.FromArgb(baseColor.A, r, g, b);
            return dest;
        }
    }
}
