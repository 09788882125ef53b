using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS07000.Data
{
    /// <summary>
    /// データアップロードの作業情報（ウィザードの各ページとアップローダが共有する）
    /// </summary>
    public class UploaderCommonInfo
    {
        /// <summary>
        /// アップロードするデータ（設定ページで選ばれた項目）
        /// </summary>
        public List<UploadDataInfo> UploadDataInfos { get; set; }

        /// <summary>
        /// フラッシュメモリ内の管理領域の先頭アドレス（アンプに問い合わせた値）
        /// </summary>
        public int ManagementAddress { get; set; }
    }
}
