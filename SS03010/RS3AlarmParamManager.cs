/*
 * Decodes RS3 alarm data the same way as the RS2 variant, but with larger records and different
 * address-table entries. LoadParamInfo must run first. It fills the descriptor dictionary, checks
 * the code and state data types, prepares a fixed eight-byte formatter for record times and sets
 * the byte order. Each sixteen-byte history record carries its time in the first eight bytes and
 * the code, state and passage value in the rest. ParseAlarmHistory decodes every record, then
 * orders them newest first from the summed passage values and the history pointer.
 */
namespace CalvaVik.SetupSystem.SS03010
{
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00081;
    using CalvaVik.SetupSystem.SS00090;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public class RS3AlarmParamManager : AlarmParamManager
    {
        /// <summary>
        /// アラーム履歴のサイズを定義
        /// </summary>
        private const int RS3_AlarmHistorySize = 16;
        /// <summary>
        /// Default record count, used when the constructor gets zero or less; with it the history
        /// read covers 16 × 16 = 256 bytes.
        /// </summary>
        private const int RS3_AlarmHistoryCount = 16;
        /// <summary>
        /// Bytes at the start of each record that hold the time; the same value sets the formatter
        /// length and is passed to the memory read command builder.
        /// </summary>
        private const int RS3_AlarmHistTimeSize = 8;
        // 0 より大きい場合は既定の履歴数の代わりに使用する
        private int variableHistCount;
        /// <summary>
        /// Created by LoadParamInfo; until then formatHistTime throws a NullReferenceException.
        /// </summary>
        private DataTypeBase histTimeType;

        public RS3AlarmParamManager()
            : this(0)
        {
        }

        /// <summary>
        /// Filled only by LoadParamInfo; until then the indexer returns null and the members that
        /// index it directly throw.
        /// </summary>
        private Dictionary<ParamType, ParamInfo> alarmParamInfos = new Dictionary<ParamType, ParamInfo>();

        /// <summary>
        /// Zero or a negative histCount keeps the default of 16 records.
        /// </summary>
        public RS3AlarmParamManager(short histCount)
        {
            this.variableHistCount = histCount;
        }

        public override ParamInfo this[ParamType type]
        {
            get
            {
                ParamInfo info;
                this.alarmParamInfos.TryGetValue(type, out info);
                return info;
            }
        }
        public override int AlarmHistorySize
        {
            get
            {
                return RS3_AlarmHistorySize;
            }
        }
        public override int AlarmHistoryCount
        {
            get
            {
                return 0 < this.variableHistCount ? this.variableHistCount : RS3_AlarmHistoryCount;
            }
        }
        /// <summary>
        /// One fewer than the record count, which is 15 with the default; ParseAlarmHistory returns
        /// this many records.
        /// </summary>
        public override int AlarmHistoryDispCount
        {
            get
            {
                return this.AlarmHistoryCount - 1;
            }
        }

        public override void LoadParamInfo(DSAmpInfo.TBL_010_AmpRow ampInfoRow, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // Cleared so that repeated loads do not hit duplicate keys on Add.
            this.alarmParamInfos.Clear();
            Func<string, string, ParamInfo> getParamInfo = (appDivision, appCode) =>
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressRow row = appAddrTable.SelectRow(appDivision, appCode);
                // Missing fields default to zero decimal places and a master code of -1;
                // non-numeric text makes the parse throw.
                string pointLen = row.Field<string>(appAddrTable.PointUnderLenColumn.ColumnName) ?? "0";
                string mcode = row.Field<string>(appAddrTable.MasterCodeColumn.ColumnName) ?? "-1";
                ParamInfo param = new ParamInfo()
                {
                    Address = row.Address
                    , DataType = row.DataTypeCode
                    , DataLen = byte.Parse(row.DataLen)
                    , DecimalPlaces = byte.Parse(pointLen)
                    , MasterCode = short.Parse(mcode)
                    , Unit = row.Unit
                };
                return param;
            };
            /* アプリケーション通信アドレス表テーブルから、対象の（イベント）アプリケーションアドレスを検索し
               EventAddressInfo 型の変数に格納する。
               引数の意味は以下の通りで、上から順に１つのイベントに関して記録される。
               （例）"140","113" --> アラーム状態
            // アプリ部   アプリ分類②（アプリ部下位３桁）
            */
            // アラームコード
            this.alarmParamInfos.Add(ParamType.Code, getParamInfo("140", "112"));
            // アラーム状態
            this.alarmParamInfos.Add(ParamType.State, getParamInfo("140", "113"));
            // 最終発生時刻
            this.alarmParamInfos.Add(ParamType.OccurTime, getParamInfo("140", "114"));
            // アラーム通過時間
            this.alarmParamInfos.Add(ParamType.PassageTime, getParamInfo("140", "115"));
            // アラーム履歴
            this.alarmParamInfos.Add(ParamType.History, getParamInfo("140", "110"));
            // アラーム履歴ポインタ
            this.alarmParamInfos.Add(ParamType.HistoryPointer, getParamInfo("140", "111"));

            // Code and state must both have data type code "10"; otherwise the load stops with
            // MSG_E020 after the dictionary has already been filled.
            if ("10" != this.alarmParamInfos[ParamType.Code].DataType || "10" != this.alarmParamInfos[ParamType.State].DataType)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }

            // Record times use a data type created from code "40" with a fixed eight-byte length,
            // not the OccurTime descriptor from the table.
            this.histTimeType = DataTypeManager.CreateDataType("40");
            this.histTimeType.Length = RS3_AlarmHistTimeSize;
            // A ByteOrder of 1 means little-endian; any other value means big-endian.
            this.IsLittleEndian = ampInfoRow.ByteOrder == 1;
            this.HasSubCode = false;
        }

        public override string[] MakeHistoryReadCommands()
        {
            int totalReadSize = this.AlarmHistorySize * this.AlarmHistoryCount;
            int alarmHistAddr = alarmParamInfos[ParamType.History].Address;

            // Starts at the History address and covers AlarmHistorySize × AlarmHistoryCount bytes.
            string[] commands = AxisUtils.MakeMemoryReadCommands(alarmHistAddr, totalReadSize, RS3_AlarmHistTimeSize);
            return commands;
        }

        public override string FormatParameter(ParamType paramType, string readValueHex)
        {
            // Throws KeyNotFoundException when LoadParamInfo did not add this kind.
            ParamInfo param = this.alarmParamInfos[paramType];
            var type = DataTypeDictionary[param.DataType];
            // The shared DataTypeDictionary entry gets this parameter's length before each format
            // call.
            type.Length = param.DataLen;
            string value = type.GetParameterDiplayString(readValueHex, param.DecimalPlaces, param.MasterCode.ToString());
            return value;
        }

        public override string FormatElapsedTime(string readValueHex)
        {
            // Unlike RS2, the seconds are not split here; the PassageTime descriptor's data type
            // does all the formatting.
            return this.FormatParameter(ParamType.PassageTime, readValueHex);
        }

        public override byte ParseAlarmStatus(string alarmStatusHex)
        {
            // All eight bits are kept, so 0x0D stays 0x0D.
            byte value = byte.Parse(alarmStatusHex, NumberStyles.HexNumber);
            return value;
        }

        public override List<AlarmHistory> ParseAlarmHistory(string historyBuffHex, string histPointerHex)
        {
            // 16 records of 16 bytes need at least 512 hex characters; a shorter buffer returns
            // null.
            int histBufSize = this.AlarmHistorySize * this.AlarmHistoryCount * 2;
            if (historyBuffHex.Length < histBufSize)
            {   // エラー、フォーマットできない
                return null;
            }
            AlarmHistory[] alarmHistory = new AlarmHistory[this.AlarmHistoryCount];
            sbyte[] alarmHistPass = new sbyte[this.AlarmHistoryCount];
            for (int i=0; i<this.AlarmHistoryCount; ++i)
            {
                // Records start 32 hex characters apart, and the first 16 of each are the time.
                int histTop = this.AlarmHistorySize * 2 * i;
                string alarmHistTime = historyBuffHex.Substring(histTop, RS3_AlarmHistTimeSize * 2);    // 時刻は先頭にある
                // Takes the 16 characters after the time, which end the 32-character record;
                // within them 10–11, 12–13 and 14–15 hold the passage value, state and code, the
                // same offsets as RS2.
                string history = historyBuffHex.Substring(histTop + RS3_AlarmHistTimeSize * 2, RS3_AlarmHistoryCount);
                byte alarmCode    = byte.Parse(history.Substring(14, 2), NumberStyles.HexNumber);
                byte alarmState   = ParseAlarmStatus(history.Substring(12, 2));
                // Hex 80–FF parse as negative values, which can pull the head position back.
                sbyte alarmHistPassingTime = sbyte.Parse(history.Substring(10, 2), NumberStyles.HexNumber);
                alarmHistPass[i] = alarmHistPassingTime;
                AlarmHistory hist = new AlarmHistory
                {
                    AlarmCode = alarmCode.ToString("X2")
                    , AlarmSubCode = 0
                    , AlarmState = alarmState.ToString("X2")
                    , AlarmTime = this.formatHistTime(alarmHistTime)
                };
                alarmHistory[i] = hist;
            }

            // アラーム履歴を時系列順に並べて、確保したリストに書き込む
            // ポインタ位置から、古いほう(通過時間が加算されたもの）も含めて、最近の履歴ほど若い番号に並び変える
            short headPos = 0;
            // アラーム通過時間に従って、最新のアラームが入っている場所の位置を求める
            // 以下RS2側の Parse 処理とまったく同じ
            for (int i=0; i<alarmHistPass.Length; ++i)
            {
                headPos += alarmHistPass[i];
            }
            // 履歴ポインタの「次の書き込み位置」を足し込む
            headPos += sbyte.Parse(histPointerHex, NumberStyles.HexNumber);
            // 要素数がAlarmHistoryCountまでに丸め込む
            headPos &= (short)(this.AlarmHistoryCount - 1);
            List<AlarmHistory> history1 = new List<AlarmHistory>(this.AlarmHistoryDispCount);
            history1.AddRange(Enumerable.Range(0, this.AlarmHistoryDispCount)
                .Select(i =>
                        {
                            // Counts back from the head with wrap-around; for head 4 the result is
                            // records 4, 3, 2, 1, 0, 15, 14 … 6, which leaves out record 5.
                            int index = headPos - i;
                            if (index < 0)
                            {
                                index += this.AlarmHistoryCount;
                            }
                            return alarmHistory[index];
                        }));
            return history1;
        }

        /// <summary>
        /// Formats an eight-byte time with no decimal places and an empty master code, using the
        /// formatter that LoadParamInfo prepared.
        /// </summary>
        private string formatHistTime(string histTimeHex)
        {
            return this.histTimeType.GetParameterDiplayString(histTimeHex, 0, string.Empty);
        }
    }
}
