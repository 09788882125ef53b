using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>ドライブ記録/モニタ関連の軸情報クラスです。</summary>
    public class RecordAxisInfo
    {
        /// <summary>ドライブのアプリアドレス情報テーブルです。</summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable AppAddrTable;

        /// <summary>ドライブのチャンネル選択パラメータテーブルです。</summary>
        public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable SelectParamListTable;

        /// <summary>ドライブの増幅器内部情報テーブルです。</summary>
        public DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable AmpTableItemTable;

        /// <summary>軸情報のプロパティです。</summary>
        public string AxisNo { get; set; }

        /// <summary>軸情報のプロパティです。</summary>
        public string AxisName { get; set; }

        /// <summary>増幅器IDのプロパティです。</summary>
        public string AmpID { get; set; }

        /// <summary>増幅器のモデル情報のプロパティです。</summary>
        public string AmpModel { get; set; }

        /// <summary>モータのモデル情報のプロパティです。</summary>
        public string MotorModel { get; set; }
    }
}
