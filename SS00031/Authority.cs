namespace CalvaVik.SetupSystem.SS00031
{
    /// <summary>
    /// メンテナンス操作権限
    /// （値は ApplicationSettingsManager.Authority に保存される値）
    /// </summary>
    public static class Authority
    {
        /// <summary>
        /// 権限区分
        /// </summary>
        public enum E_Authority : byte
        {
            /// <summary>メーカ（パスワード不要）</summary>
            A = 0,
            /// <summary>サービス</summary>
            B = 1,
            /// <summary>サービススペシャル</summary>
            C = 2,
        }
    }
}
