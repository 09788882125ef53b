/*
 * Collects bytes in one growable list that carries a fixed endianness flag. Hex strings are
 * appended as bytes and reversed when the flag is little-endian. Reads at an offset (ToInt32,
 * ToUInt32) and chunked output (ToArrayHex64, ToStringArray) reverse each slice when the flag
 * differs from BitConverter.IsLittleEndian. All methods share the one list, which Clear empties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00001 {
    /// <summary>
    /// 任意のバイト配列に対して可視操作を行う媒介クラス
    /// </summary>
    public class MemoryBucket {
        private List<byte> bucket = new List<byte>();
        private bool isLittleEndian;

        /// <summary>
        /// 指定のエンディアンで初期化
        /// </summary>
        /// <param name="isLittleEndian">true ならばリトルエンディアン</param>
        public MemoryBucket(bool isLittleEndian) {
            this.isLittleEndian = isLittleEndian;
        }

        /// <summary>
        /// エンディアン形式
        /// </summary>
        public bool IsLittleEndian {
            get { return this.isLittleEndian; }
        }

        /// <summary>
        /// データバケットの全体サイズを返す
        /// </summary>
        public int Count {
            get { return this.bucket.Count; }
        }

        /// <summary>
        /// 16進数文字列を追加する
        /// </summary>
        /// <param name="hexValue">16進数文字列</param>
        public void AddHex(string hexValue) {
            // Parses each pair of hex digits, most significant first: "0A1B" gives 0x0A, 0x1B. An
            // odd-length string or a non-hex digit makes parsing throw.
            IEnumerable<byte> bytes = Enumerable.Range(0, hexValue.Length)
                .Where(i => i % 2 == 0)
                .Select(i => byte.Parse(hexValue.Substring(i, 2), NumberStyles.HexNumber));

            // The whole string is reversed, not each word. For example "0A1B" is stored as 0x1B,
            // 0x0A, so the text reads as one number written most significant first.
            if (this.isLittleEndian) {
                bytes = bytes.Reverse();
            }
            this.bucket.AddRange(bytes);
        }

        /// <summary>
        /// データバケットをクリアする
        /// </summary>
        public void Clear() {
            this.bucket.Clear();
        }

        /// <summary>
        /// 自身のメモリを参照させる
        /// 内部データは読み取り専用
        /// メモリバケットを操作するとこの参照は無効になる
        /// </summary>
        /// <returns>自身の内部データを参照する参照のコレクション実体</returns>
        public ReadOnlyCollection<byte> GetMemoryView() {
            // The wrapper reads the live list, so later AddHex or Clear calls show through it.
            return this.bucket.AsReadOnly();
        }

        /// <summary>
        /// 32bit符号付き整数に変換する
        /// </summary>
        /// <param name="startIndex">変換を開始する位置</param>
        /// <returns>変換された値</returns>
        public int ToInt32(int startIndex) {
            // Bytes are reversed only when the stored order differs from the machine's. A
            // little-endian bucket on a little-endian machine is copied as-is.
            bool inverse = (this.isLittleEndian != BitConverter.IsLittleEndian);

            byte[] buffer = new byte[4];
            // Throws when fewer than 4 bytes exist from startIndex onward.
            this.bucket.CopyTo(startIndex, buffer, 0, buffer.Length);
            if (inverse) { Array.Reverse(buffer); }

            return BitConverter.ToInt32(buffer, 0);
        }

        /// <summary>
        /// 32bit符号なし整数に変換する
        /// </summary>
        /// <param name="startIndex">変換を開始する位置</param>
        /// <returns>変換された値</returns>
        public uint ToUInt32(int startIndex) {
            bool inverse = (this.isLittleEndian != BitConverter.IsLittleEndian);

            byte[] buffer = new byte[4];
            this.bucket.CopyTo(startIndex, buffer, 0, buffer.Length);
            if (inverse) { Array.Reverse(buffer); }

            return BitConverter.ToUInt32(buffer, 0);
        }

        /// <summary>
        /// メモリバケットを64bit単位の16進数文字列表現の配列に変換する
        /// </summary>
        /// <returns>16進数文字列表現の配列</returns>
        public string[] ToArrayHex64() {
            // "X16" gives 16 uppercase hex digits, zero-padded, one string per 8-byte chunk.
            var hexFormat = "X" + 16;
            var discordEndian = (this.isLittleEndian != BitConverter.IsLittleEndian);

            var result = this.ToStringArray(8, (memPart) => {
                // Reversing memPart in place is allowed because ToStringArray copies fresh bytes
                // into it before each call.
                if (discordEndian) { Array.Reverse(memPart); }
                var value = BitConverter.ToUInt64(memPart, 0);
                var conv = value.ToString(hexFormat);
                return conv;
            });
			return result;
        }

        /// <summary>
        /// バケットを任意の要素サイズごとに分割して
        /// convが与えられ、変換した文字列を配列にして返す
        /// </summary>
        /// <param name="elemSize">要素のサイズ</param>
        /// <param name="converter">要素を変換するデリゲート</param>
        /// <returns>文字列表現の配列</returns>
        public string[] ToStringArray(int elemSize, Func<byte[], string> converter) {
            if (elemSize <= 0) { throw new ArgumentOutOfRangeException("elemSize"); }

            // Pads up to a multiple of elemSize with zero bytes. Example: 10 bytes with elemSize 8
            // give rem 2 and pad 6, so 16 bytes and two chunks. An empty bucket returns an empty
            // array.
            var rem = (this.bucket.Count % elemSize);
            var pad = ((rem == 0) ? 0 : (elemSize - rem));

            var memPadded = new byte[this.bucket.Count + pad];
            Array.Copy(this.bucket.ToArray(), 0, memPadded, 0, this.bucket.Count);

            // One buffer is reused for every chunk, so the converter must not keep the array it
            // receives.
            var memPart = new byte[elemSize];
            var result = new List<string>();
            for (int i = 0; i < memPadded.Length; i += elemSize) {
                Array.Copy(memPadded, i, memPart, 0, elemSize);
                var v = converter(memPart);
                result.Add(v);
            }

            return result.ToArray();
        }
    }
}
