/*
 * Holds the values that shared tuning processing passes around: a list of condition entries and
 * one DataInfo per named setting. Every field starts as a new empty object, so a fresh instance
 * can be filled in without null checks on its members.
 */
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS01061.Data
{
    /// <summary>
    /// チューニング共通処理をやりとりする値を集めたデータ構造のクラス
    /// </summary>
    public class TuningCommonInfo
    {
        /// <summary>
        /// Starts empty, and its entries keep the order in which callers add them.
        /// </summary>
        public List<DataInfo> mConditions = new List<DataInfo>();
        public DataInfo mMeasMode = new DataInfo();
        public DataInfo mBaseSampling = new DataInfo();
        public DataInfo mTorqueLimit = new DataInfo();
        public DataInfo mFrequencyRange = new DataInfo();
        public DataInfo mMeasureCount = new DataInfo();
        public DataInfo mAddressBufferStart = new DataInfo();
        public DataInfo mTriggerPoint = new DataInfo();
        public DataInfo mBeforeTrigger = new DataInfo();
        public DataInfo mFrequencyUpper = new DataInfo();
        public DataInfo mFrequencyLower = new DataInfo();
        public DataInfo mFrequencyResolution = new DataInfo();
        public DataInfo mMisalignmentPrevention = new DataInfo();
        public DataInfo mDevCounterOverflow = new DataInfo();
        public DataInfo mDevWarningLevel = new DataInfo();

        /// <summary>
        /// 個別の値のデータ構造をあらわすクラス
        /// </summary>
        public class DataInfo
        {
            /// <summary>
            /// row and info start null and value starts at 0 until a caller fills them, so code
            /// reading an entry must check for null first.
            /// </summary>
            public DSAmpInfo.TBL_500_SetupApplicationAddressRow row;
            public DSParameter.TBL_ParameterInfoRow info;
            public string division;
            public string code;
            public decimal value;
        }
    }
}
