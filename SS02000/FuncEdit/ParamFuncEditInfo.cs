using System;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit
{
    /// <summary>
    /// Plain holder of auto-properties with no checks, so nothing keeps the axis fields, tables and
    /// manager objects consistent with one another; whoever fills it must set them together for the
    /// same axis. A new instance has null for every string, table and manager reference, zero for
    /// AxisNo and both decimal place counts, and IsReadOnly false, so readers should expect those
    /// values until each property is assigned. The decimal place counts are Byte, which allows 0 to
    /// 255 with no narrower limit applied here.
    /// </summary>
    class ParamFuncEditInfo
    {
        /// <summary>
        /// 試運転編集中の軸NO
        /// </summary>
        public Byte AxisNo { get; set; }

        /// <summary>
        /// 試運転編集中の軸名
        /// </summary>
        public String AxisName { get; set; }

        /// <summary>
        /// 軸アンプの型式
        /// </summary>
        public String AmpModel { get; set; }

        /// <summary>
        /// 軸モータの型式
        /// </summary>
        public String MotorModel { get; set; }

        /// <summary>
        /// 軸アンプのID情報(製番)
        /// </summary>
        public String AmpID { get; set; }

        /// <summary>
        /// アンプの機能パターン
        /// </summary>
        public String PatternCode { get; set; }

        /// <summary>
        /// アンプのPROMバージョン
        /// </summary>
        public String AmpSoftVer { get; set; }

        /// <summary>
        /// アンプのモジュールバージョン
        /// </summary>
        public String AmpModuleVer { get; set; }

        /// <summary>
        /// 変量1の値の小数点以下桁数
        /// </summary>
        public Byte VarNum1DecimalPlaces { get; set; }

        /// <summary>
        /// 変量1の単位
        /// </summary>
        public String VarNum1Unit { get; set; }

        /// <summary>
        /// 変量2の値の小数点以下桁数
        /// </summary>
        public Byte VarNum2DecimalPlaces { get; set; }

        /// <summary>
        /// 変量2の単位
        /// </summary>
        public String VarNum2Unit { get; set; }

        /// <summary>
        /// モニタ表示専用パラメータ表示？
        /// </summary>
        public Boolean IsReadOnly { get; set; }

        /// <summary>
        /// 試運転編集中の軸のパラメータテーブル
        /// </summary>
        public ParameterTable ParameterTable { get; set; }

        /// <summary>
        /// 試運転編集中の軸のアンプ情報テーブル
        /// </summary>
        public DSAmpInfo.TBL_010_AmpDataTable AmpInfoTable { get; set; }

        /// <summary>
        /// 試運転編集中の軸のアプリケーションメモリアドレステーブル
        /// </summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable AmpAddressTable { get; set; }

        /// <summary>
        /// アプリケーションメモリアドレス管理クラス
        /// </summary>
        public ApplicationAddressInfoManager AddressInfo { get; set; }

        /// <summary>
        /// パラメータ情報管理クラス
        /// </summary>
        public DSTableItemManager TableItemManager { get; set; }

        /// <summary>
        /// モータファイル管理クラス
        /// </summary>
        public MotorFileManager MotorFile { get; set; }

        /// <summary>
        /// 軸構成管理クラス
        /// </summary>
        public AxisManager Axis { get; set; }

        /// <summary>
        /// 共有ワークの更新アドレス
        /// </summary>
        public String FilePath { get; set; }
    }
}
