/*
 * A fixed set of category codes. The private constructor allows only the static instances declared
 * here, and each one holds its code string.
 */
namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
    /// セットアップ・アプリケーションアドレス（TBL_500）のアプリケーション区分
    /// </summary>
    public sealed class MemorySwitchCategory
    {
        /// <summary>試運転（位置決め動作の条件もこの区分の "3xx"）</summary>
        public static readonly MemorySwitchCategory 位置決め動作 = new MemorySwitchCategory("150");

        private MemorySwitchCategory(string code)
        {
            this.Code = code;
        }

        /// <summary>区分コード</summary>
        public string Code { get; private set; }
    }
}
