/*
 * Attaches per-channel metadata to the Channel enum and converts between enum values, hex text and
 * 1-based channel numbers. Analog channels occupy raw byte values 0 to 5 and digital channels 128
 * to 131, and channel numbers are derived arithmetically from the raw value, not from the table. A
 * static constructor fills a lookup table with three capability flags, each paired with three
 * string codes (trace, scroll, recorder), and throws if any defined member lacks an entry. The
 * filtered channel lists all start from one cached array of enum members and read the flags
 * through getExtensionValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS06000.Extensions {
    public static class ChannelExtensions {
        /// <summary>
        /// Enum.GetValues returns members sorted by value, so every list below yields analog
        /// channels before digital ones. The array is built once, but each property re-runs its
        /// filter on every enumeration because Where is deferred.
        /// </summary>
        private static readonly Channel[] EnumEntries = Enum.GetValues(typeof(Channel)).Cast<Channel>().ToArray();
        /// <summary>
        /// Written only in the static constructor; every read goes through getExtensionValue or
        /// ContainsKey.
        /// </summary>
        private static readonly Dictionary<Channel, ChannelInfo> ExtensionInfo = new Dictionary<Channel, ChannelInfo>();

        static ChannelExtensions() {
            // Codes are stored as text and returned unchanged by the getters; nothing here parses
            // them. Each family steps by one per channel, so analog channel 2 uses trace codes
            // 031, 041 and 051.
            ExtensionInfo.Add(Channel.AnalogChannel_1, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "030", TraceAddressCode = "040", TraceDataTypeCode = "050",
                IsScrollable = true, ScrollSelectParamCode = "030", ScrollAddressCode = "040", ScrollDataTypeCode = "050",
                IsRecordable = true, RecorderSelectParamCode = "020", RecorderAddressCode = "030", RecorderDataTypeCode = "040",
            });
            ExtensionInfo.Add(Channel.AnalogChannel_2, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "031", TraceAddressCode = "041", TraceDataTypeCode = "051",
                IsScrollable = true, ScrollSelectParamCode = "031", ScrollAddressCode = "041", ScrollDataTypeCode = "051",
                IsRecordable = true, RecorderSelectParamCode = "021", RecorderAddressCode = "031", RecorderDataTypeCode = "041",
            });
            ExtensionInfo.Add(Channel.AnalogChannel_3, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "032", TraceAddressCode = "042", TraceDataTypeCode = "052",
                IsScrollable = true, ScrollSelectParamCode = "032", ScrollAddressCode = "042", ScrollDataTypeCode = "052",
                IsRecordable = true, RecorderSelectParamCode = "022", RecorderAddressCode = "032", RecorderDataTypeCode = "042",
            });
            // Channels whose IsScrollable is false keep null scroll codes, so the scroll getters
            // return null for them, just as for an unlisted value.
            ExtensionInfo.Add(Channel.AnalogChannel_4, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "033", TraceAddressCode = "043", TraceDataTypeCode = "053",
                IsScrollable = false, ScrollSelectParamCode = null, ScrollAddressCode = null, ScrollDataTypeCode = null,
                IsRecordable = true, RecorderSelectParamCode = "023", RecorderAddressCode = "033", RecorderDataTypeCode = "043",
            });
            ExtensionInfo.Add(Channel.AnalogChannel_5, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "034", TraceAddressCode = "044", TraceDataTypeCode = "054",
                IsScrollable = false, ScrollSelectParamCode = null, ScrollAddressCode = null, ScrollDataTypeCode = null,
                IsRecordable = true, RecorderSelectParamCode = "024", RecorderAddressCode = "034", RecorderDataTypeCode = "044",
            });
            ExtensionInfo.Add(Channel.AnalogChannel_6, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "035", TraceAddressCode = "045", TraceDataTypeCode = "055",
                IsScrollable = false, ScrollSelectParamCode = null, ScrollAddressCode = null, ScrollDataTypeCode = null,
                IsRecordable = true, RecorderSelectParamCode = "025", RecorderAddressCode = "035", RecorderDataTypeCode = "045",
            });
            // Digital trace and recorder select and address codes continue the analog run, while
            // the trace data-type codes start again at 060. Digital scroll codes continue after
            // the three scrollable analog channels, from 033.
            ExtensionInfo.Add(Channel.DigitalChannel_1, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "036", TraceAddressCode = "046", TraceDataTypeCode = "060",
                IsScrollable = true, ScrollSelectParamCode = "033", ScrollAddressCode = "043", ScrollDataTypeCode = "060",
                IsRecordable = true, RecorderSelectParamCode = "026", RecorderAddressCode = "036", RecorderDataTypeCode = "046",
            });
            ExtensionInfo.Add(Channel.DigitalChannel_2, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "037", TraceAddressCode = "047", TraceDataTypeCode = "061",
                IsScrollable = true, ScrollSelectParamCode = "034", ScrollAddressCode = "044", ScrollDataTypeCode = "061",
                IsRecordable = true, RecorderSelectParamCode = "027", RecorderAddressCode = "037", RecorderDataTypeCode = "047",
            });
            ExtensionInfo.Add(Channel.DigitalChannel_3, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "038", TraceAddressCode = "048", TraceDataTypeCode = "062",
                IsScrollable = true, ScrollSelectParamCode = "035", ScrollAddressCode = "045", ScrollDataTypeCode = "062",
                IsRecordable = true, RecorderSelectParamCode = "028", RecorderAddressCode = "038", RecorderDataTypeCode = "048",
            });
            ExtensionInfo.Add(Channel.DigitalChannel_4, new ChannelInfo {
                IsTraceable = true, TraceSelectParamCode = "039", TraceAddressCode = "049", TraceDataTypeCode = "063",
                IsScrollable = false, ScrollSelectParamCode = null, ScrollAddressCode = null, ScrollDataTypeCode = null,
                IsRecordable = true, RecorderSelectParamCode = "029", RecorderAddressCode = "039", RecorderDataTypeCode = "049",
            });

            // Field initializers run before this constructor body, so EnumEntries is already
            // filled here. A missing entry makes the type initializer fail, and every later use of
            // the class then throws TypeInitializationException.
            foreach (var entry in EnumEntries) {
                if (!ExtensionInfo.ContainsKey(entry)) {
                    throw new SetupApplicationException("付加情報を関連付けていないChannel列挙が存在する");
                }
            }
        }

        /// <summary>
        /// Parses hex text such as "81" to 129 and casts without a range check, so IsValid is
        /// needed when the value may not be a defined member. Non-hex text throws FormatException
        /// and anything above FF throws OverflowException.
        /// </summary>
        public static Channel FromHex(string value) {
            var no = Byte.Parse(value, System.Globalization.NumberStyles.HexNumber);
            return (Channel)no;
        }

        /// <summary>
        /// Converts a 1-based analog number to its raw value: chNo 3 gives 2, which GetNo maps back
        /// to 3. Nothing checks the range, so the result may not be a defined member.
        /// </summary>
        public static Channel FromAnalogChNo(int chNo) {
            var val = (chNo - 1);
            return (Channel)(byte)val;
        }

        /// <summary>
        /// Digital channels are offset by 128: chNo 2 gives 129, and GetNo returns 129 - 128 + 1 =
        /// 2.
        /// </summary>
        public static Channel FromDigitalChNo(int chNo) {
            var val = 128 + (chNo - 1);
            return (Channel)(byte)val;
        }

        public static IEnumerable<Channel> AnalogChannels {
            get { return EnumEntries.Where(ch => ch.IsAnalogChannel()); }
        }

        public static IEnumerable<Channel> DigitalChannels {
            get { return EnumEntries.Where(ch => ch.IsDigitalChannel()); }
        }

        public static IEnumerable<Channel> AnyChannels {
            get { return EnumEntries; }
        }

        /// <summary>
        /// With the current table every channel is traceable, so this yields the same channels as
        /// AnalogChannels; because it reads the flag, a change to the table changes the result.
        /// </summary>
        public static IEnumerable<Channel> TraceableAnalogChannels {
            get { return EnumEntries.Where(ch => ch.IsAnalogChannel() && ch.IsTraceable()); }
        }

        public static IEnumerable<Channel> TraceableDigitalChannels {
            get { return EnumEntries.Where(ch => ch.IsDigitalChannel() && ch.IsTraceable()); }
        }

        public static IEnumerable<Channel> TraceableAnyChannels {
            get { return EnumEntries.Where(ch => ch.IsTraceable()); }
        }

        /// <summary>
        /// Only AnalogChannel_1 to AnalogChannel_3 have IsScrollable set, so this yields three
        /// channels; the digital variant likewise yields DigitalChannel_1 to DigitalChannel_3.
        /// </summary>
        public static IEnumerable<Channel> ScrollableAnalogChannels {
            get { return EnumEntries.Where(ch => ch.IsAnalogChannel() && ch.IsScrollable()); }
        }

        public static IEnumerable<Channel> ScrollableDigitalChannels {
            get { return EnumEntries.Where(ch => ch.IsDigitalChannel() && ch.IsScrollable()); }
        }

        public static IEnumerable<Channel> ScrollableAnyChannels {
            get { return EnumEntries.Where(ch => ch.IsScrollable()); }
        }

        public static IEnumerable<Channel> RecordableAnalogChannels {
            get { return EnumEntries.Where(ch => ch.IsAnalogChannel() && ch.IsRecordeable()); }
        }

        public static IEnumerable<Channel> RecordableDigitalChannels {
            get { return EnumEntries.Where(ch => ch.IsDigitalChannel() && ch.IsRecordeable()); }
        }

        public static IEnumerable<Channel> RecordableAnyChannels {
            get { return EnumEntries.Where(ch => ch.IsRecordeable()); }
        }

        /// <summary>
        /// The static constructor guarantees an entry for every defined member, so this is false
        /// only for values produced by casts, such as FromHex or an out-of-range FromAnalogChNo.
        /// </summary>
        public static bool IsValid(this Channel self) {
            return ExtensionInfo.ContainsKey(self);
        }

        public static string ToHex(this Channel self) {
            return ((byte)self).ToString("X2");
        }

        /// <summary>
        /// Classifies by raw value alone, independent of the table.
        /// </summary>
        public static bool IsAnalogChannel(this Channel self) {
            return 0 <= (byte)self && (byte)self <= 5;
        }

        /// <summary>
        /// Any raw value outside both 0 to 5 and 128 to 131 is neither analog nor digital.
        /// </summary>
        public static bool IsDigitalChannel(this Channel self) {
            return 128 <= (byte)self && (byte)self <= 131;
        }

        /// <summary>
        /// Returns the 1-based channel number within its kind. Every value outside 0 to 5 takes the
        /// digital formula, so the result is meaningful only for analog or digital members: 130
        /// gives 3.
        /// </summary>
        public static byte GetNo(this Channel self) {
            if (self.IsAnalogChannel()) {
                return (byte)((byte)self + 1);
            } else {
                return (byte)((byte)self - 128 + 1);
            }
        }

        /// <summary>
        /// Holds three parallel groups, each a flag with select, address and data-type codes. In
        /// the table above the codes are null exactly where the matching flag is false.
        /// </summary>
        class ChannelInfo {
            public bool IsTraceable;
            public string TraceSelectParamCode;
            public string TraceAddressCode;
            public string TraceDataTypeCode;
            public bool IsScrollable;
            public string ScrollSelectParamCode;
            public string ScrollAddressCode;
            public string ScrollDataTypeCode;
            public bool IsRecordable;
            public string RecorderSelectParamCode;
            public string RecorderAddressCode;
            public string RecorderDataTypeCode;
        }

        /// <summary>
        /// Returns the chosen field for a listed channel, or defaultValue otherwise. The flag
        /// getters default to false and the string getters to null, so an unlisted value reads as
        /// having no capabilities and no codes.
        /// </summary>
        static T getExtensionValue<T>(this Channel self, Func<ChannelInfo, T> getter, T defaultValue) {
            var ret = defaultValue;
            ChannelInfo info = null;
            if (ExtensionInfo.TryGetValue(self, out info)) {
                ret = getter(info);
            }
            return ret;
        }

        public static bool IsTraceable(this Channel self) {
            return self.getExtensionValue(info => info.IsTraceable, false);
        }

        public static string GetTraceSelectParamCode(this Channel self) {
            return self.getExtensionValue(info => info.TraceSelectParamCode, null);
        }

        public static string GetTraceAddressCode(this Channel self) {
            return self.getExtensionValue(info => info.TraceAddressCode, null);
        }

        public static string GetTraceDataTypeCode(this Channel self) {
            return self.getExtensionValue(info => info.TraceDataTypeCode, null);
        }

        public static bool IsScrollable(this Channel self) {
            return self.getExtensionValue(info => info.IsScrollable, false);
        }

        public static string GetScrollSelectParamCode(this Channel self) {
            return self.getExtensionValue(info => info.ScrollSelectParamCode, null);
        }

        public static string GetScrollAddressCode(this Channel self) {
            return self.getExtensionValue(info => info.ScrollAddressCode, null);
        }

        public static string GetScrollDataTypeCode(this Channel self) {
            return self.getExtensionValue(info => info.ScrollDataTypeCode, null);
        }

        /// <summary>
        /// Reads the IsRecordable field; the Recordable channel lists filter on this.
        /// </summary>
        public static bool IsRecordeable(this Channel self) {
            return self.getExtensionValue(info => info.IsRecordable, false);
        }

        public static string GetRecorderSelectParamCode(this Channel self) {
            return self.getExtensionValue(info => info.RecorderSelectParamCode, null);
        }

        public static string GetRecorderAddressCode(this Channel self) {
            return self.getExtensionValue(info => info.RecorderAddressCode, null);
        }

        public static string GetRecorderDataTypeCode(this Channel self) {
            return self.getExtensionValue(info => info.RecorderDataTypeCode, null);
        }
    }
}
