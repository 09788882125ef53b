/*
 * Holds one drive recording setup: record mode, sampling, trigger channel, slope, level and
 * position, plus a condition for every recordable channel. Most settings are nullable, so a value
 * not yet known stays null, and HasUnknownValue reports whether a required one is missing. The
 * trigger position is kept both as a percentage and as a buffer index; setting either one
 * recomputes the other when RecordMode is already known. Static methods convert trigger levels
 * between the raw 64-bit value and a decimal scaled by the channel's decimal places.
 */
using System;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using Ch = CalvaVik.SetupSystem.SS06000.Channel;
using ChExtension = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>
    /// ドライブ記録設定を管理する
    /// </summary>
    public class RecordCondition
    {
        /// <summary>
        /// Both position setters write these backing fields directly, so setting one never
        /// re-enters the other's setter.
        /// </summary>
        private ushort? propTriggerPercent;

        private ushort? propTriggerIndex;

        /// <summary>
        /// 記録条件の各チャンネルの情報を表す
        /// </summary>
        public class ChannnelCondition
        {
            /// <summary>
            /// ParamID doubles as a state: DisabledParamID means the channel is off,
            /// AddressSpecifyParamID means it is given by address, and any other value is a
            /// parameter ID.
            /// </summary>
            private const byte DefaultParamID = 0x00;

            private const byte DisabledParamID = 0xFE;

            private const byte AddressSpecifyParamID = 0xFF;

            public ChannnelCondition()
            {
                this.ParamID = DefaultParamID;
            }

            public byte ParamID { get; set; }

            public string Address { get; set; }

            public BytesLength DataType { get; set; }

            public int DecimalPlaces { get; set; }

            public bool IsFloating { get; set; }

            public byte BitPos { get; set; }

            public bool Enabled
            {
                get
                {
                    return this.ParamID != DisabledParamID;
                }
                set
                {
                    // Enabling only clears the disabled marker; an existing ID, including the
                    // address-specify one, is kept.
                    if (value)
                    {
                        if (this.ParamID == DisabledParamID)
                        {
                            this.ParamID = DefaultParamID;
                        }
                    }
                    else
                    {
                        this.ParamID = DisabledParamID;
                    }
                }
            }

            public bool IsAddressSpecify
            {
                get
                {
                    return (this.ParamID == AddressSpecifyParamID);
                }
                set
                {
                    // Switching address mode on also enables a disabled channel, because it
                    // overwrites the disabled marker; switching it off leaves any other ID
                    // untouched.
                    if (value)
                    {
                        this.ParamID = AddressSpecifyParamID;
                    }
                    else
                    {
                        if (this.ParamID == AddressSpecifyParamID)
                        {
                            this.ParamID = DefaultParamID;
                        }
                    }
                }
            }
        }

        public RecordCondition()
        {
            this.ChConditions = new Dictionary<Ch, ChannnelCondition>();
            // Every recordable channel starts disabled, so the indexer finds an entry for each of
            // them, while other channels throw KeyNotFoundException.
            foreach (Ch ch in ChExtension.RecordableAnyChannels)
            {
                this.ChConditions.Add(ch, new ChannnelCondition()
                {
                    Enabled = false
                });
            }
        }

        /// <summary>
        /// 下位アプリより取得したサンプリング周期の値
        /// </summary>
        public double? BaseSampling { get; set; }

        /// <summary>
        /// ドライブの動作モード
        /// </summary>
        public TraceMode? RecordMode { get; set; }

        /// <summary>
        /// サンプリング係数
        /// </summary>
        public ushort? SamplingCycle { get; set; }

        /// <summary>
        /// 記録条件のトリガチャンネル
        /// </summary>
        public Ch? TriggerCh { get; set; }

        /// <summary>
        /// トリガエッジ
        /// </summary>
        public TriggerSlope? TriggerSlope { get; set; }

        /// <summary>
        /// トリガ発生位置
        /// </summary>
        public ushort? TriggerPercent
        {
            get
            {
                return this.propTriggerPercent;
            }

            set
            {
                // Setting null only clears the percentage; the flag and the stored index keep
                // their last values.
                this.propTriggerPercent = value;
                if (this.propTriggerPercent.HasValue)
                {
                    this.IsTriggerPositionPercent = true;
                    // Without a RecordMode the index is not recomputed, so RecordMode has to be
                    // set before the position to keep both values in step.
                    if (this.RecordMode.HasValue)
                    {
                        this.propTriggerIndex = GetBufferPositionIndex(this.RecordMode.Value, this.propTriggerPercent.Value);
                    }
                }
            }
        }

        public ushort? TriggerIndex
        {
            get
            {
                return this.propTriggerIndex;
            }

            set
            {
                this.propTriggerIndex = value;
                if (this.propTriggerIndex.HasValue)
                {
                    this.IsTriggerPositionPercent = false;
                    if (this.RecordMode.HasValue)
                    {
                        double percentage = GetBufferPositionPercent(this.RecordMode.Value, this.propTriggerIndex.Value);

                        // Rounds and clamps to 0 to 100; index 999 with 1000 buffering points
                        // gives 99.9, which is stored as 100.
                        var percIntVal = (int)Math.Round(percentage);
                        if (percIntVal < 0)
                        {
                            percIntVal = 0;
                        }
                        if (100 < percIntVal)
                        {
                            percIntVal = 100;
                        }
                        this.propTriggerPercent = (ushort)percIntVal;
                    }
                }
            }
        }

        /// <summary>
        /// トリガレベルの条件
        /// </summary>
        public ulong? TriggerLevel { get; set; }

        /// <summary>
        /// 各チャンネルの情報を格納するリスト
        /// </summary>
        public Dictionary<Ch, ChannnelCondition> ChConditions { get; private set; }

        /// <summary>
        /// トリガ位置指定は％指定かどうか
        /// </summary>
        public bool IsTriggerPositionPercent { get; set; }

        /// <summary>
        /// 不定値を含むならtrue
        /// </summary>
        public bool HasUnknownValue
        {
            get
            {
                // Only the representation currently selected has to be known.
                var hasTriggerPos = this.IsTriggerPositionPercent ? this.TriggerPercent.HasValue : this.TriggerIndex.HasValue;

                // Short-circuiting keeps TriggerCh.Value from failing, because the right-hand test
                // runs only when every value on the left is present. An analog trigger channel
                // additionally needs a TriggerLevel.
                return !(this.BaseSampling.HasValue
                    && this.RecordMode.HasValue
                    && this.SamplingCycle.HasValue
                    && this.TriggerCh.HasValue
                    && this.TriggerSlope.HasValue
                    && hasTriggerPos)
                    || (this.TriggerCh.Value.IsAnalogChannel() && this.TriggerLevel == null);
            }
        }

        public ChannnelCondition this[Ch ch]
        {
            get
            {
                return this.ChConditions[ch];
            }
        }

        /// <summary>
        /// バッファ位置(インデクス)をパーセントに変換する
        /// </summary>
        /// <param name="recordMode">対象動作モード</param>
        /// <param name="pointIndex">バッファ位置(インデクス)</param>
        /// <returns>パーセンテージ</returns>
        public static double GetBufferPositionPercent(TraceMode recordMode, ushort pointIndex)
        {
            var points = recordMode.GetBufferingPoints();
            // Divides by the point count rather than the last index: with 1000 points, index 500
            // gives 50.0 and index 999 gives 99.9.
            double percentage = (pointIndex) * 100.0 / points;
            return percentage;
        }

        /// <summary>
        /// パーセントをバッファ位置(インデクス)に変換する
        /// </summary>
        /// <param name="recordMode">対象動作モード</param>
        /// <param name="pointPercent">パーセンテージ</param>
        /// <returns>バッファ位置(インデクス)</returns>
        public static ushort GetBufferPositionIndex(TraceMode recordMode, double pointPercent)
        {
            var points = recordMode.GetBufferingPoints();
            var indexMax = points - 1;
            // Scales to the last index and rounds half to even, so 50 percent of 1000 points gives
            // 499.5, which becomes 500. Indexes past the last one, from percentages over 100, are
            // clamped.
            var rawIndex = indexMax * (pointPercent / 100.0);
            ushort index = (ushort)Math.Round(rawIndex);
            if (indexMax < index)
            {
                index = (ushort)indexMax;
            }
            return index;
        }

        /// <summary>
        /// ドライブと交信を行うための生データ(条件)を小数付き数値に変換する
        /// </summary>
        /// <param name="condition">ドライブと交信を行うための生データ(条件)</param>
        /// <param name="chCondition">対象のチャンネル条件</param>
        /// <returns>小数付き数値</returns>
        public static decimal GetTriggerLevelValue(ulong condition, ChannnelCondition chCondition)
        {
            decimal value = 0;
            // Integer cases cut the raw value to the type's width and read it signed or unsigned,
            // so 0xFF gives -1 as Byte1_OnSign and 255 as Byte1_OffSign. Types not listed leave
            // the value at 0.
            switch (chCondition.DataType)
            {
                case BytesLength.Byte1_OnSign:
                    value = (sbyte)condition;
                    break;
                case BytesLength.Byte1_OffSign:
                    value = (byte)condition;
                    break;
                case BytesLength.Byte2_OnSign:
                    value = (Int16)condition;
                    break;
                case BytesLength.Byte2_OffSign:
                    value = (UInt16)condition;
                    break;
                case BytesLength.Byte4_OnSign:
                    value = (Int32)condition;
                    break;
                case BytesLength.Byte4_OffSign:
                    value = (UInt32)condition;
                    break;
                case BytesLength.Byte8_OnSign:
                    value = (Int64)condition;
                    break;
                case BytesLength.Byte8_OffSign:
                    value = condition;
                    break;
                case BytesLength.Byte4_Float:
                    value = condition;
                    break;
                case BytesLength.Byte8_Double:
                    value = (Int64)condition;
                    break;
            }
            // Each decimal place divides by ten, so raw -1 with two places yields -0.01.
            for (var i = 0; i < chCondition.DecimalPlaces; i++)
            {
                value /= 10;
            }
            return value;
        }

        /// <summary>
        /// 小数付き数値からドライブと交信を行うための生データ(条件)に変換する
        /// </summary>
        /// <param name="value">小数付き数値</param>
        /// <param name="chCondition">対象のチャンネル条件</param>
        /// <returns>ドライブと交信を行うための生データ(条件)</returns>
        public static ulong GetTriggerLevelCondition(decimal value, ChannnelCondition chCondition)
        {
            // Multiplies by ten for each decimal place, so 1.23 with two places becomes 123; the
            // casts below drop any remaining fraction.
            var neg = value;
            for (var i = 0; i < chCondition.DecimalPlaces; i++)
            {
                neg *= 10;
            }
            ulong retVal = 0;

            try
            {
                if (chCondition.DataType.IsSigned())
                {
                    // Signed types go through Int64, so a negative value keeps its
                    // two's-complement bits; -1 becomes 0xFFFFFFFFFFFFFFFF.
                    retVal = (ulong)(Int64)neg;
                }
                else
                {
                    // A value of -1 or less cannot convert to ulong and throws OverflowException.
                    retVal = (ulong)neg;
                }
            }
            catch (OverflowException)
            {
                // Out-of-range input yields the bit pattern of Int64.MinValue for negative values
                // and all ones otherwise.
                retVal = (ulong)((value < 0) ? Int64.MinValue : -1);
            }
            return retVal;
        }
    }
}
