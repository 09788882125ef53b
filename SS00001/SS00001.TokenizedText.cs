/*
 * Splits a string into alternating runs of digit and non-digit characters so that strings such as
 * file names can be ordered with their embedded numbers compared by value, like "file2" before
 * "file10". The constructor tokenizes the text once, and the token list is exposed only through a
 * read-only wrapper. CompareTo walks both token lists in step: digit runs compare by numeric
 * magnitude, other runs by string comparison. Equals checks for an identical token sequence, and
 * the hash comes from the original text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;

namespace CalvaVik.SetupSystem.SS00001 {
    /// <summary>
    /// おもにファイル名などの文字列オブジェクトをトークン単位で分割し、テキスト単位で比較できるようにするクラスです
    /// </summary>
    public class TokenizedText : IComparable, IComparable<TokenizedText>, IEquatable<TokenizedText> {
        /// <summary>
        /// Kept as given, including null, for ToString and GetHashCode. Joining the tokens in order
        /// rebuilds this text exactly.
        /// </summary>
        private string orgText;
        private List<string> textTokens;
        private ReadOnlyCollection<string> textTokensRefer;

        /// <summary>
        /// 引数に文字列を指定してインスタンスを生成します
        /// </summary>
        /// <param name="text">文字列</param>
        public TokenizedText( string text ) {
            textTokens = new List<string>();
            // The wrapper is created once over the live list. Later changes made by parseText show
            // through it without creating a new wrapper.
            textTokensRefer = textTokens.AsReadOnly();
            parseText( text );
        }

        /// <summary>
        /// パースされたトークンを取得します
        /// </summary>
        public IList<string> Tokens {
            get {
                return textTokensRefer;
            }
        }

        /// <summary>
        /// 渡された他のオブジェクトと比較し、このオブジェクトが小さい順、大きい順に並んでいる場合それぞれ、
        /// 負の数、もしくは正の数を返します。等しい場合は0を返します。
        /// </summary>
        /// <param name="other">比較対象のオブジェクト</param>
        /// <returns>
        /// obj より小さいか大きいかに応じて、負の数、正の数を返します。
        /// 等しい場合は0を返します
        /// </returns>
        public int CompareTo( TokenizedText other ) {
            if ( other == null ) {
                // CompareTo(object) forwards through "as", so passing any non-TokenizedText object
                // also lands here and throws.
                throw new ArgumentException();
            }
            return compareTokens( Tokens, other.Tokens );
        }

        /// <summary>
        /// 渡された他のオブジェクトと比較し、このオブジェクトが小さい順、大きい順に並んでいる場合それぞれ、
        /// 負の数、もしくは正の数を返します。等しい場合は0を返します。
        /// </summary>
        /// <param name="obj">比較対象のオブジェクト</param>
        /// <returns>
        /// obj より小さいか大きいかに応じて、負の数、正の数を返します。
        /// 等しい場合は0を返します
        /// </returns>
        // IComparable
        public int CompareTo( object obj ) {
            // IComparableの実装の場合、
            // TargetTypeとのCompareTo以外に比較対象にならないので
            // TargetType以外が渡された場合は参照が等しいか以外チェックは不要
            return CompareTo( obj as TokenizedText );
        }

        /// <summary>
        /// 指定したオブジェクトが、現在のオブジェクトと等しいかどうかを判断します。
        /// </summary>
        /// <param name="other">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns>
        /// 指定したオブジェクトが現在のオブジェクトと等しい場合は true、それ以外の場合は false。
        /// </returns>
        public bool Equals( TokenizedText other ) {
            // 型はコンバートしているため、nullか確認するのみ。
            if ( other == null ) {
                // Null, or a non-TokenizedText arriving through Equals(object), is never equal.
                return false;
            }
            // 新たに実装した型固有の属性を比較
            return Enumerable.SequenceEqual( Tokens, other.Tokens );
        }

        /// <summary>
        /// 現在のオブジェクトが指定したオブジェクトと等しいかどうかを判断します。
        /// </summary>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns>
        /// 指定したオブジェクトが現在のオブジェクトと等しい場合は true、それ以外の場合は false。
        /// </returns>
        public override bool Equals( object obj ) {
            return Equals( obj as TokenizedText );
        }

        /// <summary>
        /// 既定のハッシュ関数として機能します。
        /// </summary>
        /// <returns>
        /// 現在の <see cref="T:System.Object"/> のハッシュ コード。
        /// </returns>
        public override int GetHashCode() {
            // Text built from null has no tokens and no original string, so it hashes to 0.
            if ( orgText == null ) {
                return 0;
            }
            return orgText.GetHashCode();
        }

        /// <summary>
        /// このパースした文字列を文字列に変換します。
        /// </summary>
        /// <returns>
        /// 文字列表現。
        /// </returns>
        public override string ToString() {
            // Returns null for an instance built from null.
            return orgText;
        }

        /// <summary>
        /// 渡された文字列をパースします
        /// </summary>
        /// <param name="text">対象のテキスト</param>
        private void parseText( string text ) {
            orgText = text;
            // Null or empty text leaves zero tokens.
            textTokens.Clear();
            if ( text == null ) {
                return;
            }
            StringBuilder tokenBuff = new StringBuilder();
            // Flushes the buffered run as a token. Calling it with an empty buffer does nothing,
            // so a leading non-digit or an empty input adds no empty token.
            Action appendTokenFunc = () =>{
                if ( 0 < tokenBuff.Length ) {
                    textTokens.Add( tokenBuff.ToString() );
                    tokenBuff.Length = 0;
                }
            };
            // Starts as false so that a first character that is not a digit does not flush an
            // empty buffer.
            bool isDigitBefore = false;
            foreach ( var chr in text ) {
                var isDigit = Char.IsDigit( chr );
                // A new token starts at each switch between digit and non-digit. For example,
                // "ab12c" becomes "ab", "12", "c".
                if ( isDigit != isDigitBefore ) {
                    appendTokenFunc();
                }
                tokenBuff.Append( chr );
                isDigitBefore = isDigit;
            }
            // Emits the final run, which the loop never flushes itself.
            appendTokenFunc();
        }

        /// <summary>
        /// XP方式でテキスト比較します
        /// </summary>
        /// <param name="tokens1">トークン列１</param>
        /// <param name="tokens2">トークン列２</param>
        /// <returns>比較結果</returns>
        private int compareTokens( IList<string> tokens1, IList<string> tokens2 ) {
            var minCount = Math.Min( tokens1.Count, tokens2.Count );
            // Pairs tokens by index only up to the shorter list. Any extra tokens decide the
            // result at the end.
            var sameRangeTokens = Enumerable.Range( 0, minCount ).Select( i => new {
                Self = tokens1[ i ],
                Other = tokens2[ i ]
            } );
            foreach ( var tokenPair in sameRangeTokens ) {
                // Tokens are never empty, so index 0 is always present. The first character tells
                // whether the whole token is a digit run.
                var isNum1 = Char.IsDigit( tokenPair.Self[ 0 ] );
                var isNum2 = Char.IsDigit( tokenPair.Other[ 0 ] );
                if ( isNum1 != isNum2 ) {
                    // A digit run paired with a non-digit run is ordered by plain string
                    // comparison.
                    return tokenPair.Self.CompareTo( tokenPair.Other );
                }
                var result = 0;
                if ( isNum1 ) {
                    result = compareNumericText( tokenPair.Self, tokenPair.Other );
                } else {
                    result = tokenPair.Self.CompareTo( tokenPair.Other );
                }
                if ( result != 0 ) {
                    return result;
                }
            }
            // With all shared tokens equal, the list with fewer tokens sorts first. For example,
            // "a1" comes before "a1b".
            return tokens1.Count.CompareTo( tokens2.Count );
        }

        /// <summary>
        /// 数値表記テキスト同士を比較します
        /// </summary>
        /// <param name="numText1">数値表記テキスト１</param>
        /// <param name="numText2">数値表記テキスト２</param>
        /// <returns>比較結果</returns>
        private int compareNumericText( string numText1, string numText2 ) {
            Func<Char, Boolean> isZeroCharFunc = ( chr ) => { return chr == '0'; };
            // Counts only ASCII '0' characters at the start of the run.
            var leadZeroCount1 = numText1.TakeWhile( isZeroCharFunc ).Count();
            var leadZeroCount2 = numText2.TakeWhile( isZeroCharFunc ).Count();
            var validCharCount1 = ( numText1.Length - leadZeroCount1 );
            var validCharCount2 = ( numText2.Length - leadZeroCount2 );
            // Without leading zeros, a longer run is the larger number. For example, "007" has 1
            // significant digit and "10" has 2, so "007" sorts first.
            var result = validCharCount1.CompareTo( validCharCount2 );
            if ( result != 0 ) {
                return result;
            }
            // The significant lengths are equal here, so comparing digit by digit from the left
            // gives numeric order.
            for ( var count = 0; count < validCharCount1; count++ ) {
                var thisChar = numText1[ leadZeroCount1 + count ];
                var otherChar = numText2[ leadZeroCount2 + count ];
                var checkResult = thisChar.CompareTo( otherChar );
                if ( checkResult != 0 ) {
                    return checkResult;
                }
            }
            // Runs that differ only in leading zeros, such as "012" and "12", compare as equal
            // here.
            return 0;
        }
    }
}
