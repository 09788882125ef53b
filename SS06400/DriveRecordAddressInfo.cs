/*
 * Builds lookup tables of drive parameter addresses from the application address table and works
 * out which recording areas and offset conditions are usable. Attach must be called first. It
 * turns each row of application division '190' into an AppParamInfo keyed by application code. It
 * then keeps only the record areas whose data, condition and heading codes all have an entry, and
 * computes each offset condition's address relative to code '116'. The indexer,
 * EnabledRecordNumbers and GetOffsetParameterInfo read the state that Attach leaves behind, while
 * GetRecordAreaInfo and GetOffsetConditionCode read only the static tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000.Extensions;
using Ch = CalvaVik.SetupSystem.SS06000.Channel;
using ChExtension = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>
    /// ドライブ記録設定に使用するアドレス(パラメータ関連)の情報を示す
    /// </summary>
    public class DriveRecordAddressInfo
    {
        public static readonly int MaxHistoryCount = 32;

        /// <summary>
        /// Holds the address, length, sign and decimal places of one parameter as parsed from its
        /// address row; Row keeps the source row so that its AppCode can serve as the dictionary
        /// key.
        /// </summary>
        public class AppParamInfo
        {
            public int Address { get; set; }

            public byte DataLen { get; set; }

            public bool Signed { get; set; }

            public byte DecimalPlaces { get; set; }

            public DSAmpInfo.TBL_500_SetupApplicationAddressRow Row { get; set; }
        }

        /// <summary>
        /// Ties a record area number to the three application codes that must all exist for the
        /// area to be enabled.
        /// </summary>
        public class RecordAreaInfo
        {
            public int No { get; set; }

            /// <summary>種別アプリケーションコード</summary>
            public string Data { get; set; }

            /// <summary>条件アプリケーションコード</summary>
            public string Condition { get; set; }

            /// <summary>見出しアプリケーションコード</summary>
            public string Info { get; set; }
        }

        /// <summary>
        /// Offset is the difference between an offset condition's address and the address of code
        /// '116'; RefConditionCode is the measurement condition it belongs to.
        /// </summary>
        public class OffsetParameterInfo
        {
            public int Offset { get; set; }

            public string RefConditionCode { get; set; }
        }

        /// <summary>
        /// Sixteen areas numbered 1 to 16: area n uses data code 99+n, condition code 115+n and
        /// heading code 131+n, so area 3 uses 102, 118 and 134.
        /// </summary>
        private static readonly RecordAreaInfo[] RecordAreaCodes = new RecordAreaInfo[]
        {
            new RecordAreaInfo()
            {
                No = 1,
                Data = "100",
                Condition = "116",
                Info = "132"
            },
            new RecordAreaInfo()
            {
                No = 2,
                Data = "101",
                Condition = "117",
                Info = "133"
            },
            new RecordAreaInfo()
            {
                No = 3,
                Data = "102",
                Condition = "118",
                Info = "134"
            },
            new RecordAreaInfo()
            {
                No = 4,
                Data = "103",
                Condition = "119",
                Info = "135"
            },
            new RecordAreaInfo()
            {
                No = 5,
                Data = "104",
                Condition = "120",
                Info = "136"
            },
            new RecordAreaInfo()
            {
                No = 6,
                Data = "105",
                Condition = "121",
                Info = "137"
            },
            new RecordAreaInfo()
            {
                No = 7,
                Data = "106",
                Condition = "122",
                Info = "138"
            },
            new RecordAreaInfo()
            {
                No = 8,
                Data = "107",
                Condition = "123",
                Info = "139"
            },
            new RecordAreaInfo()
            {
                No = 9,
                Data = "108",
                Condition = "124",
                Info = "140"
            },
            new RecordAreaInfo()
            {
                No = 10,
                Data = "109",
                Condition = "125",
                Info = "141"
            },
            new RecordAreaInfo()
            {
                No = 11,
                Data = "110",
                Condition = "126",
                Info = "142"
            },
            new RecordAreaInfo()
            {
                No = 12,
                Data = "111",
                Condition = "127",
                Info = "143"
            },
            new RecordAreaInfo()
            {
                No = 13,
                Data = "112",
                Condition = "128",
                Info = "144"
            },
            new RecordAreaInfo()
            {
                No = 14,
                Data = "113",
                Condition = "129",
                Info = "145"
            },
            new RecordAreaInfo()
            {
                No = 15,
                Data = "114",
                Condition = "130",
                Info = "146"
            },
            new RecordAreaInfo()
            {
                No = 16,
                Data = "115",
                Condition = "131",
                Info = "147"
            }
        };

        /// <summary>
        /// Maps each measurement condition code (key) to its offset condition code (value).
        /// makeOffsetParameterInfo walks every pair, so each value listed here must be present in
        /// the attached table, or Attach throws.
        /// </summary>
        private static readonly Dictionary<string, string>
            CurrentAndOffsetConditionCodes = new Dictionary<string, string>()
        {
            {  "011", "200"  },
            {  "012", "201"  },
            {  "013", "202"  },
            {  "016", "205"  },
            {  "014", "203"  },
            {  "015", "204"  },
            {  "020", "206"  },
            {  "021", "207"  },
            {  "022", "208"  },
            {  "023", "209"  },
            {  "024", "210"  },
            {  "025", "211"  },
            {  "026", "212"  },
            {  "027", "213"  },
            {  "028", "214"  },
            {  "029", "215"  },
            {  "030", "216"  },
            {  "031", "217"  },
            {  "032", "218"  },
            {  "033", "219"  },
            {  "034", "220"  },
            {  "035", "221"  },
            {  "036", "222"  },
            {  "037", "223"  },
            {  "038", "224"  },
            {  "039", "225"  },
            {  "040", "226"  },
            {  "041", "227"  },
            {  "042", "228"  },
            {  "043", "229"  },
            {  "044", "230"  },
            {  "045", "231"  },
            {  "046", "232"  },
            {  "047", "233"  },
            {  "048", "234"  },
            {  "049", "235"  },
        };

        /// <summary>
        /// Empty until Attach runs, so EnabledRecordNumbers yields nothing before attaching.
        /// </summary>
        private DriveRecordAddressInfo.RecordAreaInfo[] enableConditionNumbers = new RecordAreaInfo[0];

        /// <summary>
        /// Keyed by application code and replaced as a whole on each Attach.
        /// </summary>
        private Dictionary<string, AppParamInfo> appCodeAddrInfos = new Dictionary<string, AppParamInfo>();

        /// <summary>
        /// Keyed by offset condition code and rebuilt by makeOffsetParameterInfo.
        /// </summary>
        private Dictionary<string, OffsetParameterInfo> recConditionInfo = new Dictionary<string, OffsetParameterInfo>();

        public AppParamInfo this[string appCode]
        {
            get
            {
                // Throws KeyNotFoundException for a code that was never attached or whose row
                // makeAppParamInfo dropped.
                return appCodeAddrInfos[appCode];
            }
        }

        public IEnumerable<int> EnabledRecordNumbers
        {
            get
            {
                // Projects area numbers in RecordAreaCodes order from the array that is current
                // when the property is read.
                return this.enableConditionNumbers.Select(condInfo => condInfo.No);
            }
        }

        public void Attach(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // Only rows whose AppDivision column equals '190' are taken, using a DataTable filter
            // expression.
            var apps = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])appAddrTable.Select(appAddrTable.AppDivisionColumn.ColumnName + "=" + "'190'");

            // Rows with a null address or unparsable lengths are dropped; a second row with the
            // same AppCode would make ToDictionary throw ArgumentException.
            this.appCodeAddrInfos = apps
                .Select(addrInfo => this.makeAppParamInfo(addrInfo))
                .Where(paramInfo => paramInfo != null)
                .ToDictionary(paramInfo => paramInfo.Row.AppCode);

            // Must run after appCodeAddrInfos is replaced, because an area is kept only when all
            // three of its codes are keys there; if '133' is missing, area 2 is excluded.
            this.enableConditionNumbers =
                RecordAreaCodes
                    .Where(recInfo => (new string[]
                {
                    recInfo.Data,
                    recInfo.Condition,
                    recInfo.Info
                })
                        .All(appCode => this.appCodeAddrInfos.ContainsKey(appCode))).ToArray();

            // Runs last because it reads addresses from the new dictionary. It throws
            // KeyNotFoundException if '116', any offset code from CurrentAndOffsetConditionCodes,
            // or any of '250' to '252' is absent.
            this.makeOffsetParameterInfo();
        }

        public RecordAreaInfo GetRecordAreaInfo(int no)
        {
            // Returns null when no area has that number, such as 0 or 17.
            return RecordAreaCodes.Where(info => (info.No == no)).FirstOrDefault();
        }

        public string GetOffsetConditionCode(string measParamCode)
        {
            // Looks up the offset condition code for a measurement condition code; '016' gives
            // '205'.
            return CurrentAndOffsetConditionCodes.GetValue(measParamCode);
        }

        public OffsetParameterInfo GetOffsetParameterInfo(string offsetAppCode)
        {
            // Reads the table built during Attach, keyed by offset code such as '200' or '250'.
            return this.recConditionInfo.GetValue(offsetAppCode);
        }

        /// <summary>
        /// Returns null when the address is null or any parse fails, which Attach treats as a row
        /// to skip.
        /// </summary>
        private AppParamInfo makeAppParamInfo(DSAmpInfo.TBL_500_SetupApplicationAddressRow addrInfo)
        {
            if (addrInfo.IsAddressNull())
            {
                return null;
            }
            AppParamInfo appParamInfo = null;
            try
            {
                appParamInfo = new AppParamInfo();
                appParamInfo.Row = addrInfo;
                appParamInfo.Address = addrInfo.Address;
                // DataLen is stored as text; a non-numeric value or one above 255 throws and lands
                // in the catch.
                appParamInfo.DataLen = byte.Parse(addrInfo.DataLen);
                // When the decimal-place or data-type column is null, DecimalPlaces stays 0 and
                // Signed stays false.
                if (!addrInfo.IsPointUnderLenNull())
                {
                    appParamInfo.DecimalPlaces = byte.Parse(addrInfo.PointUnderLen);
                }
                if (!addrInfo.IsDataTypeCodeNull())
                {
                    appParamInfo.Signed = CommonUtil.IsDataTypeSigned(addrInfo.DataTypeCode);
                }
            }
            catch
            {
                // Any exception from the row accessors or the parsing discards the whole entry
                // rather than keeping a half-filled one.
                appParamInfo = null;
            }

            return appParamInfo;
        }

        private void makeOffsetParameterInfo()
        {
            // Clearing first lets Attach be called again without Add throwing on duplicate keys.
            this.recConditionInfo.Clear();

            // The address of condition code '116', area 1's condition code, is the base for every
            // offset.
            var baseAddr = this.appCodeAddrInfos["116"].Row.Address;

            System.Action<string, string> attachWithBase =
                (offsetCondCode, measCondCode) =>
                {
                    // If '116' is at address 4096 and '200' is at 4112, the entry for '200' gets
                    // Offset 16 and RefConditionCode '011'.
                    var addr = this.appCodeAddrInfos[offsetCondCode].Row.Address;
                    this.recConditionInfo.Add(
                        offsetCondCode,
                        new OffsetParameterInfo()
                        {
                            Offset = addr - baseAddr,
                            RefConditionCode = measCondCode
                        });
                };

            // 計測に対するオフセット情報
            foreach (KeyValuePair<string, string> offsetAndMeas in CurrentAndOffsetConditionCodes)
            {
                var measCondCode = offsetAndMeas.Key;
                var offsetCondCode = offsetAndMeas.Value;

                attachWithBase(offsetCondCode, measCondCode);
            }

            // Codes '250' to '252' have no measurement pairing, so each refers to itself.
            attachWithBase("250", "250");
            attachWithBase("251", "251");
            attachWithBase("252", "252");
        }
    }
}
