/*
 * Provides two checks on a Size: whether either side is zero, and whether both sides are strictly
 * positive. A size with a negative side and no zero side passes neither check.
 */
using System.Drawing;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class SizeExtension {
        /// <summary>
        /// サイズの幅か高さが0か判定する
        /// </summary>
        /// <param name="self">サイズ</param>
        /// <returns>幅か高さを一方でも0が持つならtrue、それ以外はfalse</returns>
        public static bool IsZero(this Size self) {
            // True when at least one side is exactly zero.
            return self.Width == 0 || self.Height == 0;
        }
        /// <summary>
        /// サイズの幅と高さがともに正か判定する
        /// </summary>
        /// <param name="self">サイズ</param>
        /// <returns>幅と高さがともに0より大きいならtrue、それ以外はfalse</returns>
        public static bool IsPositive(this Size self) {
            // Both sides must be above zero.
            return 0 < self.Width && 0 < self.Height;
        }
    }
}
