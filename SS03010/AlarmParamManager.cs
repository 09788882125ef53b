using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS03010
{
    /// <summary>
    /// モデル依存アラーム情報管理機能の実装クラス用抽象クラス
    /// </summary>
    public abstract class AlarmParamManager
    {
        /// <summary>
        /// パラメータ情報
        /// </summary>
        public class ParamInfo
        {
            /// <summary>
            /// Device address of the value, as loaded by LoadParamInfo for the matched model; the
            /// indexer hands these out per ParamType.
            /// </summary>
            public int Address;
            /// <summary>
            /// Read as a type name and looked up in DataTypeDictionary, so it should match one of
            /// that dictionary's keys.
            /// </summary>
            public string DataType;
            /// <summary>
            /// Length of the value in the device; a byte, so at most 255.
            /// </summary>
            public byte DataLen;
            /// <summary>
            /// Digits after the decimal point to use when the raw value is formatted for display.
            /// </summary>
            public byte DecimalPlaces;
            public short MasterCode;
            public string Unit;
        }
        /// <summary>
        /// アラーム履歴情報
        /// </summary>
        public struct AlarmHistory
        {
            /// <summary>
            /// Kept as a string so that it holds the formatted code for display.
            /// </summary>
            public string AlarmCode;
            /// <summary>
            /// Filled with meaningful data only when HasSubCode is true for the model.
            /// </summary>
            public byte AlarmSubCode;
            /// <summary>
            /// Formatted text; ParseAlarmStatus returns the byte form for data processing.
            /// </summary>
            public string AlarmState;
            /// <summary>
            /// Display text produced from the raw hex reply.
            /// </summary>
            public string AlarmTime;
        }

        /// <summary>
        /// パラメータ種別
        /// </summary>
        public enum ParamType
        {
            /// <summary>
            /// アラームコード
            /// </summary>
            Code,
            /// <summary>
            /// アラーム発生状態
            /// </summary>
            State,
            /// <summary>
            /// アラーム発生時間
            /// </summary>
            OccurTime,
            /// <summary>
            /// アラーム継続時間
            /// </summary>
            PassageTime,
            /// <summary>
            /// アラーム発生履歴情報
            /// </summary>
            History,
            /// <summary>
            /// アラーム発生履歴情報ポインタ
            /// </summary>
            HistoryPointer,
            /// <summary>
            /// アラームサブコード
            /// </summary>
            SubCode
        };

        
        /// <summary>
        /// パラメータ情報
        /// </summary>
        /// <param name="type">パラメータ種別</param>
        /// <returns>DSAmpInfoのTBL_010_AmpRow.Modelと一致するアンプがあれば、そのモデルパラメータ情報を返す</returns>
        public abstract AlarmParamManager.ParamInfo this[AlarmParamManager.ParamType type] { get; }
        /// <summary>
        /// アンプの対応できる、アラーム発生履歴情報の最大数
        /// </summary>
        public abstract int AlarmHistorySize { get; }
        /// <summary>
        /// アンプの発生中アラーム履歴数
        /// </summary>
        public abstract int AlarmHistoryCount { get; }
        /// <summary>
        /// 履歴件数保存制限に基づいて、表示を許可する履歴件数を取得する
        /// </summary>
        public abstract int AlarmHistoryDispCount { get; }
        /// <summary>
        /// 照合するモデルの情報を保有するパラメータ情報をロードする
        /// </summary>
        /// <param name="ampInfoRow">アンプ情報データセット</param>
        /// <param name="appAddrTable">アプリケーション領域アドレス名称対応表データセット</param>
        public abstract void LoadParamInfo(DSAmpInfo.TBL_010_AmpRow ampInfoRow, 
                                            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable);
        /// <summary>
        /// 選択アンプ情報に合致するアラーム発生履歴情報のコマンドを作成
        /// </summary>
        public abstract string[] MakeHistoryReadCommands();
        /// <summary>
        /// 受信データを各形式に変換
        /// </summary>
        /// <param name="paramType">参照パラメータ種別</param>
        /// <param name="readValueHex">読出し値HEX値</param>
        public abstract string FormatParameter(ParamType paramType, string readValueHex);
        /// <summary>
        /// 継続時間データ生成処理(単位:sec) 
        /// </summary>
        /// <param name="readValueHex">継続時間HEX値</param>
        public abstract string FormatElapsedTime(string readValueHex);
        /// <summary>
        /// データ処理用アラーム状態の取得
        /// </summary>
        /// <param name="alarmStatusHex">アラーム状態HEX値</param>
        public abstract byte ParseAlarmStatus(string alarmStatusHex);
        /// <summary>
        /// アラーム履歴データ解析処理
        /// </summary>
        /// <param name="historyBuffHex">アラーム履歴テーブルHEX値</param>
        /// <param name="histPointerHex">アラーム履歴ポインタHEX値</param>
        /// <returns>アラーム履歴データ</returns>
        public abstract List<AlarmHistory> ParseAlarmHistory(string historyBuffHex, string histPointerHex);

        /// <summary>
        /// Modbus通信にてエンディアンをLittleにしている場合はtrue
        /// 表示するとき毎回場合分けしないで済むようにする
        /// </summary>
        public bool IsLittleEndian { get; protected set; }
        /// <summary>
        /// サブコードに相当するアラーム情報を保持する場合はtrue
        /// </summary>
        public bool HasSubCode { get; protected set; }

        /// <summary>
        /// Public setter with no default, so it must be assigned before any implementation formats
        /// values through it.
        /// </summary>
        public Dictionary<string, CalvaVik.SetupSystem.SS00081.DataTypeBase> DataTypeDictionary { get; set; }
    }
}
