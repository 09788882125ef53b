namespace CalvaVik.SetupSystem.SS07000.Data
{
    /// <summary>
    /// アップロードするデータ 1 件の情報
    /// </summary>
    public class UploadDataInfo
    {
        /// <summary>
        /// データ（ファイル）ID（マスタ TBL_121 の値。管理領域の更新回数の位置にもなる）
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 書き込み先アドレス（アンプに問い合わせた値）
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// データ名称
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// アップロードするファイルのパス
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// アップロード対象として選択されているか
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
