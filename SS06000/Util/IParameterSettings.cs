namespace CalvaVik.SetupSystem.SS06000.Util
{
    /// <summary>
    /// パラメータ設定アイテムが実装するインターフェース
    /// </summary>
    public interface IParameterSettings
    {
        /// <summary>
        /// ８バイトデータとして扱える可能性がある、設定の登録で選択できるようにするか
        /// </summary>
        bool IsPossible8Byte { set; }

        /// <summary>
        /// チャネル式選択パラメータ情報
        /// </summary>
        ChannelParam Parameter { get; set; }

    }
}
