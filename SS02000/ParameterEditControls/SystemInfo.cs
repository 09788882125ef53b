using System;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    /// <summary>
    /// 名前と値のデータ型を示す。
    /// </summary>
    internal class SystemInfo
    {
        /// <summary>
        /// 名前を取得または設定します。
        /// </summary>
        public String Name
        {
            // Plain name and value pair. Both may be null.
            get;
            set;
        }
        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        public String Value
        {
            get;
            set;
        }
    }
}
