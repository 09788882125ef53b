/*
 * Holds parameter class records in an untyped list and offers lookups by number, by code, by a set
 * of numbers and by category flags. Every lookup walks the list in insertion order, so results
 * keep the order of the Add calls, and the first match wins when several entries share a number or
 * code. The flag lookup takes either a raw bit mask or ConditionFlag values; the enum overload
 * only builds the mask and hands it to the int overload.
 */
using System;
namespace CalvaVik.SetupSystem.SS00070
{
    public class ParameterClassCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterClassCollection()
        {
        }

        /// <summary>
        /// 値を追加します
        /// </summary><param name="value"></param>
        public void Add(ParameterClassInfo value)
        {
            // Duplicates are accepted. The single-result lookups then return the one added
            // earliest.
            this.List.Add((object)value);
        }

        /// <summary>
        /// 指定番号を持つパラメータクラスの情報を返します
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public ParameterClassInfo GetParameterClass(byte no)
        {
            foreach (ParameterClassInfo info in this.List)
            {
                if (info.No == no)
                {
                    return info;
                }
            }

            // Returns null, not an exception, when no entry has this number, so callers must check
            // for it.
            return null;
        }

        /// <summary>
        /// 指定された文字列を持つパラメータクラスの情報を検索します
        /// </summary>
        /// <param name="code">検索するパラメータクラスコード</param>
        /// <returns>存在すれば、パラメータクラス、無ければ、Nullを返します。</returns>
        public ParameterClassInfo GetParameterClass(string code)
        {
            foreach (ParameterClassInfo info in this.List)
            {
                // string.Equals(string) is an ordinal, case-sensitive comparison, so "abc" does
                // not match "ABC".
                if (info.ParameterClassCode.Equals(code))
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// 指定したパラメータクラス番号を持つパラメータクラスを配列化して返します
        /// </summary>
        /// <param name="no">検索するパラメータクラスの番号</param>
        /// <returns>指定されたパラメータクラスの配列</returns>
        public ParameterClassInfo[] GetParameterClassArray(params byte[] no)
        {
            // Copies the wanted numbers into an ArrayList so Contains can be used. Each byte is
            // boxed, and Contains compares with Equals, which matches boxed bytes of equal value.
            // Example: no = {1, 3} over entries numbered 1, 2 and 3 returns entries 1 and 3 in
            // list order. Repeating a number does not repeat its entry, and passing no numbers
            // gives an empty array.
            System.Collections.ArrayList num = new System.Collections.ArrayList((System.Collections.ICollection)no);
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (ParameterClassInfo info in this.List)
            {
                if (num.Contains((object)info.No))
                {
                    list.Add((object)info);
                }
            }

            // ToArray with the element type builds a real ParameterClassInfo array, so the cast
            // holds, and an empty result is an empty array rather than null.
            return (ParameterClassInfo[])list.ToArray(typeof(ParameterClassInfo));
        }

        /// <summary>
        /// 検索条件
        /// </summary>
        public enum ConditionFlag
        {
            /// <summary>
            /// 一般パラメータ
            /// </summary>
            GeneralParameter = 1,
            /// <summary>
            /// システムパラメータ
            /// </summary>
            SystemParameter = 2,
            /// <summary>
            /// モータパラメータ
            /// </summary>
            MotorParameter = 4,
            /// <summary>
            /// ダイレクトモード調整1
            /// </summary>
            DirectMode1 = 8,
            /// <summary>
            /// ダイレクトモード調整2
            /// </summary>
            DirectMode2 = 16,
            /// <summary>
            /// ダイレクトモード調整3
            /// </summary>
            DirectMode3 = 32,
            /// <summary>
            /// 保守情報
            /// </summary>
            MaintenanceFlag = 64,
            /// <summary>
            /// パラメータ比較フラグ
            /// </summary>
            ParamCompare = 128,
        }

        /// <summary>
        /// 指定された条件のパラメータクラスの情報を配列化して返します
        /// </summary>
        /// <param name="flg">検索条件フラグ</param>
        /// <returns>指定条件を満たすパラメータクラスの情報を配列化したもの</returns>
        public ParameterClassInfo[] GetParameterClassArray(int flg)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (ParameterClassInfo info in this.List)
            {
                // The else-if chain adds each entry at most once, even when it matches several
                // requested categories. Example: flg = 5 (General and Motor) adds an entry with
                // both flags only once. Bits above 128 are ignored, and flg = 0 returns an empty
                // array.
                if (((flg & 1) == 1) && info.GeneralParameter)
                {
                    list.Add((object)info);
                }
                else if (((flg & 2) == 2) && info.SystemParameter)
                {
                    list.Add((object)info);
                }
                else if (((flg & 4) == 4) && info.MotorParameter)
                {
                    list.Add((object)info);
                }
                else if (((flg & 8) == 8) && info.DirectMode1)
                {
                    list.Add((object)info);
                }
                else if (((flg & 16) == 16) && info.DirectMode2)
                {
                    list.Add((object)info);
                }
                else if (((flg & 32) == 32) && info.DirectMode3)
                {
                    list.Add((object)info);
                }
                else if (((flg & 64) == 64) && info.MaintenanceFlag)
                {
                    list.Add((object)info);
                }
                else if (((flg & 128) == 128) && info.ParamCompare)
                {
                    list.Add((object)info);
                }
            }

            return (ParameterClassInfo[])list.ToArray(typeof(ParameterClassInfo));
        }

        /// <summary>
        /// 指定された条件のパラメータクラスの情報を配列化して返します
        /// </summary>
        /// <param name="flg">検索条件フラグ</param>
        /// <returns>指定条件を満たすパラメータクラスの情報を配列化したもの</returns>
        public ParameterClassInfo[] GetParameterClassArray(
            params ParameterClassCollection.ConditionFlag[] flg)
        {
            // Example: (GeneralParameter, MotorParameter) gives 1 | 4 = 5. Calling with no
            // arguments leaves mask 0, which selects nothing.
            int mask = 0;
            for (int index = 0; index < flg.Length; ++index)
            {
                mask |= (int)flg[index];
            }

            return this.GetParameterClassArray(mask);
        }
    }
}
