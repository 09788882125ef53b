using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Welverix.Framework.Common
{
	/// <summary>
	/// 入力チェックに汎用的に利用するメソッドが格納されています。
	/// </summary>
	public static class CheckUtil
	{
		/// <summary>禁止された全角文字です。</summary>
		private const string CONFIG_KEY_DISABLE_WIDE_CHARS = "DisableWideChars";
		/// <summary>禁止された半角文字です。</summary>
		private const string CONFIG_KEY_DISABLE_HALF_CHARS = "DisableHalfChars";
		/// <summary>禁止された全角文字です。</summary>
		private static string strDisableWideChars;
		/// <summary>禁止された半角文字です。</summary>
		private static string strDisableHalfChars;

		/// <summary>
		/// 指定した値がNull値であるかを取得します。
		/// </summary>
		/// <param name="obj">判別対象オブジェクト</param>
		/// <returns>True:Null値である False:Null値でない</returns>
		public static bool IsNull(object obj)
		{
			// Both null and DBNull count as null, so database cells can be passed straight in.
			if(obj == null)
			{
				return true;
			}
			if(obj is DBNull)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 指定した値に内容があるどうかを取得します。
		/// </summary>
		/// <param name="obj">判別対象オブジェクト</param>
		/// <returns>True:内容がある False:内容がない</returns>
		public static bool HasSize(object obj)
		{
			// Only strings and arrays are measured; any other non-null object, including an empty
			// DataTable, counts as having content.
			if(obj == null)
			{
				return false;
			}
			if(obj is DBNull)
			{
				return false;
			}
			if(obj is string)
			{
				if(((string)obj).Length < 1)
				{
					return false;
				}
			}
			if(obj is Array)
			{
				if(((Array)obj).Length < 1)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 指定したバイトサイズ内に収まっているかを取得します。
		/// バイト計算にはシステム設定内容が使用されます。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <param name="size">サイズ</param>
		/// <returns>True:指定したバイトサイズ内に収まっている False:収まっていない</returns>
		public static bool IsByteSize(string target, int size)
		{
			// デフォルトのバイト数を使用しております。
			if(Encoding.Default.GetByteCount(target) > size)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 指定した長さであるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <param name="length">長さ</param>
		/// <returns>True:長さと同じ False:長さと同じでない</returns>
		public static bool IsFixLength(string target, int length)
		{
			// An empty or null target passes, so a required field must be checked separately from
			// its length.
			if(CheckUtil.HasSize(target))
			{
				if(target.Length != length)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 文字コード変換エラーが含まれているか
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:変換エラー含む False:変換エラーなし</returns>
		public static bool HasConvertErrorWideChars(string target)
		{
			// Literal question marks are removed first so that only marks produced by the
			// conversion below are counted.
			string strTest = target.Replace("?", "");
			// The text is round-tripped through the system default code page; characters it cannot
			// represent come back as "?", which the next line detects.
			strTest = Encoding.Default.GetString(Encoding.Default.GetBytes(strTest));
			return strTest.IndexOf("?") >= 0;
		}

		/// <summary>
		/// 使用禁止とされている全角文字を含むかチェックします。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:使用禁止文字を含む False:使用禁止文字を含まない</returns>
		public static bool HasDisableWideChars(string target)
		{
			// The forbidden list is read from application settings once and cached for the
			// process.
			string strDisableChars = CheckUtil.GetDisableWidbChars();
			// With no configured characters nothing is forbidden, and an empty character class is
			// never built.
			if(!CheckUtil.HasSize(strDisableChars))
			{
				return false;
			}
			// The configured characters go straight into a regex character class, so characters
			// such as "]", "\" or "^" in the setting change the pattern.
			return Regex.IsMatch(target, "[" + strDisableChars + "]");
		}

		/// <summary>
		/// 使用禁止とされている半角文字を含むかチェックします。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:使用禁止文字を含む False:使用禁止文字を含まない</returns>
		public static bool HasDisableHalfChars(string target)
		{
			string strDisableChars = CheckUtil.GetDisableHalfChars();
			if(!CheckUtil.HasSize(strDisableChars))
			{
				return false;
			}
			// Same rule as the wide-character check: the setting text becomes a regex character
			// class as written.
			return Regex.IsMatch(target, "[" + strDisableChars + "]");
		}

		/// <summary>
		/// 入力した値がすべて全角文字であるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:すべて全角文字である False:全角文字でないものを含む</returns>
		public static bool IsWideCharacter(string target)
		{
			// デフォルトのバイト数を使用しております。
			return target.Length * 2 == Encoding.Default.GetByteCount(target);
		}

		/// <summary>
		/// 入力した値がすべて半角文字であるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:すべて半角文字である False:半角文字でないものを含む</returns>
		public static bool IsHalfCharacter(string target)
		{
			// デフォルトのバイト数を使用しております。
			return target.Length == Encoding.Default.GetByteCount(target);
		}

		/// <summary>
		/// 入力した値がすべて全角ひらがなであるかを取得します。
		/// 長音符「ー」を含む。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:すべて全角ひらがな False:全角ひらがなでないものを含む</returns>
		public static bool IsHiraganaCharacter(string target)
		{
			// The empty string never matches because of "+", so every character-kind check returns
			// false for empty input.
			return Regex.IsMatch(target, @"^[あいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをんぁぃぅぇぉっゃゅょがぎぐげござじずぜぞだぢづでどばびぶべぼぱぴぷぺぽ゛゜ー]+$");
		}

		/// <summary>
		/// 入力した値がすべて全角カタカナまたは半角カタカナであるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:すべて全角カタカナまたは半角カタカナ False:全角カタカナまたは半角カタカナでないものを含む</returns>
		public static bool IsKatakanaCharacter(string target)
		{
			return Regex.IsMatch(target, @"^[アイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワヲンァィゥェォッャュョガギグゲゴザジズゼゾダヂヅデドバビブベボパピプペポ゛゜ーｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜｦﾝｧｨｩｪｫｯｬｭｮﾞﾟｰ]+$");
		}

		/// <summary>
		/// 入力した値がすべて全角カタカナであるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:すべて全角カタカナ False:全角カタカナでないものを含む</returns>
		public static bool IsWideKatakanaCharacter(string target)
		{
			return Regex.IsMatch(target, @"^[アイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワヲンァィゥェォッャュョガギグゲゴザジズゼゾダヂヅデドバビブベボパピプペポ゛゜ー]+$");
		}

		/// <summary>
		/// 入力した値がすべて半角カタカナであるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:すべて半角カタカナ False:半角カタカナでないものを含む</returns>
		public static bool IsHalfKatakanaCharacter(string target)
		{
			return Regex.IsMatch(target, @"^[ｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜｦﾝｧｨｩｪｫｯｬｭｮﾞﾟｰ]+$");
		}


		/// <summary>
		/// 入力した値が半角英数字であるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:半角英数字 False:半角英数字でないものを含む</returns>
		public static bool IsAlphabetNumberCharacter(string target)
		{
			// \s also allows spaces, tabs and line breaks alongside letters and digits.
			return Regex.IsMatch(target, @"^[A-Za-z0-9\s]+$");
		}

		/// <summary>
		/// Ascii文字であるかを取得します。
		/// 記号であっても含んでいる。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:ASCII文字 False:ASCII文字でないものを含む</returns>
		public static bool IsAlphabetNumberSignCharacter(string target)
		{
			return Regex.IsMatch(target, @"^[\x00-\x7F]+$");
		}

		/// <summary>
		/// 入力した値が半角アルファベットであるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:半角アルファベット False:半角アルファベットでないものを含む</returns>
		public static bool IsAlphabetCharacter(string target)
		{
			return Regex.IsMatch(target, @"^[A-Za-z\s]+$");
		}

		/// <summary>
		/// 入力した値が半角アルファベットであるかを取得します。
		/// 記号であっても含んでいる。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:半角アルファベット False:半角アルファベットでないものを含む</returns>
		public static bool IsAlphabetSignCharacter(string target)
		{
			// This is the ASCII range with only the digits 0x30 to 0x39 left out, so symbols and
			// control characters pass.
			return Regex.IsMatch(target, @"^[\x00-\x2F\x3A-\x7F]+$");
		}

		/// <summary>
		/// 入力した値が数字であるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:数字 False:数字でないものを含む</returns>
		public static bool IsDecimalCharacter(string target)
		{
			return Regex.IsMatch(target, @"^[0-9]+$");
		}

		/// <summary>
		/// 数字関連の文字であるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:数字関連 False:数字関連でないものを含む</returns>
		public static bool IsDecimalSignCharacter(string target)
		{
			// This is the ASCII range with only the letters A-Z and a-z left out, so digits,
			// symbols and control characters pass.
			return Regex.IsMatch(target, @"^[\x00-\x40\x5B-\x60\x7B-\x7F]+$");
		}

		/// <summary>
		/// 入力した値が16進数の文字であるかを取得します。
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <returns>True:16進数の文字 False:16進数の文字でないものを含む</returns>
		public static bool IsHexCharacter(string target)
		{
			return Regex.IsMatch(target, @"^[A-Fa-f0-9]+$");
		}

		/// <summary>
		/// 独自の正規表現パターンチェック
		/// 半角英数のみのチェックなど
		/// </summary>
		/// <param name="target">チェック対象文字列</param>
		/// <param name="patten">当てはめる正規表現パターン</param>
		/// <returns>True:一致 False:不一致</returns>
		public static bool IsCustomCharacter(string target, string patten)
		{
			// The pattern is used as given; without ^ and $ a partial match is enough to return
			// true.
			return Regex.IsMatch(target, patten);
		}

		#region プライベートメソッド

		/// <summary>
		/// 使用禁止の全角文字を取得します。
		/// </summary>
		/// <returns></returns>
		private static string GetDisableWidbChars()
		{
			// A null field means the settings are not loaded yet; an empty string after a failed
			// load is never reloaded.
			if(CheckUtil.strDisableWideChars == null)
			{
				CheckUtil.GetAppConfig();
			}
			return CheckUtil.strDisableWideChars;
		}

		/// <summary>
		/// 使用禁止の半角文字を取得します。
		/// </summary>
		/// <returns></returns>
		private static string GetDisableHalfChars()
		{
			if(CheckUtil.strDisableHalfChars == null)
			{
				CheckUtil.GetAppConfig();
			}
			return CheckUtil.strDisableHalfChars;
		}

		/// <summary>
		/// アプリケーション設定情報から使用禁止系の情報を取得します。
		/// </summary>
		/// <returns></returns>
		private static void GetAppConfig()
		{
			try
			{
				// Both fields are set together, so loading for either list fills both.
				CheckUtil.strDisableWideChars = (string)Utility.GetAppConfig(CONFIG_KEY_DISABLE_WIDE_CHARS, typeof(string));
				CheckUtil.strDisableHalfChars = (string)Utility.GetAppConfig(CONFIG_KEY_DISABLE_HALF_CHARS, typeof(string));
			}
			catch (Exception)
			{
				// A missing or unreadable setting turns the forbidden-character checks off instead
				// of throwing.
				CheckUtil.strDisableWideChars = "";
				CheckUtil.strDisableHalfChars = "";
				return;
			}
		}
		#endregion

	}
}
