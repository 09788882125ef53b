/*
 * Reads and formats alarm data for the G1 amplifier. LoadParamInfo fills a dictionary from the
 * application address table with seven entries keyed by ParamType. It checks that the Code and
 * State entries use data type code "10", and prepares an 8-byte time formatter and the byte order.
 * After loading, MakeHistoryReadCommands builds memory reads that cover every history record.
 * FormatParameter formats single values, and ParseAlarmHistory splits the hex history buffer into
 * records ordered newest first. LoadParamInfo must run first, because the other methods index the
 * dictionary and histTimeType directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00080 ;
using CalvaVik.SetupSystem.SS00081 ; 
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS03010 {
    /// <summary>
    /// GNext1アラームの実装
    /// </summary>
    public class G1AlarmParamManager : AlarmParamManager {
        /// <summary>
        /// Each record is 8 bytes of time followed by 8 bytes of flags. Hex text uses two
        /// characters per byte, so one record takes 32 characters of the history buffer.
        /// </summary>
        private const int G1_AlarmHistorySize  = 16; // G1の履歴1個分のバイト数 (1行16バイト x 16行)
        /// <summary>
        /// Default record count. ParseAlarmHistory wraps its head index with a mask of count minus
        /// 1, which acts as a modulo only when the count is a power of two, such as 16.
        /// </summary>
        private const int G1_AlarmHistoryCount = 16; // G1の履歴数
        private const int G1_AlarmHistTimeSize =  8; // G1の履歴の発生時間バイト数

        /// <summary>
        /// A value of zero or below makes AlarmHistoryCount fall back to the default of 16.
        /// </summary>
        private int variableHistCount = 0; // Variableの履歴数 2014.08.29

    //=======================================v
    // Constructor  // 2014.08.29
    //=======================================v

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public G1AlarmParamManager() : this(0) {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="histCount">アラーム履歴の件数</param>
        public G1AlarmParamManager(short histCount) {
            // The parameterless constructor passes 0 here, which selects the default count.
            variableHistCount = histCount;
        }

    //=======================================^
    // Private Instance fields
    //=======================================v

        /// <summary>G1アラーム管理用パラメータ情報</summary>
        private Dictionary<ParamType, ParamInfo> alarmParamInfos = new Dictionary<ParamType, ParamInfo>();
        /// <summary>G1アラーム履歴の発生時間のフォーマッタ</summary>
        private DataTypeBase histTimeType;


    //=======================================v
    // Public properties
    //=======================================v

        /// <summary>
        /// アラーム管理情報の保持
        /// </summary>
        public override ParamInfo this[ParamType type] {
            get {
                ParamInfo info;
                // Returns null for types that were not loaded, which includes every type before
                // LoadParamInfo has run.
                if (! alarmParamInfos.TryGetValue(type, out info)) {
                    info = null;
                }
                return info;
            }
        }

    //=======================================v
    // Public methods
    //=======================================v
        #region Auto Property : AlarmHistorySize
        public override int AlarmHistorySize { get { return G1_AlarmHistorySize; } }
        #endregion Auto Property : AlarmHistorySize

        #region Auto Property : AlarmHistoryCount
        public override int AlarmHistoryCount {
			get {
	            if (variableHistCount > 0) {
	                return variableHistCount; // 2014.08.29
	            }
				else {
					return G1_AlarmHistoryCount;
				}
			}
        }
        #endregion Auto Property : AlarmHistoryCount

        #region Auto Property : AlarmHistoryDispCount
        public override int AlarmHistoryDispCount {
            get {
                // Shows one record fewer than are stored, so 16 stored records give 15 display
                // rows.
                return (AlarmHistoryCount - 1); // D2 UI_04_0_02 仕様によって 2014.04.01
            }
        }
        #endregion Auto Property : AlarmHistoryDispCount

        #region Override method : LoadParamInfo()
        /// <summary>
        /// アラーム管理情報を初期化
        /// </summary>
        /// <param name="ampInfoRow">アンプ情報テーブルの行オブジェクト</param>
        /// <param name="appAddrTable">アプリケーションアドレス情報テーブル</param>
        public override void LoadParamInfo(DSAmpInfo.TBL_010_AmpRow ampInfoRow, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable) {
            // Clearing first lets the method be called again, because Add throws on a key that is
            // already present.
            this.alarmParamInfos.Clear();

            // アラーム各パラメータ情報のセットアップ用ローカル関数（アラーム各パラメータ情報各項目へのデータ転送処理）
            Func<string, string, ParamInfo> fillToParamInfo = (appDivision, appCode) => {
                // Each parameter's address row is found by division "140" and a per-parameter
                // code.
                DSAmpInfo.TBL_500_SetupApplicationAddressRow addrRow = appAddrTable.SelectRow(appDivision, appCode);
                // Empty decimal-place and master-code columns fall back to "0" and "-1" before
                // parsing. DataLen has no fallback, and any non-numeric text makes byte.Parse or
                // short.Parse throw.
                string pointUnderLen = (addrRow.Field<string>(appAddrTable.PointUnderLenColumn.ColumnName) ?? "0");
                string masterCode = (addrRow.Field<string>(appAddrTable.MasterCodeColumn.ColumnName) ?? "-1");
                return new ParamInfo() {
                    Address       = addrRow.Address,
                    DataType      = addrRow.DataTypeCode,
                    DataLen       = byte.Parse(addrRow.DataLen),
                    DecimalPlaces = byte.Parse(pointUnderLen),
                    MasterCode    = short.Parse(masterCode),
                    Unit          = addrRow.Unit,
                };
            };

            // The seven entries added below are the only keys that FormatParameter and the indexer
            // can find.
            this.alarmParamInfos.Add(ParamType.Code,  fillToParamInfo("140", "112")); // G1用：アラーム中間２桁＋コード
            this.alarmParamInfos.Add(ParamType.SubCode,  fillToParamInfo("140", "116")); // G1用：アラームメジャー２桁＋マイナー２桁
            this.alarmParamInfos.Add(ParamType.State,     fillToParamInfo("140", "113")); // G1用：アラーム中間下２桁＋状態
            this.alarmParamInfos.Add(ParamType.OccurTime,  fillToParamInfo("140", "114")); // G1用：発生時間
            this.alarmParamInfos.Add(ParamType.PassageTime,  fillToParamInfo("140", "115")); // G1用：経過時間
            this.alarmParamInfos.Add(ParamType.History,  fillToParamInfo("140", "110")); // G1用：履歴
            this.alarmParamInfos.Add(ParamType.HistoryPointer,  fillToParamInfo("140", "111")); // G1用：ポインタ

            // アドレス登録がDataTypeコード=10(ushort)になっていることを確認
            if (alarmParamInfos[ParamType.Code].DataType  != "10" ||
                alarmParamInfos[ParamType.State].DataType != "10") {
                // Raised when either the Code or State entry is not data type "10", which stops
                // the load before the formatter and byte order are set.
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }

            // 発生時間の単一パラメータ専用フォーマッタ（DataTypeManagerで定義しているのと違うの）を作成
            histTimeType = DataTypeManager.CreateDataType("40"); // Pulse             
            // The length is fixed at 8 bytes, so history times are formatted from the 8-byte field
            // of each record and not from the OccurTime table entry.
            histTimeType.Length = G1_AlarmHistTimeSize;

            // ByteOrderコードに従ってエンディアンの値をセット 0=BigEndian 1=LittleEndian
            IsLittleEndian = ampInfoRow.ByteOrder == 1;
            // G1 records carry a minor code byte, which ParseAlarmHistory stores as AlarmSubCode.
            HasSubCode = true;
        }
        #endregion Override method : LoadParamInfo()

        #region Override method : MakeHistoryReadCommands()
        /// <summary>
        /// アラーム履歴を読むためのMemoryReadコマンド（１つ以上のメモリIO要求コマンド）を作成。
        /// </summary>
        /// <returns>MemoryReadコマンド（１つ以上）</returns>
        public override string[] MakeHistoryReadCommands() {
            // With the defaults this is 16 × 16 = 256 bytes, starting at the History address.
            int histReadSize = AlarmHistorySize * AlarmHistoryCount; // 今回読み込みサイズ
            int memoryAddress = this.alarmParamInfos[ParamType.History].Address; // メモリIOの読み込み開始アドレス
            return AxisUtils.MakeMemoryReadCommands(memoryAddress, histReadSize, 8);
        }
        #endregion Override method : MakeHistoryReadCommands()

        #region Override method : FormatParameter()
        /// <summary>
        /// 現在のアラームパラメータを文字列としてフォーマットする。
        /// </summary>
        /// <param name="paramType"><see cref="AlarmParamManager.ParamInfo"/>.<see cref="AlarmParamManager.ParamInfo.Address">Address</see>プロパティ</param>
        /// <param name="readValueHex">読み取った生データの16進数表記</param>
        /// <returns>フォーマットした文字列</returns>
        public override string FormatParameter(ParamType paramType, string readValueHex) {
            // The dictionary indexer throws KeyNotFoundException if LoadParamInfo has not added
            // this type.
            ParamInfo info = this.alarmParamInfos[paramType];            
            DataTypeBase dataType = DataTypeDictionary[info.DataType];
		   	// Length is set from this parameter's DataLen before every format call, so the
		   	// formatter reads the width registered for the parameter being formatted.
		   	dataType.Length = info.DataLen;

            string formatted = dataType.GetParameterDiplayString(readValueHex,
                            info.DecimalPlaces, info.MasterCode.ToString());

			return formatted;
        }
        public override string FormatElapsedTime(string readValueHex){
            // Elapsed time is formatted with the PassageTime entry's data type, decimals and
            // master code.
            return this.FormatParameter(ParamType.PassageTime, readValueHex);
        }
        #endregion Override method : FormatParameter()

        #region Override method : ParseAlarmStatus()
        /// <summary>
        /// アラーム状態パラメータを16進数表記文字列からアラーム状態バイト値にして返す。
        /// </summary>
        /// <param name="alarmStatusHex">アラーム状態の16進数表記</param>
        /// <returns>アラーム状態バイト値</returns>
        public override byte ParseAlarmStatus(string alarmStatusHex) {
            // Expects two hex digits. Text outside 00–FF or containing non-hex characters throws.
            byte alarmType = byte.Parse(alarmStatusHex, System.Globalization.NumberStyles.HexNumber);

            return alarmType;
        }
        #endregion Override method : ParseAlarmStatus()

        #region Override method : ParseAlarmHistory()
        /// <summary>
        /// アラーム履歴テーブルを既定順序の配列にパースする。
        /// </summary>
        /// <param name="historyBuffHex">ASCII Hex表記の履歴テーブル</param>
        /// <param name="histPointerHex">ASCII Hex表記の表示対象履歴位置ポインタ（表示最新位置）</param>
        /// <returns>パースした結果の配列</returns>
        public override List<AlarmParamManager.AlarmHistory> ParseAlarmHistory(string historyBuffHex, string histPointerHex) {
            // Two hex characters are needed per byte, so the defaults require 16 × 16 × 2 = 512
            // characters. A shorter buffer returns null rather than a partial list.
            if (historyBuffHex.Length < (AlarmHistorySize * AlarmHistoryCount * 2)) {
                return null;
            }

            AlarmHistory[] alarmHistory = new AlarmHistory[AlarmHistoryCount];
            sbyte[] historyTypes        = new sbyte[AlarmHistoryCount];

            for (int i = 0; i < AlarmHistoryCount; i++) {
                // Character offset of record i. For example, record 3 starts at 32 × 3 = 96.
                int pos = AlarmHistorySize * 2 * i;
                string time = historyBuffHex.Substring(pos, G1_AlarmHistTimeSize * 2);
                // The flag part is the remaining 8 bytes, or 16 characters. Its first 8 characters
                // are not read below.
                string flag = historyBuffHex.Substring(pos + G1_AlarmHistTimeSize * 2, AlarmHistorySize * 2 - G1_AlarmHistTimeSize * 2);
                // Within the flag, characters 14–15 (the last byte) hold the code, 12–13 the
                // state, 10–11 the step and 8–9 the minor code.
                byte code =         byte.Parse(flag.Substring(14, 2), System.Globalization.NumberStyles.HexNumber); // アラームコード
                byte type =         ParseAlarmStatus(flag.Substring(12, 2));                                        // アラーム状態
                // Parsed as signed, so a step of "FF" counts as −1 in the head sum below.
                sbyte step =       sbyte.Parse(flag.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);  // ３Byte目: 履歴更新ステップ
                byte subCode =      byte.Parse(flag.Substring(8, 2), System.Globalization.NumberStyles.HexNumber);  // ４Byte目: マイナーアラームコード

                // Steps are kept apart from the records because only their total is used to locate
                // the newest entry.
                historyTypes[i] = step;  
                alarmHistory[i] = new AlarmHistory() {
                    AlarmCode    = code.ToString("X2"),
                    AlarmSubCode = subCode,
                    AlarmState   = type.ToString("X2"),
                    AlarmTime    = formatHistTime(time),
                };
            }

            short headPos = 0;
            for (int i = 0; i < historyTypes.Length; i++) {
                // The head index is the sum of all record steps plus the pointer byte. For
                // example, steps totalling 3 with pointer 05 give 8.
                headPos += historyTypes[i];
            }
            headPos += sbyte.Parse(histPointerHex, System.Globalization.NumberStyles.HexNumber);
            // The mask keeps the index in 0–15 with the default count, and it also wraps
            // negatives: −1 & 15 = 15.
            headPos &= (short)(AlarmHistoryCount - 1);

            // The list holds AlarmHistoryDispCount entries, one fewer than the records stored.
            List<AlarmHistory> histList = new List<AlarmHistory>(AlarmHistoryDispCount);
            histList.AddRange(
                Enumerable.Range(0, AlarmHistoryDispCount).Select(
                    i => {
                        // Walks backward from the head and wraps below zero. A head of 2 yields
                        // indices 2, 1, 0, 15, 14 and so on down to 4, which leaves out index 3.
                        int pos = headPos - i;
                        if (pos < 0) {
                            pos += AlarmHistoryCount;
                        }
                        return alarmHistory[pos];
                    }
                )
            );

            return histList;
        }
        #endregion Override method : ParseAlarmHistory()

    //=======================================v
    // Private methods
    //=======================================v
        /// <summary>
        /// アラーム発生日時を日時文字列へフォーマットする
        /// </summary>
        /// <param name="histTimeHex">アラーム発生時間</param>
        /// <returns>アラーム発生日時文字列</returns>
        private string formatHistTime(string histTimeHex) {
            // Time values are formatted with zero decimal places and no master code.
            return histTimeType.GetParameterDiplayString(histTimeHex, 0, string.Empty);
        }
    }
}
