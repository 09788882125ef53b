/*
 * Reads trace settings from a SettingsPositionTuningInfo into the inherited ClsTraceInfo state.
 * Each value is clamped to, or checked against, lower and upper limits looked up in group "160" of
 * the application address info, and per-channel display info is built for six analog and four
 * digital channels. ReadCondition must run first, because it creates chInfos and
 * TriggerConditions, which the Create, Set trigger and visibility methods then read.
 * SetTraceTriggerCondition copies one of the four trigger conditions into the trigger fields.
 * SetTriggerBufferPointFromConfig repeats only the horizontal-position part for the kind already
 * chosen.
 */
using System;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Graph;

namespace CalvaVik.SetupSystem.SS01062.Data
{
    /// <summary>
    /// トレース条件情報
    /// </summary>
    public class TraceConditionInfo : ClsTraceInfo
    {
        // チャネルテーブルID
        private static Dictionary<Channel, string> chPropertyHas
            = new Dictionary<Channel, string>()
        {
            {Channel.AnalogChannel_1,"HasTraceAnalogCH1Selection"},
            {Channel.AnalogChannel_2,"HasTraceAnalogCH2Selection"},
            {Channel.AnalogChannel_3,"HasTraceAnalogCH3Selection"},
            {Channel.AnalogChannel_4,"HasTraceAnalogCH4Selection"},
            {Channel.AnalogChannel_5,"HasTraceAnalogCH5Selection"},
            {Channel.AnalogChannel_6,"HasTraceAnalogCH6Selection"},
        };
        /// <summary>
        /// Maps each analog channel to the name of the tuning-info property holding its selected
        /// parameter id. ReadCondition reads it by reflection, so each name must match a property
        /// exactly; otherwise GetProperty gives null and the read fails into the fatal error.
        /// </summary>
        private static Dictionary<Channel, string> chPropertyId
            = new Dictionary<Channel, string>()
        {
            {Channel.AnalogChannel_1,"TraceAnalogCH1Selection"},
            {Channel.AnalogChannel_2,"TraceAnalogCH2Selection"},
            {Channel.AnalogChannel_3,"TraceAnalogCH3Selection"},
            {Channel.AnalogChannel_4,"TraceAnalogCH4Selection"},
            {Channel.AnalogChannel_5,"TraceAnalogCH5Selection"},
            {Channel.AnalogChannel_6,"TraceAnalogCH6Selection"},
        };
        /// <summary>
        /// Fallback parameter id per analog channel. It is used when the channel is hidden or when
        /// its selected id has no row in the trace analog parameter table.
        /// </summary>
        private static Dictionary<Channel, byte> chDefaultParamId
            = new Dictionary<Channel, byte>()
        {
            {Channel.AnalogChannel_1, 08},
            {Channel.AnalogChannel_2, 03},
            {Channel.AnalogChannel_3, 04},
            {Channel.AnalogChannel_4, 00},
            {Channel.AnalogChannel_5, 00},
            {Channel.AnalogChannel_6, 01},
        };
        /// <summary>
        /// Text placed in the error message when a channel cannot be resolved. It holds the same
        /// strings as chPropertyId.
        /// </summary>
        private static Dictionary<Channel, string> chKeyString
            = new Dictionary<Channel, string>()
        {
            {Channel.AnalogChannel_1,"TraceAnalogCH1Selection"},
            {Channel.AnalogChannel_2,"TraceAnalogCH2Selection"},
            {Channel.AnalogChannel_3,"TraceAnalogCH3Selection"},
            {Channel.AnalogChannel_4,"TraceAnalogCH4Selection"},
            {Channel.AnalogChannel_5,"TraceAnalogCH5Selection"},
            {Channel.AnalogChannel_6,"TraceAnalogCH6Selection"},
        };

        // トレースCM1Mに設定されているCHごとの表示条件
        private IDictionary<Channel, ChInfo> chInfos;

        // 駆動系設定情報
        public Dictionary<ClsTraceInfo.TriggerKind, SettingsPositionTuningInfo.TriggerCondition> TriggerConditions;

        /// <summary>波形チャート指令方向値</summary>
        public decimal CommandDirectionValue;

        #region トレース各CHごとの表示条件

        /// <summary>
        /// Per-channel display state. In ReadCondition only analog entries get a row; digital
        /// entries keep row null and Visible false.
        /// </summary>
        private class ChInfo
        {
            public ChInfo(Channel ch)
            {
                Ch = ch;
                // Unit starts as an empty string, so a trigger channel without a unit, such as a
                // digital one, yields "" rather than null for TriggerLevelUnit.
                Unit = "";
            }

            public Channel Ch { get; private set; }
            public bool Visible { get; set; }
            public byte ParamId { get; set; }
            public string Unit { get; set; }
            public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow row { get; set; }
        }

        #endregion

        /// <summary>
        /// Leaves chInfos and TriggerConditions null until ReadCondition runs.
        /// </summary>
        public TraceConditionInfo()
        {
        }

        #region プロパティ

        /// <summary>
        /// 表示するトレースチャンネルが存在するか。
        /// </summary>
        public bool ExistsMonitorCH { get; set; }

        /// <summary>トリガCHの指定が必要か</summary>
        /// <remarks>トレースモードが不明、あるいはトリガモードが「指定しない」の場合はfalse</remarks>
        public bool RequiredTriggerCH
        {
            get
            {
                // For example, with TriggerMode.Auto this returns false, so
                // SetTraceTriggerCondition skips channel, level, slope and position.
                if (IsUnknownTraceMode || TriggerMode == TriggerMode.Auto)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Turns any parse failure into null, so an unreadable limit text is treated as no limit
        /// rather than as an error.
        /// </summary>
        private decimal? parseNumeric(string valueString, DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            try
            {
                return AxisUtils.ParseNumericDataTypeValue(valueString, row);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true only when both the lower and upper limit exist and parse; only then do
        /// callers clamp or check. If the lower limit parses but the upper does not, limitMin is
        /// already overwritten while the result is false.
        /// </summary>
        private bool getLimitMinMaxDriveTraceDB(ApplicationAddressInfoManager appAddrInfo, string appCode, ref decimal limitMin, ref decimal limitMax)
        {
            const string GROUP = "160";

            bool rtnFlg = false;
            decimal? st;
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = appAddrInfo[GROUP, appCode].Row;
            if (row != null && !row.IsLimitLowerNull())
            {
                st = parseNumeric(row.LimitLower, row);
                if (st.HasValue)
                {
                    limitMin = st.Value;
                    if (!row.IsLimitUpperNull())
                    {
                        st = parseNumeric(row.LimitUpper, row);
                        if (st.HasValue)
                        {
                            limitMax = st.Value;
                            rtnFlg = true;
                        }
                    }
                }
            }

            return rtnFlg;
        }

        /// <summary>トレース条件をReadMonitorCommonSettings関数で読み込んだtInfoから読み込んでメンバ変数に格納する</summary>
        /// <param name="axis">Axisマネージャ</param>
        /// <param name="appAddrInfo">設定項目マネージャ</param>
        /// <param name="appSettings">ApplicationSettingsマネージャ</param>
        /// <param name="tInfo">試験調整用のトレース条件が読み込まれた情報</param>
        public void ReadCondition(
            AxisManager axis,
            ApplicationAddressInfoManager appAddrInfo,
            ApplicationSettingsManager appSettings,
            SettingsPositionTuningInfo tInfo)
        {
            // 事前に未確定フラグを立てる(正常に設定項目が読み込まれたら個別にフラグを下ろす)
            SetUnknownFlag();

            // 上下限値
            decimal limitMin = 0, limitMax = 0;

            // Every step below runs inside this try, so each failure ends in the single fatal
            // SetupApplicationException at the end.
            try
            {
                //////////////////////////////////////////////
                // サーボモニタ基本設定
                //////////////////////////////////////////////

                // トレースモード
                decimal tmp = Convert.ToDecimal(tInfo.TraceMode);
                // Example of clamping: a stored mode of 9 with limits 0..3 becomes 3, and
                // Enum.IsDefined then checks that 3 is a TraceMode member.
                if (getLimitMinMaxDriveTraceDB(appAddrInfo, "010", ref limitMin, ref limitMax))
                {
                    tmp = (tmp < limitMin) ? limitMin : tmp;
                    tmp = (tmp > limitMax) ? limitMax : tmp;
                }

                // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to
                // even, so 2.5 becomes 2.
                int tmpMode = Convert.ToInt32(tmp);
                if (Enum.IsDefined(typeof(TraceMode), tmpMode))
                {
                    TraceMode = (TraceMode)tmpMode;
                    IsUnknownTraceMode = false;
                }
                else
                {
                    throw new Exception("TraceMode");
                }

                // サンプリング周期
                try
                {
                    // Unlike the other values, sampling time is rejected rather than clamped. The
                    // inner catch replaces any error, including a conversion failure, with the
                    // "SamplingTime" message.
                    decimal tmpSampling = Convert.ToDecimal(tInfo.SamplingTime);
                    if (getLimitMinMaxDriveTraceDB(appAddrInfo, "020", ref limitMin, ref limitMax))
                    {
                        if (tmpSampling < limitMin || tmpSampling > limitMax)
                        {
                            throw new Exception();
                        }
                    }

                    SamplingStandard = Convert.ToDouble(tmpSampling);
                }
                catch
                {
                    throw new Exception("SamplingTime");
                }
                // This flag is lowered only after the sampling time was accepted.
                IsUnknownSamplingBase = false;

                decimal tmpDivide = Convert.ToDecimal(tInfo.SamplingDivide);
                if (getLimitMinMaxDriveTraceDB(appAddrInfo, "025", ref limitMin, ref limitMax))
                {
                    tmpDivide = (tmpDivide < limitMin) ? limitMin : tmpDivide;
                    tmpDivide = (tmpDivide > limitMax) ? limitMax : tmpDivide;
                }

                // Convert.ToUInt16 throws for values outside 0..65535 after rounding. That
                // exception's own text then reaches the outer catch.
                SamplingCycle = Convert.ToUInt16(tmpDivide);
                IsUnknownSamplingCycle = false;

                ExistsMonitorCH = false;
                // chInfos is rebuilt on each call, so a repeated ReadCondition does not hit
                // duplicate keys in the Add calls below.
                chInfos = new Dictionary<Channel, ChInfo>();
                ChInfo chInfo = null;
                // チャンネル
                foreach (Channel ch in ChannelExtensions.AnalogChannels)
                {
                    chInfo = new ChInfo(ch);

                    // 表示ON/OFF
                    var o = typeof(SettingsPositionTuningInfo).
                    GetProperty(chPropertyHas[ch]).GetValue(tInfo, null);
                    chInfo.Visible = Convert.ToBoolean(o);
                    // ID
                    o = typeof(SettingsPositionTuningInfo).
                    GetProperty(chPropertyId[ch]).GetValue(tInfo, null);
                    // In an unchecked context the byte cast keeps only the low 8 bits; for
                    // example, 300 becomes 44.
                    chInfo.ParamId = (byte)Convert.ToInt32(o);

                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow monitorChannel =
                        SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(axis.TBL400AddressList_TraceAnalogParameter, chInfo.ParamId);
                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow defaultChannel =
                        SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(axis.TBL400AddressList_TraceAnalogParameter, chDefaultParamId[ch]);

                    // The read aborts only when neither the selected id nor the default id has a
                    // row. When only the selected row is missing, the default is used below.
                    if (monitorChannel == null && defaultChannel == null)
                    {
                        throw new Exception(chKeyString[ch]);
                    }

                    // トレースの波形表示設定がONでチャンネル設定がOFFの場合はデフォルトの設定でチャンネル設定する
                    // トレースの波形表示設定がONでチャンネル設定がONの場合はチャンネル設定はそのままにする
                    // トレースの波形表示設定がOFFの場合はデフォルトの設定でチャンネル設定する
                    if (chInfo.Visible)
                    {
                        // トレースの波形表示設定がONでチャンネル設定がOFFの場合はデフォルトの設定でチャンネル設定する
                        // トレースの波形表示設定がONでチャンネル設定がONの場合はチャンネル設定はそのままにする
                        if (monitorChannel == null)
                        {
                            // A channel that is visible but has an unresolved id is switched to
                            // its default id and hidden, so it no longer counts toward
                            // ExistsMonitorCH.
                            chInfo.ParamId = chDefaultParamId[ch];
                            chInfo.Visible = false;
                        }
                    }
                    else
                    {
                        // トレースの波形表示設定がOFFの場合はデフォルトの設定でチャンネル設定する
                        chInfo.ParamId = chDefaultParamId[ch];
                    }

                    // The row is fetched again for the final id: the selected row for a visible,
                    // resolved channel, and the default row otherwise.
                    chInfo.row = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(axis.TBL400AddressList_TraceAnalogParameter, chInfo.ParamId);

                    if (!chInfo.row.IsUnitNull())
                    {
                        chInfo.Unit = chInfo.row.Unit;
                    }
                    chInfos.Add(ch, chInfo);

                    // The flag is OR-accumulated, so a single visible analog channel sets it.
                    ExistsMonitorCH |= chInfo.Visible;
                }

                //いずれかのCHのトレース波形がONにならないと試験調整失敗
                if (!ExistsMonitorCH)
                {
                    // If no analog channel is visible, the whole read fails, reported under
                    // channel 1's key.
                    throw new Exception(chKeyString[Channel.AnalogChannel_1]);
                }
                // デジタルCHに最初から表示はないのでデフォルトのIDセットだけしておく。
                Channel digitalCh = Channel.DigitalChannel_1;
                // Each digital channel stores only its parameter id taken from the tuning info; no
                // row lookup or default fallback applies.
                chInfo = new ChInfo(digitalCh);
                chInfo.Visible = false;
                chInfo.ParamId = (byte)Convert.ToInt32(tInfo.TraceDigitalCH1Selection);
                chInfos.Add(digitalCh, chInfo);

                digitalCh = Channel.DigitalChannel_2;
                chInfo = new ChInfo(digitalCh);
                chInfo.Visible = false;
                chInfo.ParamId = (byte)Convert.ToInt32(tInfo.TraceDigitalCH2Selection);
                chInfos.Add(digitalCh, chInfo);

                digitalCh = Channel.DigitalChannel_3;
                chInfo = new ChInfo(digitalCh);
                chInfo.Visible = false;
                chInfo.ParamId = (byte)Convert.ToInt32(tInfo.TraceDigitalCH3Selection);
                chInfos.Add(digitalCh, chInfo);

                digitalCh = Channel.DigitalChannel_4;
                chInfo = new ChInfo(digitalCh);
                chInfo.Visible = false;
                chInfo.ParamId = (byte)Convert.ToInt32(tInfo.TraceDigitalCH4Selection);
                chInfos.Add(digitalCh, chInfo);

                //////////////////////////////////////////////
                // 信号設定
                //////////////////////////////////////////////
                TriggerConditions = new Dictionary<TriggerKind, SettingsPositionTuningInfo.TriggerCondition>() 
                {
                    {TriggerKind.TrigerCondition1 , tInfo.TriggerCondition1},
                    {TriggerKind.TrigerCondition2 , tInfo.TriggerCondition2},
                    {TriggerKind.TrigerCondition3 , tInfo.TriggerCondition3},
                    {TriggerKind.TrigerCondition4 , tInfo.TriggerCondition4}
                };

                // 信号設定４種
                foreach (var item in TriggerConditions)
                {
                    // トリガモード
                    tmp = Convert.ToDecimal(item.Value.Mode);
                    // Mode, channel, level and slope are clamped the same way, using limit codes
                    // "070", "080", "090" and "100".
                    if (getLimitMinMaxDriveTraceDB(appAddrInfo, "070", ref limitMin, ref limitMax))
                    {
                        tmp = (tmp < limitMin) ? limitMin : tmp;
                        tmp = (tmp > limitMax) ? limitMax : tmp;
                    }

                    tmpMode = Convert.ToInt32(tmp);
                    if (Enum.IsDefined(typeof(TriggerMode), tmpMode))
                    {
                        // TriggerCondition must be a reference type for this assignment to
                        // compile. The normalised value is therefore written back into the object
                        // that tInfo itself holds.
                        item.Value.Mode = tmpMode;
                    }
                    else
                    {
                        throw new Exception(item.Key + "/Mode");
                    }

                    // トリガモードが「指定しない」（指定しないないなら以下パラメータは設定不要）
                    if (item.Value.Mode != (int)TriggerMode.Auto)
                    {
                        // チャネル
                        tmp = Convert.ToDecimal(item.Value.Channel);
                        if (getLimitMinMaxDriveTraceDB(appAddrInfo, "080", ref limitMin, ref limitMax))
                        {
                            tmp = (tmp < limitMin) ? limitMin : tmp;
                            tmp = (tmp > limitMax) ? limitMax : tmp;
                        }

                        // Convert.ToByte throws for values outside 0..255 after rounding. This
                        // happens outside the inner try, so the message is the conversion error's
                        // own.
                        byte tmpCh = Convert.ToByte(tmp);
                        if (Enum.IsDefined(typeof(Channel), tmpCh))
                        {
                            item.Value.Channel = tmpCh;
                        }
                        else
                        {
                            throw new Exception(item.Key + "/Channel");
                        }

                        // レベル
                        try
                        {
                            // The level is clamped as a decimal and stored back as text.
                            // SetTraceTriggerCondition later converts it back to a decimal.
                            tmp = Convert.ToDecimal(item.Value.Level);
                            if (getLimitMinMaxDriveTraceDB(appAddrInfo, "090", ref limitMin, ref limitMax))
                            {
                                tmp = (tmp < limitMin) ? limitMin : tmp;
                                tmp = (tmp > limitMax) ? limitMax : tmp;
                            }

                            item.Value.Level = tmp.ToString();
                        }
                        catch
                        {
                            throw new Exception(item.Key + "/Level");
                        }

                        // スロープ
                        tmp = Convert.ToDecimal(item.Value.Slope);
                        if (getLimitMinMaxDriveTraceDB(appAddrInfo, "100", ref limitMin, ref limitMax))
                        {
                            tmp = (tmp < limitMin) ? limitMin : tmp;
                            tmp = (tmp > limitMax) ? limitMax : tmp;
                        }

                        tmpMode = Convert.ToInt32(tmp);
                        if (Enum.IsDefined(typeof(TriggerSlope), tmpMode))
                        {
                            item.Value.Slope = tmpMode;
                        }
                        else
                        {
                            throw new Exception(item.Key + "/Slope");
                        }

                        // 横位置
                        decimal tmpPosition = Convert.ToDecimal(item.Value.HorizontalPosition);
                        // Like the sampling time, the horizontal position is rejected rather than
                        // clamped when it is out of limits.
                        if (getLimitMinMaxDriveTraceDB(appAddrInfo, "110", ref limitMin, ref limitMax))
                        {
                            if (tmpPosition < limitMin || tmpPosition > limitMax)
                            {
                                throw new Exception(item.Key + "/HorizontalPosition");
                            }
                        }

                        // The position must also not exceed the buffer point count of the accepted
                        // TraceMode. For example, with 1000 points, 1000 passes and 1001 fails.
                        int tmpBufferingPoint = TraceModeExtensions.GetBufferingPoints(TraceMode);
                        if (tmpBufferingPoint < tmpPosition)
                        {
                            throw new Exception(item.Key + "/HorizontalPosition");
                        }
                        else
                        {
                            // A passing fractional position is rounded to an int, with halves
                            // going to even.
                            item.Value.HorizontalPosition = Convert.ToInt32(tmpPosition);
                        }
                    }
                }
            }
            catch (Exception e)
            {

                // For the checks above, the message is the failing key; for example, a bad slope
                // in the second condition yields "TrigerCondition2/Slope".
                var eMsg = e.Message;
                throw new SetupApplicationException(
                    (MessageManager.GetMessage("MSG_01070_E0001", new[] { eMsg })),
                    SetupApplicationException.ErrorLevel.Fatal);

            }

        }

        /// <summary>
        /// Needs ReadCondition first: chInfos[ch] throws KeyNotFoundException for a channel it did
        /// not add, and infos.Add throws if infos already holds that channel.
        /// </summary>
        public void CreateTraceAnalogChInfo(ApplicationSettingsManager appSettings,
            IDictionary<Channel, TraceAnalogChInfo> infos)
        {
            foreach (Channel ch in TraceAnalogChInfo.AllAnalogChannels)
            {
                var info = new TraceAnalogChInfo(ch);
                var visible = chInfos[ch].Visible;
                var paramId = chInfos[ch].ParamId;
                // The colour index is ChNo - 1, so channel number 1 takes AnalogColors[0].
                var chColor = appSettings.AnalogColors[info.ChNo - 1];
                var row = chInfos[ch].row;
                string graphTitle = null;
                // Each optional row column falls back to a default: null for title and unit, 0 for
                // decimal position.
                if (!row.IsDisplayNameStringNull())
                { graphTitle = row.DisplayNameString; }
                string graphChUnit = null;
                if (!row.IsUnitNull())
                { graphChUnit = row.Unit; }
                var graphSigned = SS06000Util.IsChannelDataSigned(row);
                short pointPos = 0;
                if (!row.IsPointUnderLenNull())
                { pointPos = (short)row.PointUnderLen; }
                info.SetChData(visible, paramId, chColor, graphTitle, graphChUnit, graphSigned, pointPos);
                infos.Add(ch, info);
            }
        }
        /// <summary>
        /// Copies only the parameter id of each traceable digital channel into infos. Adding a
        /// channel that infos already holds throws.
        /// </summary>
        public void CreateTraceDigitalChInfo(IDictionary<Channel, byte> infos)
        {
            foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
            {
                var paramId = chInfos[ch].ParamId;
                infos.Add(ch, paramId);
            }
        }

        /// <summary>すべての設定を未設定の状態とする</summary>
        public void SetUnknownFlag()
        {
            // Marks every setting unknown. ReadCondition and SetTraceTriggerCondition lower each
            // flag once its value is accepted.
            IsUnknownTraceMode = true;
            IsUnknownSamplingBase = true;
            IsUnknownSamplingCycle = true;

            IsUnknownTriggerMode = true;
            IsUnknownTriggerCH = true;
            IsUnknownTriggerSlope = true;
            IsUnknownTriggerIndex = true;
            IsUnknownTriggerLevel = true;

            // TriggerMode is reset to Auto, so RequiredTriggerCH stays false until a trigger
            // condition is applied.
            ExistsMonitorCH = false;
            TriggerMode = TriggerMode.Auto;
            ContinuousAutoMode = false;
        }

        /// <summary>トレースのトリガ条件を設定する</summary>
        /// <param name="kind">トリガモード</param>
        public void SetTraceTriggerCondition(TriggerKind kind)
        {
            // Requires ReadCondition to have filled TriggerConditions. The chosen kind is
            // remembered for SetTriggerBufferPointFromConfig.
            var info = TriggerConditions[kind];
            TriggerCondisionKind = kind;
            // The mode must be set before the check below, because RequiredTriggerCH reads
            // TriggerMode.
            TriggerMode = (TriggerMode)info.Mode;
            IsUnknownTriggerMode = false;
            if (RequiredTriggerCH)
            {
                TriggerCh = (Channel)(byte)info.Channel;
                IsUnknownTriggerCH = false;
                TriggerLevel = Convert.ToDecimal(info.Level);
                IsUnknownTriggerLevel = false;

                // Takes the unit from the trigger channel's entry in chInfos; digital channels
                // give "".
                TriggerLevelUnit = chInfos[TriggerCh].Unit;

                TriggerSlope = (TriggerSlope)info.Slope;
                IsUnknownTriggerSlope = false;
                var val = Convert.ToDecimal(info.HorizontalPosition);
                // Convert.ToUInt16 throws for negative values or values above 65535.
                var tBufferPoint = Convert.ToUInt16(val);

                // Trace Buffer Point
                var tTbufferPoint = (ushort)TraceModeExtensions.GetBufferingPoints(TraceMode);
                if (tBufferPoint <= tTbufferPoint)
                {
                    // TriggerIndex is the position as a percentage of the buffer. For example, 250
                    // of 1000 gives 25.0, Math.Round keeps 25, adding 0.1 gives 25.1, and the int
                    // cast truncates back to 25. Math.Round on a decimal sends halves to even, so
                    // 12.5 becomes 12.
                    TriggerIndex = (int)(Math.Round(Convert.ToDecimal(tBufferPoint) * 100 / tTbufferPoint) + 0.1M);
                    IsUnknownTriggerIndex = false;
                }

                // トリガ横位置　
                if (tBufferPoint <= tTbufferPoint)
                {
                    // A position beyond the buffer leaves TriggerIndex and TriggerBufferPoint at
                    // their previous values and keeps the index flag set to unknown.
                    TriggerBufferPoint = tBufferPoint;
                }
            }
        }

        /// <summary>トレースCHのVisibleステータスを変更する</summary>
        public void SetVisibleTraceCh()
        {
            foreach (Channel ch in TraceAnalogChInfo.AllAnalogChannels)
            {
                // Only the analog channel used as the trigger is forced visible; no channel is
                // hidden here.
                if (RequiredTriggerCH && TriggerCh == ch)
                {
                    chInfos[ch].Visible = true;
                }
            }
        }

        /// <summary>コンフィグファイル名情報から、
        /// トリガ横位置をフィールドと、UI表示値に設定する。
        /// </summary>
        public void SetTriggerBufferPointFromConfig()
        {
            // Uses the kind last chosen by SetTraceTriggerCondition together with the current
            // TraceMode. It recomputes only TriggerIndex and TriggerBufferPoint, with the same
            // percentage rule.
            var info = TriggerConditions[TriggerCondisionKind];
            if (RequiredTriggerCH)
            {
                var val = Convert.ToDecimal(info.HorizontalPosition);
                var tBufferPoint = Convert.ToUInt16(val);

                // Trace Buffer Point
                var tTbufferPoint = (ushort)TraceModeExtensions.GetBufferingPoints(TraceMode);
                if (tBufferPoint <= tTbufferPoint)
                {
                    TriggerIndex = (int)(Math.Round(Convert.ToDecimal(tBufferPoint) * 100 / tTbufferPoint) + 0.1M);
                    IsUnknownTriggerIndex = false;
                }

                // トリガ横位置　
                if (tBufferPoint <= tTbufferPoint)
                {
                    TriggerBufferPoint = tBufferPoint;
                }
            }
        }

    }
}
