using System.Xml.Linq;
using System.Globalization;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
	/// <summary>
	/// プリミティブ型を拡張するクラス
	/// </summary>
	public static class PrimitiveExtensions {
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this byte self) {
			// The cast picks the overload that takes a format; null there means the type's default
			// format.
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this byte self, string format) {
			// A null format gives the same text as "G". The invariant culture keeps the output the
			// same under every user locale.
			if (format == null) {
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				// Example: 255 with "X2" gives "FF". An invalid format string throws
				// FormatException.
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this sbyte self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this sbyte self, string format) {
			if (format == null) {
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				// Hex formats print the two's complement at the type's width: -1 with "X" gives
				// "FF" here.
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this short self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this short self, string format) {
			if (format == null) {
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				// -1 with "X" gives "FFFF" for short, not "FFFFFFFF".
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this ushort self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this ushort self, string format) {
			if (format == null) {
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this int self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this int self, string format) {
			if (format == null) {
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				// The invariant group separator is a comma: 1234567 with "N0" gives "1,234,567" on
				// every machine.
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this uint self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this uint self, string format) {
			if (format == null) {
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this long self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this long self, string format) {
			if (format == null) {
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this ulong self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this ulong self, string format) {
			if (format == null) {
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				// ulong.MaxValue with "X" gives all 16 digits, "FFFFFFFFFFFFFFFF".
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this float self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this float self, string format) {
			if (format == null) {
				// Without a format, .NET Framework prints at most 7 significant digits for float,
				// so the text may not parse back to the same value.
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				// Pass "R" when the text has to parse back to the identical float.
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this double self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this double self, string format) {
			if (format == null) {
				// Without a format, double prints 15 significant digits with a dot as separator:
				// 0.1 + 0.2 gives "0.3".
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this decimal self) {
			return self.ToInvariantString((string)null);
		}
		/// <summary>
		/// 不変の文字列に変換する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="format">フォーマット文字列</param>
		/// <returns>不変の文字列</returns>
		public static string ToInvariantString(this decimal self, string format) {
			if (format == null) {
				// Decimal keeps its scale, so 1.50m gives "1.50" rather than "1.5".
				return self.ToString(CultureInfo.InvariantCulture);
			}
			else {
				return self.ToString(format, CultureInfo.InvariantCulture);
			}
		}
	}
}
