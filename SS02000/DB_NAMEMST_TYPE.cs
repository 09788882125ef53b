namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// 名称マスタ（TBL_901_DataName）の区分
    /// </summary>
    internal static class DB_NAMEMST_TYPE
    {
        /// <summary>パラメータのヘルプ文字列（Division 2、KanriID はヘルプコード）</summary>
        public const byte PRM = 2;
    }
}
