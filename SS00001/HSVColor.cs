/*
 * An HSV color with an alpha byte, hue in degrees in [0, 360), and saturation and value in [0, 1].
 * Every factory goes through the private constructor, which checks these ranges and throws, so
 * factory-made values always hold them. FromColor converts from System.Drawing.Color, and ToColor
 * converts back by sector. Equality and hashing use all four stored fields compared exactly.
 */
using System;
using SysD = System.Drawing;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00001 {
    /// <summary>
    /// HSV色を表す構造体
    /// 各要素はFactor
    /// </summary>
	public struct HSVColor {
        /// <summary>アルファ要素の最大値</summary>
        public const byte MaxA = 255;
        /// <summary>アルファ要素の最小値</summary>
        public const byte MinA = 0;

        /// <summary>色相要素の最大値</summary>
        public const double UpperBoundH = 360.0;
        /// <summary>色相要素の最小値</summary>
        public const double MinH = 0.0;
        /// <summary>彩度要素の最大値</summary>
        public const double MaxS = 1.0;
        /// <summary>彩度要素の最小値</summary>
        public const double MinS = 0.0;
        /// <summary>明度要素の最大値</summary>
        public const double MaxV = 1.0;
        /// <summary>明度要素の最小値</summary>
        public const double MinV = 0.0;

        /// <summary>デフォルトのアルファ要素</summary>
        private const byte DefaultAlpha = 255;
        /// <summary>無効な色</summary>
        public static readonly HSVColor Empty = new HSVColor();

        /// <summary>
        /// The fields are stored exactly as given. They are only set in the constructor, so each
        /// instance is immutable.
        /// </summary>
        private byte factorA;
        private double factorH;
        private double factorS;
        private double factorV;

        /// <summary>
        /// 不透明のHSVColorオブジェクトを返す
        /// </summary>
        /// <param name="hue">色相</param>
        /// <param name="saturation">彩度</param>
        /// <param name="value">明度</param>
        /// <returns>初期化されたHSVColor</returns>
        public static HSVColor FromHSV(double hue, double saturation, double value) {
            // DefaultAlpha is 255, which makes the color fully opaque.
            return new HSVColor(HSVColor.DefaultAlpha, hue, saturation, value);
        }

        /// <summary>
        /// 指定のアルファを持つHSVColorオブジェクトを返す
        /// </summary>
        /// <param name="alpha">アルファ</param>
        /// <param name="hue">色相</param>
        /// <param name="saturation">彩度</param>
        /// <param name="value">明度</param>
        /// <returns>初期化されたHSVColor</returns>
        public static HSVColor FromHSV(byte alpha, double hue, double saturation, double value) {
            return new HSVColor(alpha, hue, saturation, value);
        }

        /// <summary>
        /// 指定のアルファを持つHSVColorオブジェクトを返す
        /// </summary>
        /// <param name="alpha">アルファ</param>
        /// <param name="hsvColor">色</param>
        /// <returns>初期化されたHSVColor</returns>
        public static HSVColor FromHSV(byte alpha, HSVColor hsvColor) {
            // Reuses hue, saturation and value from another color; the result is still checked
            // again by the constructor.
            return new HSVColor(alpha, hsvColor.factorH, hsvColor.factorS, hsvColor.factorV);
        }

        /// <summary>
        /// RGBColorからHSVに変換する
        /// </summary>
        /// <param name="rgbColor">RGBの色情報</param>
        /// <returns>変換されたHSVColor</returns>
        public static HSVColor FromColor(System.Drawing.Color rgbColor) {
            // The largest channel gives the value, and the spread between largest and smallest
            // gives the saturation.
            byte max = (new[] { rgbColor.R, rgbColor.G, rgbColor.B }.Max());
            byte min = (new[] { rgbColor.R, rgbColor.G, rgbColor.B }.Min());

            // A black color (all channels 0) returns early with H, S and V at 0. This also avoids
            // dividing by vMax when computing saturation.
            if (max == 0) {
                return FromHSV(rgbColor.A, 0, 0, 0.0);
            }

            double r = ((double)rgbColor.R) / byte.MaxValue;
            double g = ((double)rgbColor.G) / byte.MaxValue;
            double b = ((double)rgbColor.B) / byte.MaxValue;

            double vMax = ((double)max) / byte.MaxValue;
            double vMin = ((double)min) / byte.MaxValue;

            double hue = 0;

            // For grays (max equal to min), hue stays 0 and saturation comes out 0. This also
            // avoids dividing by vMax - vMin, which would be zero.
            if (max != min) {
                double shift;
                double deltaRGB;
                // Red, green and blue dominance give base hues of 0, 120 and 240. When channels
                // tie for the maximum, the earlier branch wins: red first, then green.
                if (max == rgbColor.R) {
                    shift = 0;
                    deltaRGB = g - b;
                }
                else if (max == rgbColor.G) {
                    shift = (UpperBoundH / 3);
                    deltaRGB = b - r;
                }
                else {
                    shift = ((UpperBoundH / 3) * 2);
                    deltaRGB = r - g;
                }

                // hue = delta / (vMax - vMin) * 60 + shift. Example: R=255, G=128, B=0 gives
                // (0.502 / 1) * 60 ≈ 30.1.
                hue = deltaRGB;
                hue /= (vMax - vMin);
                hue *= (UpperBoundH / 6.0);
                hue += shift;

                // Wraps hue into [0, 360), which the constructor requires. Example: R=255, G=0,
                // B=128 gives about -30.1, which becomes 329.9.
                while (UpperBoundH <= hue) { hue -= UpperBoundH; }
                while (hue < 0) { hue += UpperBoundH; }
            }

            // Saturation is (vMax - vMin) / vMax. For the R=255, G=128, B=0 example, S=1 and V=1.
            var factors = new HSVColor(rgbColor.A, hue, ((vMax - vMin) / vMax), vMax);
            return factors;
        }

        /// <summary>
        /// Both operators delegate to the exact field comparison in Equals(HSVColor).
        /// </summary>
        public static bool operator ==(HSVColor a, HSVColor b) {
            return a.Equals(b);
        }

        public static bool operator !=(HSVColor a, HSVColor b) {
            return !a.Equals(b);
        }

        public byte A {
            get {
                return factorA;
            }
        }

        public double H {
            get {
                return factorH;
            }
        }

        public double S {
            get {
                return factorS;
            }
        }

        public double V {
            get {
                return factorV;
            }
        }

        public override string ToString() {
            return string.Format("HSVColor [A={0}, H={1}, S={2}, V={3}]",
                this.factorA, this.factorH, this.factorS, this.factorV);
        }

        public override bool Equals(object obj) {
            return obj is HSVColor && Equals((HSVColor)obj);
        }

        /// <summary>
        /// XORs the field hashes. Equal fields always produce equal hashes, which keeps this
        /// consistent with Equals.
        /// </summary>
        public override int GetHashCode() {
            return factorA.GetHashCode()
                ^ factorH.GetHashCode()
                ^ factorS.GetHashCode()
                ^ factorV.GetHashCode();
        }

        /// <summary>
        /// Doubles are compared exactly, so colors that differ only by rounding (for example one
        /// built by FromColor and one built by FromHSV) are unequal.
        /// </summary>
        public bool Equals(HSVColor other) {
            return this.factorA == other.factorA
                && this.factorH == other.factorH
                && this.factorS == other.factorS
                && this.factorV == other.factorV;
        }

        public SysD.Color ToColor() {
            if (!this.isValid) { throw new InvalidOperationException("無効な要素値を含んでいます"); }

            // Zero saturation is a gray, with each channel set to round(V * 255). Example: V=0.5
            // gives 127.5, and Math.Round rounds half to even, giving 128.
            if (this.S < double.Epsilon) {
                byte vByte = ((byte)Math.Round(this.factorV * byte.MaxValue));
                return SysD.Color.FromArgb(this.factorA, vByte, vByte, vByte);
            }

            // The sector index is floor(H / 60), which is 0 to 5 because H is below 360.
            // posInQuadrant is the fraction 0 to 1 within that sector.
            byte indexOfQuadrant = ((byte)Math.Floor(this.factorH / 60.0));
            indexOfQuadrant = ((byte)(indexOfQuadrant % 6));
            double posInQuadrant = ((this.factorH / 60.0) - indexOfQuadrant);

            // lvA0 is V(1-S), the lowest level. lvB0 falls and lvC0 rises across the sector.
            // Example: H=30, S=1, V=1 gives f=0.5 and levels 0, 0.5 and 0.5.
            double hsMulV = (this.factorV * this.factorS);
            double dvMulHS = (posInQuadrant * hsMulV);

            double lvA0 = (this.V - hsMulV);
            double lvB0 = (this.V - dvMulHS);
            double lvC0 = (this.V - (hsMulV - dvMulHS));

            SysD.Color result;
            switch (indexOfQuadrant) {
            // Each sector picks which channel gets V, the rising level or the falling level. For
            // the H=30 example, sector 0 yields (1, 0.5, 0), which maps to (255, 128, 0).
            case 0: result = colorFromLevel(this.factorV, lvC0, lvA0); break;
            case 1: result = colorFromLevel(lvB0, this.factorV, lvA0); break;
            case 2: result = colorFromLevel(lvA0, this.factorV, lvC0); break;
            case 3: result = colorFromLevel(lvA0, lvB0, this.factorV); break;
            case 4: result = colorFromLevel(lvC0, lvA0, this.factorV); break;
            case 5: result = colorFromLevel(this.factorV, lvA0, lvB0); break;
            default: result = SysD.Color.Empty; break;
            }
            return result;
        }

        /// <summary>
        /// Fields are assigned first and then validated. A NaN fails every comparison in isValid,
        /// so it is rejected too.
        /// </summary>
        private HSVColor(byte alpha, double hue, double saturation, double value) {
            this.factorA = alpha;
            this.factorH = hue;
            this.factorS = saturation;
            this.factorV = value;

            if (!this.isValid) { throw new ArgumentOutOfRangeException(); }
        }

        /// <summary>
        /// Hue is half-open at 360, while saturation and value are closed ranges that include 1.
        /// </summary>
        public bool isValid {
            get {
                return ((MinH <= this.factorH) && (this.factorH < UpperBoundH)
                    && (MinS <= this.factorS) && (this.factorS <= MaxS)
                    && (MinV <= this.factorV) && (this.factorV <= MaxV));
            }
        }

        /// <summary>
        /// Each level from 0 to 1 is scaled by 255 and rounded. With valid fields every level stays
        /// within 0 to V, so FromArgb gets values from 0 to 255.
        /// </summary>
        private SysD.Color colorFromLevel(double lvR, double lvG, double lvB) {
            return SysD.Color.FromArgb(
                this.factorA,
                (int)Math.Round(lvR * Byte.MaxValue),
                (int)Math.Round(lvG * Byte.MaxValue),
                (int)Math.Round(lvB * Byte.MaxValue)
            );
        }
	}
}
