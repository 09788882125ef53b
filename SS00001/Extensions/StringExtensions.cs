/*
 * Two string helpers: one returns a single line by zero-based position, read through a
 * StringReader, and the other replaces only the first match that IndexOf finds, leaving later
 * matches as they are.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
	/// <summary>
	/// 文字列型を拡張するクラス
	/// </summary>
	public static class StringExtensions {
		/// <summary>
		/// 文字列から行を取得する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>見つかった行</returns>
		public static string GetLine(this string self) {
			return self.GetLine(0);
		}
		/// <summary>
		/// 文字列から行を取得する
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="skip">スキップする行数</param>
		/// <returns>見つかった行</returns>
		public static string GetLine(this string self, int skip) {
			// A null string gives null here instead of throwing.
			if (self == null) {
				return null;
			}
			else {
				int current = 0;
				using (var reader = new StringReader(self)) {
					string result;
					while ((result = reader.ReadLine()) != null) {
						// skip counts lines from zero, so for "a\nb\nc" a skip of 1 returns "b". A
						// skip of 0 or any negative value returns the first line.
						if (skip <= current) {
							return result;
						}
						current++;
					}
				}
				// Reached when skip is past the last line. An empty string has no lines at all, so
				// it returns null even for skip 0.
				return null;
			}
		}

		/// <summary>
		/// 最初に見つかるサブストリングを置き換える
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <param name="oldValue">目的のサブストリング</param>
		/// <param name="newValue">置き換対象の文字列</param>
		/// <returns>置き換えられた文字列</returns>
		public static string ReplaceFirst(this string self, string oldValue, string newValue) {
			// An empty oldValue is found at index 0, so newValue is inserted at the start. A null
			// oldValue throws.
			int index = self.IndexOf(oldValue);
			if (index < 0) {
				return self;
			}
			// The match is removed and newValue is inserted at the same index. Example: "abcabc"
			// with "bc" and "X" gives index 1, then "aabc", then "aXabc".
			var first = self.Remove(index, oldValue.Length);
			var result = first.Insert(index, newValue);
			return result;
		}
	}
}
