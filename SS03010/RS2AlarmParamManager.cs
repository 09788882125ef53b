/*
 * Maps the alarm entries of an amplifier's application address table to parameter descriptors,
 * then decodes raw hex reads of RS2 alarm data. LoadParamInfo must run first. It fills the
 * descriptor dictionary, which MakeHistoryReadCommands, FormatParameter and ParseAlarmHistory
 * index directly, and it sets the byte order. The history is read as one block of fixed-size
 * records. ParseAlarmHistory splits that block into records, finds the newest one from the
 * per-record passage values and the history pointer, and returns the records newest first.
 */
namespace CalvaVik.SetupSystem.SS03010
{
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00081;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS03010.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public class RS2AlarmParamManager : AlarmParamManager
    {
        /// <summary>
        /// Bytes per history record; ParseAlarmHistory reads each record as twice this many hex
        /// characters.
        /// </summary>
        private const int RS2_AlarmHistorySize = 8;
        private const int RS2_AlarmHistoryCount = 8;
        // 0 より大きい場合は既定の履歴数の代わりに使用する
        private int variableHistCount;
        private ParamInfo timeDataFmtInfo;

        public RS2AlarmParamManager()
            : this(0)
        {
        }

        /// <summary>
        /// Filled only by LoadParamInfo and keyed by parameter kind; until then the indexer returns
        /// null and the members that index it directly throw KeyNotFoundException.
        /// </summary>
        private Dictionary<ParamType, ParamInfo> alarmParamInfos = new Dictionary<ParamType, ParamInfo>();

        /// <summary>
        /// A histCount of zero or less keeps the default of eight records; the parameterless
        /// constructor passes zero.
        /// </summary>
        public RS2AlarmParamManager(short histCount)
        {
            this.variableHistCount = histCount;
        }

        /// <summary>
        /// Uses TryGetValue, so a kind with no entry yields null instead of an exception, for
        /// example before LoadParamInfo has run.
        /// </summary>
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
                return RS2_AlarmHistorySize;
            }
        }
        public override int AlarmHistoryCount
        {
            get
            {
                return 0 < this.variableHistCount ? this.variableHistCount : RS2_AlarmHistoryCount;
            }
        }
        /// <summary>
        /// One fewer than the record count, so with the default of 8 records, 7 are shown;
        /// ParseAlarmHistory uses this as the length of its result.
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
            // Cleared first so that a second load does not fail on Add with a duplicate key.
            this.alarmParamInfos.Clear();
            Func<string, string, ParamInfo> getParamInfo = (appDivision, appCode) =>
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressRow row = appAddrTable.SelectRow(appDivision, appCode);
                // Empty fields fall back to zero decimal places and a master code of -1;
                // byte.Parse and short.Parse throw on non-numeric text, which ends the whole load.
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
               （例）"140","010" --> アラーム番号
            // アプリ部   アプリ分類②（アプリ部下位３桁）
             */
            // アラーム番号
            this.alarmParamInfos.Add(ParamType.Code, getParamInfo("140", "010"));
            // アラーム状態
            this.alarmParamInfos.Add(ParamType.State, getParamInfo("140", "020"));
            // 最終発生時刻 指標値
            this.alarmParamInfos.Add(ParamType.OccurTime, getParamInfo("140", "025"));
            // アラーム通過時間
            this.alarmParamInfos.Add(ParamType.PassageTime, getParamInfo("140", "100"));
            // アラーム履歴
            this.alarmParamInfos.Add(ParamType.History, getParamInfo("140", "060"));
            // アラーム履歴ポインタ
            this.alarmParamInfos.Add(ParamType.HistoryPointer, getParamInfo("140", "030"));

            // Both the alarm code and the state must have data type code "10"; any other type
            // stops the load with the MSG_E020 message after the dictionary has already been
            // filled.
            if ("10" != this.alarmParamInfos[ParamType.Code].DataType || "10" != this.alarmParamInfos[ParamType.State].DataType)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }

            this.timeDataFmtInfo = this.alarmParamInfos[ParamType.OccurTime];
            // Only a ByteOrder of exactly 1 selects little-endian; every other value means
            // big-endian.
            this.IsLittleEndian = ampInfoRow.ByteOrder == 1;
            this.HasSubCode = false;
        }

        public override string[] MakeHistoryReadCommands()
        {
            // With the default count this is 8 × 8 = 64 bytes, starting at the History address.
            int totalReadSize = this.AlarmHistorySize * this.AlarmHistoryCount;
            int alarmHistAddr = alarmParamInfos[ParamType.History].Address;
            string[] commands = AxisUtils.MakeMemoryReadCommands(alarmHistAddr, totalReadSize, 8);
            return commands;
        }

        public override string FormatParameter(ParamType paramType, string readValueHex)
        {
            // Throws KeyNotFoundException if LoadParamInfo has not added this kind.
            ParamInfo param = this.alarmParamInfos[paramType];
            var type = DataTypeDictionary[param.DataType];
            // The DataTypeDictionary entry is reused across calls, so its Length is set to this
            // parameter's length every time, before formatting.
            type.Length = param.DataLen;
            string value = type.GetParameterDiplayString(readValueHex, param.DecimalPlaces, param.MasterCode.ToString());
            return value;
        }

        public override string FormatElapsedTime(string readValueHex)
        {
            // The hex text is a count of seconds split into hours, minutes and seconds; "E11"
            // (3601) gives 1, 0 and 1, and hours are not wrapped at 24.
            uint secs = uint.Parse(readValueHex, NumberStyles.HexNumber);
            uint n = secs;
            uint seconds = n % 60u;
            n /= 60u;
            uint minutes = n % 60u;
            n /= 60u;
            uint hours = n;
            string elapsedTime = string.Format(Resources.ElapsedTimeFormatRS2, hours, minutes, seconds);
            return elapsedTime;
        }

        public override byte ParseAlarmStatus(string alarmStatusHex)
        {
            // Parses two hex characters; with the shift below, 0x0D (13) becomes 0x03.
            byte value = byte.Parse(alarmStatusHex, NumberStyles.HexNumber);
            // RS2 では最下位２ビットは無効。
            value >>= 2;
            return value;
        }

        public override List<AlarmHistory> ParseAlarmHistory(string historyBuffHex, string histPointerHex)
        {
            // Two hex characters per byte, so 8 records of 8 bytes need at least 128 characters; a
            // shorter buffer returns null instead of a list, and extra characters are ignored.
            int histBufSize = this.AlarmHistorySize * this.AlarmHistoryCount * 2;
            if (historyBuffHex.Length < histBufSize)
            {   // エラー、フォーマットできない
                return null;
            }
            AlarmHistory[] alarmHistory = new AlarmHistory[this.AlarmHistoryCount];
            sbyte[] alarmHistPass = new sbyte[this.AlarmHistoryCount];
            for (int i=0; i<this.AlarmHistoryCount; ++i)
            {
                // Each record is 16 hex characters: 0–7 hold the time, 10–11 the passage value,
                // 12–13 the state and 14–15 the code, while 8–9 are not read.
                int histTop = RS2_AlarmHistorySize * 2 * i;
                string history = historyBuffHex.Substring(histTop, this.AlarmHistorySize * 2);
                byte alarmCode = byte.Parse(history.Substring(14, 2), NumberStyles.HexNumber);
                byte alarmState = ParseAlarmStatus(history.Substring(12, 2));
                // sbyte.Parse with HexNumber reads 80–FF as negative values, so a passage value
                // can move the head position backwards.
                sbyte alarmHistPassingTime = sbyte.Parse(history.Substring(10, 2), NumberStyles.HexNumber);
                string alarmHistTime = history.Substring(0, 8);
                alarmHistPass[i] = alarmHistPassingTime;
                // The time text is formatted through the OccurTime descriptor, so its data type
                // and length come from the address table.
                AlarmHistory hist = new AlarmHistory
                {
                    AlarmCode = alarmCode.ToString("X2")
                    , AlarmSubCode = 0
                    , AlarmState = alarmState.ToString("X2")
                    , AlarmTime = this.FormatParameter(ParamType.OccurTime, alarmHistTime)
                };
                alarmHistory[i] = hist;
            }

            // アラーム履歴を時系列順に並べて、確保したリストに書き込む
            // ポインタ位置から、古いほう(通過時間が加算されたもの）も含めて、最近の履歴ほど若い番号に並び変える
            short headPos = 0;
            // アラーム通過時間に従って、最新のアラームが入っている場所の位置を求める
            for (int i=0; i<alarmHistPass.Length; ++i)
            {
                // Sums into a short; for example, passage values totalling 9 plus a pointer of 2
                // give 11.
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
                            // Walks backwards from the head and wraps below zero; with headPos 3
                            // and 7 shown, the indices are 3, 2, 1, 0, 7, 6, 5, so record 4, just
                            // after the head, is left out.
                            int index = headPos - i;
                            if (index < 0)
                            {
                                index += this.AlarmHistoryCount;
                            }
                            return alarmHistory[index];
                        }));
            return history1;
        }
    }
}
