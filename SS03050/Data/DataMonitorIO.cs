using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;


namespace CalvaVik.SetupSystem.SS03050.Data
{
    /// <summary>
    /// データクラス
    /// </summary>
    public class DataMonitorIO
    {
        /// <summary>
        /// アプリケーション使用アドレス一覧の入力信号、出力信号、機能ステータス、強制出力それぞれに使用する区分の定義
        /// </summary>
        private const string DBAppDivSignal = "500";
        /// <summary>
        /// Division for function settings, looked up by the three-digit function code.
        /// </summary>
        private const string DBAppDivFuncSetting = "501";
        /// <summary>
        /// Division for function states. It uses the same function codes as the settings division.
        /// </summary>
        private const string DBAppDivFuncStatus = "502";

        /// <summary>
        /// Input signal status codes(00-07)
        /// Input信号ステータス情報のアドレスコードの定義
        /// </summary>
        string[] inputSignalStatusCodes = new string[]
                {"000", "001", "002", "003", "004", "005", "006", "007"};

        /// <summary>
        /// Output signal status codes(10-17)
        /// Output信号ステータス情報のアドレスコードの定義
        /// </summary>
        string[] outputSignalStatusCodes = new string[]
                {"010", "011", "012", "013", "014", "015", "016", "017"};


        /// <summary>
        /// output condition list codes(20-27)
        /// 出力条件選択リストのアドレスコードの定義
        /// </summary>
        string[] outputConditionCodes = new string[]
                {"020", "021", "022", "023", "024", "025", "026", "027"};

        /// <summary>
        /// forced outupt signal status codes
        /// 強制出力信号ステータス情報の定義
        /// </summary>
        string[] forcedOutputSignalStatusCodes = new string[]
                { "030", "031", "032", "033", "034", "035", "036", "037" };

        /// <summary>
        /// forced output signal select list code
        /// 強制出力信号選択リストのアドレスコードの定義
        /// </summary>
        string[] forcedOutputSignalSelectCodes = new string[]
                { "040", "041", "042", "043", "044", "045", "046", "047" };


        /// <summary>
        /// These are filled by LoadMonitorIOInfos and stay null until it runs with a non-null axis.
        /// </summary>
        public List<ApplicationAddressInfoManager.AppAddrInfo> InputSignalStatusInfos;
        public List<OutputSignalItemInfos> OutputSignalInfos;
        public List<FunctionItemInfos> FunctionInfos;

        public DSTableItemManager TblItemMngr;

        private AxisManager Axis;
        private DSAmpInfo dsAmpInfo;

        public void LoadMonitorIOInfos(AxisManager axis)
        {
            // A null axis leaves all lists and TblItemMngr unchanged, including any left from an
            // earlier call.
            if (axis == null) return;
            Axis = axis;

            // Order matters. Each create step reads the address table that loadDsAmpInfo fills, so
            // it must run first.
            loadDsAmpInfo();
            createInputSignalStatus();
            createOutputSignalInfo();
            createFunctionInfo();
        }

        /// <summary>
        /// Load DSAmpInfo from DB.
        /// </summary>
        private void loadDsAmpInfo()
        {
            dsAmpInfo = new DSAmpInfo();
            // The amplifier ID splits at a fixed position. The first four characters are the model
            // and the rest is the capacity. For example, "ABCD0100" gives model "ABCD" and
            // capacity "0100". An ID shorter than four characters throws here.
            string amplifierModel = Axis.AmpId.Substring(0, 4);
            string amplifierCapacity = Axis.AmpId.Substring(4);

            // The amplifier table is loaded and checked only for IDs not on the extra amplifier
            // list. A missing row then stops the load with message MSG_E021 instead of leaving
            // empty address lists.
            if (!ApplicationSettingsManager.Instance.IsExtraAmpList(Axis.AmpId))
            {
                // アンプ情報の取得
                dsAmpInfo.LoadTBL_010_Amp(amplifierModel, amplifierCapacity);
                if (dsAmpInfo.TBL_010_Amp.Count <= 0)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_E021", new string[0]));
                }
            }
            // Reads the pattern code from the first amplifier row. That code, with the model and
            // capacity, selects which address records are loaded next. A special amplifier, whose
            // table was not loaded, leaves it null, so the address load takes it from the
            // amplifier table where the database has the amplifier, and loads nothing where not.
            string patternCode = null;
            if (!Axis.IsSpecialAmp)
            {
                patternCode = ((DataRow)dsAmpInfo.TBL_010_Amp[0])[dsAmpInfo.TBL_010_Amp.PatternCodeColumn].ToString();
            }
                        
            // Loads every address record for this pattern, model and capacity in one query. The
            // create methods then filter it in memory by division and code.
            dsAmpInfo.LoadTBL_500_SetupApplicationAddress(patternCode, amplifierModel, amplifierCapacity, 0, string.Empty, 0, string.Empty);
            TblItemMngr = new DSTableItemManager(patternCode, Axis.AmpId, ApplicationSettingsManager.Instance.DbLanguageCode);
        }

        /// <summary>
        /// 入力信号ステータス情報を作成
        /// </summary>
        private void createInputSignalStatus()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl = dsAmpInfo.TBL_500_SetupApplicationAddress;
            InputSignalStatusInfos = new List<ApplicationAddressInfoManager.AppAddrInfo>();
            foreach (string code in inputSignalStatusCodes)
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressRow row = tbl.SelectRow(DBAppDivSignal, code);
                if(row != null)
                {
                    InputSignalStatusInfos.Add(new ApplicationAddressInfoManager.AppAddrInfo(row));
                }else
                {
                    // A null is kept for a missing address so that each list position always
                    // matches the same index in inputSignalStatusCodes. Callers must check for
                    // null.
                    InputSignalStatusInfos.Add(null);
                }
            }
        }

        /// <summary>
        /// create output signal status
        /// 出力信号タブ項目情報を作成
        /// </summary>
        private void createOutputSignalInfo()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl = dsAmpInfo.TBL_500_SetupApplicationAddress;
            // The loop runs to the longest of the four code arrays. The bounds checks below leave
            // a field null when an array is shorter. With four arrays of eight codes, the result
            // is eight items.
            int stsCount = maxNum(outputConditionCodes.Length,outputSignalStatusCodes.Length,forcedOutputSignalStatusCodes.Length,forcedOutputSignalSelectCodes.Length);
            OutputSignalInfos = new List<OutputSignalItemInfos>();
            for (int i = 0; i < stsCount; i++)
            {
                OutputSignalItemInfos Item = new OutputSignalItemInfos();
                // Each address stays null when its code is out of range or has no row in the
                // signal division.
                Item.AddrInfoCondition = null;
                if (outputConditionCodes.Length > i)
                {
                    DSAmpInfo.TBL_500_SetupApplicationAddressRow row = tbl.SelectRow(DBAppDivSignal, outputConditionCodes[i]);
                    if (row != null)
                    {
                        Item.AddrInfoCondition = new ApplicationAddressInfoManager.AppAddrInfo(row);
                    }
                }
                Item.AddrInfoStatus = null;
                if (outputSignalStatusCodes.Length > i)
                {
                    DSAmpInfo.TBL_500_SetupApplicationAddressRow row = tbl.SelectRow(DBAppDivSignal, outputSignalStatusCodes[i]);
                    if (row != null)
                    {
                        Item.AddrInfoStatus = new ApplicationAddressInfoManager.AppAddrInfo(row);
                    }
                }
                Item.AddrInfoForcedStatus = null;
                if (forcedOutputSignalStatusCodes.Length > i)
                {
                    DSAmpInfo.TBL_500_SetupApplicationAddressRow row = tbl.SelectRow(DBAppDivSignal, forcedOutputSignalStatusCodes[i]);
                    if (row != null)
                    {
                        Item.AddrInfoForcedStatus = new ApplicationAddressInfoManager.AppAddrInfo(row);
                    }
                }
                Item.AddrInfoForcedOutput = null;
                // The select list is looked up by the same index as the forced status entry, so
                // each forced output slot pairs a status address with its select list address.
                if (forcedOutputSignalStatusCodes.Length > i)
                {
                    DSAmpInfo.TBL_500_SetupApplicationAddressRow row = tbl.SelectRow(DBAppDivSignal, forcedOutputSignalSelectCodes[i]);
                    if (row != null)
                    {
                        Item.AddrInfoForcedOutput = new ApplicationAddressInfoManager.AppAddrInfo(row);
                    }
                }
                OutputSignalInfos.Add(Item);
            }
        }

        /// <summary>
        /// create status in function tab
        /// 現在の状態情報を作成
        /// </summary>
        private void createFunctionInfo()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tblAppAdr = dsAmpInfo.TBL_500_SetupApplicationAddress;
            FunctionInfos = new List<FunctionItemInfos>();
            int code = 0;
            // Setting codes "000" to "127" are probed. An item is added only when a setting row
            // exists, so FunctionInfos is compacted. Its indexes do not equal the function codes,
            // and it may be empty.
            for (code = 0; code < 128; code++)
            {
                FunctionItemInfos item = new FunctionItemInfos();
                // Codes are zero-padded to three digits to match the stored address codes. For
                // example, 5 becomes "005".
                string strCode = code.ToString("000");
                // function setting information
                DSAmpInfo.TBL_500_SetupApplicationAddressRow row = tblAppAdr.SelectRow(DBAppDivFuncSetting, strCode);
                if (row != null)
                {
                    item.FunctionSettingInfos = new ApplicationAddressInfoManager.AppAddrInfo(row);
                    // A nonzero flag in the row means the function applies in that control mode.
                    // Only zero means disabled.
                    item.IsEnableControlPosition = (row.EnableControlPosition == 0 ? false : true);
                    item.IsEnableControlVelocity = (row.EnableControlSpeed == 0 ? false : true);
                    item.IsEnableControlTorque = (row.EnableControlTorque == 0 ? false : true);

                    // function status information
                    row = tblAppAdr.SelectRow(DBAppDivFuncStatus, strCode);
                    item.FunctionStatusInfos = (row != null ? new ApplicationAddressInfoManager.AppAddrInfo(row) : null);

                    FunctionInfos.Add(item);
                }
            }
        }

        /// <summary>
        /// 最大値の取得
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        private int maxNum(params int[] nums)
        {
            // Returns 0 for no arguments. Because the running maximum starts at 0, an all-negative
            // input also returns 0.
            if (nums.Length == 0) return 0;
            int Count=0;
            for (int i = 0; i < nums.Length; i++) 
            {
                Count = (Count > nums[i] ? Count : nums[i]);
            }
            return Count;
        }

        /// <summary>
        /// access to output singal information
        /// 出力信号タブ項目情報
        /// </summary>
        public class OutputSignalItemInfos
        {
            /// <summary>
            /// Output Condition Select List
            /// 出力条件選択リスト
            /// </summary>
            public ApplicationAddressInfoManager.AppAddrInfo AddrInfoCondition { get; set; }

            /// <summary>
            /// Output Signal Status
            /// 出力信号ステータス
            /// </summary>
            public ApplicationAddressInfoManager.AppAddrInfo AddrInfoStatus { get; set; }

            /// <summary>
            /// Forced Output Signal Status
            /// 強制出力信号ステータス
            /// </summary>
            public ApplicationAddressInfoManager.AppAddrInfo AddrInfoForcedStatus { get; set; }

            /// <summary>
            /// Forced Output Signal Select List
            /// 強制出力信号選択リス
            /// </summary>
            public ApplicationAddressInfoManager.AppAddrInfo AddrInfoForcedOutput { get; set; }
        }


        /// <summary>
        /// acxess to function tab items
        /// 現在の状態情報
        /// </summary>
        public class FunctionItemInfos
        {
            /// <summary>
            /// 機能設定
            /// </summary>
            public ApplicationAddressInfoManager.AppAddrInfo FunctionSettingInfos;

            /// <summary>
            /// 機能状態
            /// </summary>
            public ApplicationAddressInfoManager.AppAddrInfo FunctionStatusInfos;

            /// <summary>
            /// Position Control mode or not
            /// 位置制御か否か
            /// </summary>
            public bool IsEnableControlPosition;

            /// <summary>
            /// Speed Control mode or not
            /// 速度制御か否
            /// </summary>
            public bool IsEnableControlVelocity;

            /// <summary>
            /// Torque Control mode or not
            /// トルク制御か否
            /// </summary>
            public bool IsEnableControlTorque;
        }
    }
}
