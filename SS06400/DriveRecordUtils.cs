/*
 * Checks a recording condition against amplifier table lookups and a parameter list, builds
 * display strings for its settings, formats a value with its unit, copies one condition into
 * another and resets waveform display settings. ValidateCondition and GetConditionNames share the
 * same lookup: a byte value rendered as two hex digits is searched under the fixed code "190" and
 * a per-field application code through Ss06000Mng.Get_ExtAmpTableItemValueRow. Validation stops at
 * the first failing check and reports its cause as a string. The display reset reads its colors
 * from the ApplicationSettingsManager singleton.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using Ss06000Mng = CalvaVik.SetupSystem.SS06000.Util.SS06000MDBMng;

using RecConds = CalvaVik.SetupSystem.SS06400.RecordCondition;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>
    /// ドライブ情報トレースが扱うレコードに関するユーティリティメソッド集
    /// </summary>
    public static class DriveRecordUtils
    {
        /// <summary>
        /// サンプリング条件が有効であるか検査します。
        /// </summary>
        /// <param name="conditions">検査するサンプリング条件</param>
        /// <param name="appAddrTable">アンプ搭載アプリケーション情報のスキーマ</param>
        /// <param name="conditionTableItems">アンプ搭載アプリケーション情報の値</param>
        /// <param name="selectParamList">パラメータ情報リストの値</param>
        /// <returns>サンプリング条件が有効な場合はtrue、それ以外はfalse。</returns>
        public static bool ValidateCondition(RecordCondition conditions,
                SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
                SS00080.DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems,
                SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList)
        {
            // Initialised only because it is passed as an out argument; this overload discards the
            // reason and returns just the result.
            string invalidCondition = string.Empty;
            return ValidateCondition(conditions, appAddrTable, conditionTableItems, selectParamList, out invalidCondition);
        }

        /// <summary>
        /// サンプリング条件が有効であるか検査します。
        /// </summary>
        /// <param name="conditions">検査するサンプリング条件</param>
        /// <param name="appAddrTable">アンプ搭載アプリケーション情報のスキーマ</param>
        /// <param name="conditionTableItems">アンプ搭載アプリケーション情報の値</param>
        /// <param name="selectParamList">パラメータ情報リストの値</param>
        /// <param name="invalidCondition">サンプリング条件が無効な場合、無効な原因となったチャンネル名</param>
        /// <returns>サンプリング条件が有効な場合はtrue、それ以外はfalse。</returns>
        public static bool ValidateCondition(RecordCondition conditions,
                SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
                SS00080.DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems,
                SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList,
                out string invalidCondition)
        {
            // Cleared first so that a true result always comes back with an empty reason string.
            invalidCondition = string.Empty;

            // Unknownが含まれていたらエラー
            if (conditions.HasUnknownValue)
            {
                // This check comes first because the checks below read .Value of the nullable
                // members directly.
                invalidCondition = "Measure Condition (Unknown value)";
                return false;
            }
        
            // サンプリングモードをチェック
            if (!conditions.RecordMode.Value.IsValid())
            {
                // The reason holds the raw numeric enum value, for example "RecordMode Invalid
                // (7)".
                invalidCondition = "RecordMode Invalid (" + (int)conditions.RecordMode.Value + ")";
                return false;
            }

            // トリガチャンネルの有効性をチェック
            if (!conditions.TriggerCh.Value.IsValid())
            {
                // TriggerCh is cast to byte for the message, while the other enums are cast to
                // int.
                invalidCondition = "TriggerCh Invalid (" + (byte)conditions.TriggerCh.Value + ")";
                return false;
            }

            // トリガスロープの有効性をチェック
            if (!conditions.TriggerSlope.Value.IsValid())
            {
                invalidCondition = "TriggerSlope Invalid (" + (int)conditions.TriggerSlope.Value + ")";
                return false;
            }

            // トリガ位置の有効性をチェック
            if (conditions.IsTriggerPositionPercent)
            {
                // The range is inclusive at both ends: 0 and 100 pass, 101 fails.
                if (!(0 <= conditions.TriggerPercent.Value && conditions.TriggerPercent.Value <= 100))
                {
                    // Validation changes its input here: the out-of-range percent is set to null
                    // on the caller's object before returning.
                    conditions.TriggerPercent = null;
                    invalidCondition = "Measure Condition (Trigger Percent)";
                    return false;
                }
            }
            else
            {
                // In index mode the trigger index must lie below the buffer size of the record
                // mode; if GetBufferingPoints returned 1000, index 999 would pass and 1000 would
                // fail.
                int recordMax = conditions.RecordMode.Value.GetBufferingPoints();
                if (recordMax <= conditions.TriggerIndex.Value)
                {
                    // As with the percent, the rejected index is cleared on the caller's object.
                    conditions.TriggerIndex = null;
                    invalidCondition = "Measure Condition (Trigger Index)";
                    return false;
                }
            }

            // チャンネル情報が設定値範囲内であるかを検査するヘルパー関数を用意
            Func<string, byte, bool> isExistCodeTableItem = delegate(string appCode, byte itemVlaue)
            {
                // The byte becomes two uppercase hex digits, so 10 becomes "0A", to match the key
                // format of the item value table.
                string itemValue = itemVlaue.ToString("X2");
                SS00080.DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] amp_TableItemValueRow =
                    Ss06000Mng.Get_ExtAmpTableItemValueRow(appAddrTable, conditionTableItems,
                        "190", appCode, itemValue);
                // A null result and an empty array both count as a value missing from the table.
                if (amp_TableItemValueRow == null || amp_TableItemValueRow.Length <= 0)
                {
                    // 存在しない
                    return false;
                }
                return true;
            };

            // 記録モードによって有効な記録チャンネルは異なり
            // 記録モード上位チャンネル以降の記録チャンネルに対し
            // 無効チャンネル以外が設定されていたらエラーとします
            Func<Channel, bool> isShouldDisableCh = (ch) =>
            {
                // True only when the channel is disabled and is not the trigger channel, so an
                // out-of-range channel used as trigger also fails.
                RecordCondition.ChannnelCondition cond = conditions.ChConditions[ch];
                if (cond.Enabled) { return false; }
                if (conditions.TriggerCh.Value == ch) { return false; }
                return true;
            };
            Func<Channel, bool> isExpectedCondition = (ch) =>
            {
                RecordCondition.ChannnelCondition cond = conditions.ChConditions[ch];
                // A disabled channel never meets the expected condition, whatever its other fields
                // hold.
                if (!cond.Enabled) { return false; }
                // アドレス指定されている場合は、アドレス指定有効BIT以外の
                // チャンネル情報が設定値範囲内であるかを検査
                if (cond.IsAddressSpecify)
                {
                    bool existParamID = isExistCodeTableItem(ch.GetRecorderDataTypeCode(), (byte)cond.DataType);
                    if (!existParamID) { return false; }
                    // Decimal places must be between 0 and 10 inclusive for address-specified
                    // channels.
                    if (cond.DecimalPlaces < 0 || 10 < cond.DecimalPlaces) { return false; }
                }
                // パラメータ指定の場合はアドレス指定有効BIT以外のチャンネル情報が
                // 設定値範囲内であるかを検査
                else
                {
                    // Parameter-specified channels are checked by ParamID against the
                    // select-parameter code instead of the data type code.
                    bool existParamID = isExistCodeTableItem(ch.GetRecorderSelectParamCode(), cond.ParamID);
                    if (!existParamID) { return false; }
                }
                return true;
            };

            // 記録モードで指定されているCH
            Channel recModeMaxCh = conditions.RecordMode.Value.GetMaxEnableAnalogCh();

            // 記録モード上位チャンネルを参照したか
            bool refUnderUpperCh = false;

            // アナログチャンネルずれ合わせ防止チェック
            foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
            {
                // Every analog channel above the record mode's highest channel must be disabled.
                if (recModeMaxCh < ch)
                {
                    // 記録モードの上位チャンネルについて
                    // 記録チャンネル対象外であるが、active設定されていないか
                    if (!isShouldDisableCh(ch))
                    {
                        invalidCondition = ch.ToString() + " (Expected disable)";
                        return false;
                    }
                    // Channels past the limit skip every later check, including the wide-data
                    // rule.
                    continue;
                }

                // 記録モード以下のチャンネルについて
                // 上位チャンネルを参照
                if (refUnderUpperCh)
                {
                    // 記録チャンネル対象外であるが、active設定されていないか
                    if (!isShouldDisableCh(ch))
                    {
                        invalidCondition = ch.ToString() + " (Expected disable)";
                        return false;
                    }
                    // Reset so that only the single channel after a wide one is forced off.
                    refUnderUpperCh = false;
                    continue;
                }

                // 記録対象のチャンネルを参照
                if (!isExpectedCondition(ch))
                {
                    invalidCondition = ch.ToString() + " (Expected enable)";
                    return false;
                }

                // パラメータ指定の場合、パラメータ情報リストに存在するか
                if (!conditions.ChConditions[ch].IsAddressSpecify)
                {
                    // Any match on ParamID is enough; duplicate rows make no difference.
                    var found = selectParamList.Rows.Cast<SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
                        .Where((paramInfo) => paramInfo.ParamID == conditions.ChConditions[ch].ParamID)
                        .Any();
                    if (!found)
                    {
                        invalidCondition = ch.ToString() + " (Not found param info)"
                            + " : ParamID = 0x" + conditions.ChConditions[ch].ParamID.ToString("X2");
                        return false;
                    }
                }

                // 32bit長のデータの場合、その次のチャンネルは記録を行わないため
                // 設定状態もdisableである必要がある
                // （偶数Chのデータ型がlong型の場合は、奇数Chの設定をdisableとする）
                // 記録モードで指定されているCH以下で判定
                refUnderUpperCh = (8 <= conditions.ChConditions[ch].DataType.GetDataLength());
                // Data whose GetDataLength is 8 or more uses two channels. Such data is allowed
                // only on an odd-numbered channel below recModeMaxCh, so that a following channel
                // exists to absorb it.
                if (refUnderUpperCh)
                {
                    // For example, channel 1 with wide data passes and forces channel 2 off, while
                    // wide data on channel 2, or on the highest channel of the record mode, is
                    // rejected.
                    if ((ch.GetNo() % 2) == 0 || recModeMaxCh == ch)
                    {
                        invalidCondition = ch.ToString() + " (Unexpected large data)";
                        return false;
                    }
                }
            }

            // デジタルチャンネルについて
            // 記録対象のチャンネルを参照
            foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
            {
                // すべてenableでなければならない
                if (!isExpectedCondition(ch))
                {
                    invalidCondition = ch.ToString() + " (Expected enable)";
                    return false;
                }
            }
        
            // Reached only when every analog and digital check has passed.
            return true;
        }

        /// <summary>
        /// サンプリング条件の内容の表示名情報
        /// </summary>
        /// <param name="recordCondition">表示名情報を取得するサンプリング条件の情報</param>
        /// <param name="appAddrTable">アンプ搭載アプリケーション情報のスキーマ</param>
        /// <param name="conditionTableItems">アンプ搭載アプリケーション情報の値</param>
        /// <param name="selectParamList">パラメータ情報リストの値</param>
        /// <returns>サンプリング条件の内容の表示名情報</returns>
        public static RecordConditionNames GetConditionNames(RecordCondition recordCondition,
                SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
                SS00080.DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems,
                SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList)
        {
            // An empty string is used as the text for missing or invalid values.
            return GetConditionNames(recordCondition, appAddrTable, conditionTableItems, selectParamList, string.Empty);
        }

        /// <summary>
        /// サンプリング条件の内容の表示名情報
        /// </summary>
        /// <param name="recordCondition">表示名情報を取得するサンプリング条件の情報</param>
        /// <param name="appAddrTable">アンプ搭載アプリケーション情報のスキーマ</param>
        /// <param name="conditionTableItems">アンプ搭載アプリケーション情報の値</param>
        /// <param name="selectParamList">パラメータ情報リストの値</param>
        /// <param name="faildText">値が不正な場合の表示文字列</param>
        /// <returns>サンプリング条件の内容の表示名情報</returns>
        public static RecordConditionNames GetConditionNames(RecordCondition recordCondition,
                SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
                SS00080.DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems,
                SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList,
                string faildText)
        {
            // チャンネル情報の表示名情報を取得するヘルパー関数を用意
            Func<string, byte, bool, string> getDisplayName = (appCode, itemVlaue, withSymbol) =>
            {
                // Uses the same "190" and hex-key lookup as validation, but returns faildText
                // instead of false when no row is found.
                string itemValue = itemVlaue.ToString("X2");
                SS00080.DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] amp_TableItemValueRow =
                    Ss06000Mng.Get_ExtAmpTableItemValueRow(appAddrTable, conditionTableItems,
                        "190", appCode, itemValue);
                if (amp_TableItemValueRow == null || amp_TableItemValueRow.Length <= 0)
                {
                    // 存在しない
                    return faildText;
                }
                string name;
                if (withSymbol)
                {
                    // The first matching row is used, and its symbol and name are joined as
                    // "Symbol:Name".
                    name = amp_TableItemValueRow[0].TableSymbol + ":" + amp_TableItemValueRow[0].TableValueNameString;
                }
                else
                {
                    name = amp_TableItemValueRow[0].TableValueNameString;
                }
                return name;
            };
            Func<string, byte, string> getValueDispName = (appCode, itemVlaue) => { return getDisplayName(appCode, itemVlaue, false); };
            Func<string, byte, string> getSymbolAndValueDispName = (appCode, itemVlaue) => { return getDisplayName(appCode, itemVlaue, true); };

            // Each name field is filled below. Nulls and failed lookups both produce faildText,
            // except the channel fields and trigger level noted below.
            RecordConditionNames newObj = new RecordConditionNames();

            // 記録モードメッセージ取得
            newObj.RecordModeName = recordCondition.RecordMode.HasValue ?
                getValueDispName("012", (byte)recordCondition.RecordMode.Value) : faildText;

            // トリガーチャンネルメッセージ取得
            newObj.TriggerChName = recordCondition.TriggerCh.HasValue ?
                getValueDispName("013", (byte)recordCondition.TriggerCh.Value) : faildText;

            // トリガースロープメッセージ取得
            newObj.TriggerSlopeName = recordCondition.TriggerSlope.HasValue ?
                getValueDispName("014", (byte)recordCondition.TriggerSlope.Value) : faildText;

            // 記録チャンネル
            foreach (Channel ch in ChannelExtensions.RecordableAnyChannels)
            {
                // Both fields are set to empty before the enabled check, so disabled channels end
                // with empty strings rather than faildText.
                newObj.ChParamName[ch] = string.Empty;
                newObj.ChParamUnit[ch] = string.Empty;
                RecordCondition.ChannnelCondition chCondition = recordCondition.ChConditions[ch];
                if (!chCondition.Enabled)
                {
                    continue;
                }
                if (chCondition.IsAddressSpecify)
                {
                    string dispTypeName = getValueDispName(ch.GetRecorderDataTypeCode(), (byte)chCondition.DataType);
                    if (ch.IsAnalogChannel())
                    {
                        // Analog address entries read as Address[TypeName](DecimalPlaces), for
                        // example "1000[TypeName](2)". Digital entries leave out the decimal
                        // places.
                        newObj.ChParamName[ch] = string.Format("{0}[{1}]({2})",
                            chCondition.Address, dispTypeName, chCondition.DecimalPlaces);
                    }
                    else
                    {
                        newObj.ChParamName[ch] = string.Format("{0}[{1}]",
                            chCondition.Address, dispTypeName);
                    }
                }
                else
                {
                    newObj.ChParamName[ch] = getSymbolAndValueDispName(ch.GetRecorderSelectParamCode(), chCondition.ParamID);
                    if (ch.IsAnalogChannel())
                    {
                        // A unit is looked up only for analog parameter channels. The first row
                        // with a matching ParamID and a non-null unit supplies it.
                        var found = selectParamList.Rows.Cast<SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
                            .Where((paramInfo) => paramInfo.ParamID == chCondition.ParamID)
                            .FirstOrDefault();
                        if (found != null && !found.IsUnitNull())
                        {
                            newObj.ChParamUnit[ch] = found.Unit;
                        }
                    }
                }
            }

            // トリガレベル
            newObj.TriggerLevelValue = faildText;
            newObj.TriggerLevelUnit = string.Empty;
            if (recordCondition.TriggerCh.HasValue)
            {
                Channel trigCh = recordCondition.TriggerCh.Value;
                // Only an analog trigger channel with a trigger level gets a numeric display. A
                // digital trigger channel or a missing level gives an empty string below.
                if (trigCh.IsAnalogChannel() && recordCondition.TriggerLevel.HasValue)
                {
                    RecordCondition.ChannnelCondition trigChCond = recordCondition.ChConditions[trigCh];
                    if (trigChCond.Enabled)
                    {
                        // The raw level is converted through RecConds.GetTriggerLevelValue using
                        // the trigger channel's own condition, then formatted with its decimal
                        // places; with DecimalPlaces 2 the format is "{0:F2}" and 12.3 shows as
                        // "12.30".
                        decimal displevel = RecConds.GetTriggerLevelValue(recordCondition.TriggerLevel.Value, trigChCond);
                        string format = "{0:F" + trigChCond.DecimalPlaces.ToString() + "}";
                        newObj.TriggerLevelValue = string.Format(format, displevel);
                    }
                    else
                    {
                        // When the trigger channel is disabled, the raw level is shown
                        // unconverted.
                        newObj.TriggerLevelValue = recordCondition.TriggerLevel.Value.ToString();
                    }
                    // The unit lookup uses the trigger channel's ParamID whether that channel is
                    // parameter- or address-specified, and whether or not it is enabled.
                    var found = selectParamList.Rows.Cast<SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
                        .Where((paramInfo) => paramInfo.ParamID == trigChCond.ParamID)
                        .FirstOrDefault();
                    if (found != null && !found.IsUnitNull())
                    {
                        newObj.TriggerLevelUnit = found.Unit;
                    }
                }
                else
                {
                    // Empty here, not faildText, unlike the case where TriggerCh has no value.
                    newObj.TriggerLevelValue = string.Empty;
                }
            }

            return newObj;
        }

        /// <summary>
        /// トレース条件の値を指定された表示に合った形式で表示します。
        /// </summary>
        /// <param name="value">
        /// 名称取得した(そのままでは表示に相応しくない)サンプリング条件の値。
        /// </param>
        /// <param name="unit">表示単位を表す文字列。</param>
        /// <returns>表示用文字列</returns>
        public static string GetValueDisp(string value, string unit)
        {
            string valDisp;
            // A null or empty unit returns the value unchanged. Otherwise ("12.30", "rpm") gives
            // "12.30 [rpm]".
            if (string.IsNullOrEmpty(unit))
            {
                valDisp = value;
            }
            else
            {
                string unitDisp = string.Format("[{0}]", unit);
                valDisp = string.Format("{0} {1}", value, unitDisp);
            }
            return valDisp;
        }

        /// <summary>
        /// 別のサンプリング条件の設定内容を現在のサンプリング条件の設定内容へコピーします。
        /// </summary>
        /// <param name="srcCondition">取得元のサンプリング条件</param>
        /// <param name="destCondition">設定先のサンプリング条件</param>
        public static void CopyRecordCondition(RecordCondition srcCondition, RecordCondition destCondition)
        {
            // Assigns the top-level fields first, then copies values into the destination's
            // existing channel entries. The destination must therefore already hold every channel
            // key found in the source.
            destCondition.BaseSampling = srcCondition.BaseSampling;
            destCondition.SamplingCycle = srcCondition.SamplingCycle;
            destCondition.RecordMode = srcCondition.RecordMode;
            destCondition.TriggerCh = srcCondition.TriggerCh;
            destCondition.TriggerSlope = srcCondition.TriggerSlope;
            // Only the trigger position field that matches the source's mode is copied; the other
            // field on the destination keeps its old value.
            if (srcCondition.IsTriggerPositionPercent)
            {
                destCondition.TriggerPercent = srcCondition.TriggerPercent;
            }
            else
            {
                destCondition.TriggerIndex = srcCondition.TriggerIndex;
            }
            destCondition.TriggerLevel = srcCondition.TriggerLevel;
            // The mode flag is assigned after the position value.
            destCondition.IsTriggerPositionPercent = srcCondition.IsTriggerPositionPercent;

            // Per channel only ParamID, Address, DataType, DecimalPlaces and BitPos are assigned;
            // no other per-channel field is set here.
            foreach (var pair in srcCondition.ChConditions)
            {
                Channel ch = pair.Key;
                RecordCondition.ChannnelCondition srcChCond = pair.Value;
                // 値の設定
                destCondition.ChConditions[ch].ParamID = srcChCond.ParamID;
                destCondition.ChConditions[ch].Address = srcChCond.Address;
                destCondition.ChConditions[ch].DataType = srcChCond.DataType;
                destCondition.ChConditions[ch].DecimalPlaces = srcChCond.DecimalPlaces;
                destCondition.ChConditions[ch].BitPos = srcChCond.BitPos;
            }
        }

        /// <summary>
        /// 記録波形表示設定のデフォルト値を作成します。
        /// </summary>
        /// <returns>デフォルト値の記録波形表示設定</returns>
        public static RecordWaveformDisplayState CreateDefaultDisplaySettings()
        {
            // Creates the object and fills it through ResetDisplaySettings, so the defaults are
            // defined in one place.
            var defaultDisp = new RecordWaveformDisplayState();

            ResetDisplaySettings(defaultDisp);

            return defaultDisp;
        }

        /// <summary>
        /// 記録波形表示設定のデフォルト値の値を指定された表示設定へコピーします。
        /// </summary>
        /// <param name="dispSettings">
        /// デフォルト値の値で上書きする記録波形表示設定のオブジェクト。
        /// </param>
        public static void ResetDisplaySettings(RecordWaveformDisplayState dispSettings)
        {
            // Colors come from the application settings singleton, so the defaults follow the
            // current application settings.
            var appSettings = ApplicationSettingsManager.Instance;

            // Window size, info area width, scale width and graph location all get -1, and the
            // time range gets 0.
            dispSettings.WindowWith = -1;
            dispSettings.WindowHeight = -1;
            dispSettings.InfoAreaVisible = true;
            dispSettings.InfoAreaWidth = -1;
            dispSettings.ScaleWidth = -1;
            dispSettings.ScaleCh = Channel.AnalogChannel_1;
            dispSettings.TimeRange = 0;
            dispSettings.GraphLocationX = -1;
            dispSettings.GraphLocationY = -1;

            foreach (var pair in dispSettings.ChDisp)
            {
                Channel ch = pair.Key;
                RecordWaveformDisplayState.ChannelDispInfo disp = pair.Value;
                // Channel number minus one indexes the color table, so channel number 1 takes
                // AnalogColors[0]. AnalogColors needs an entry for every channel number in ChDisp.
                int index = ch.GetNo() - 1;
                disp.Visible = true;
                disp.AutoRange = true;
                disp.Range = 1;
                disp.Offset = 0;
                // Every channel in ChDisp, not only the analog ones, takes its color from
                // AnalogColors.
                disp.Color = appSettings.AnalogColors[index];
            }
            foreach (var pair in dispSettings.CursorsInfo)
            {
                MeasureCursorForm.CursorType type = pair.Key;
                RecordWaveformDisplayState.RecordWaveformCursorState cursor = pair.Value;
                // The cursor type's integer value indexes the T and V color tables. Element 0
                // colors the first cursor of the pair and element 1 the second.
                int index = (int)type;
                cursor.TEnabled = true;
                cursor.T1Color = appSettings.AnyTCursorColors[index][0];
                cursor.T2Color = appSettings.AnyTCursorColors[index][1];

                cursor.VEnabled = true;
                cursor.V1Color = appSettings.AnyVCursorColors[index][0];
                cursor.V2Color = appSettings.AnyVCursorColors[index][1];
            }
        }
    }
}
