/*
 * Describes each trace buffering mode by a fixed table entry and exposes that entry through
 * extension methods, plus two-digit hex conversion of the mode's byte value. Every lookup goes
 * through one generic helper that reads the table and falls back to a per-method default when the
 * mode has no entry, so callers get a value even for modes outside the table.
 */
using System;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS06000.Extensions
{
	public static class TraceModeExtensions
	{
		class TraceModeInfo
		{
			public int BufferPoints;
			public Channel MaxAnalogCh;
			public List<Channel> LargeDataEnableChannels;
			public byte LengthPointData;
			public byte NumReadPoints;
		}

		/// <summary>
		/// Across the three single modes BufferPoints times LengthPointData stays 8192 (256×32,
		/// 512×16, 1024×8); each x2 mode keeps its single counterpart's channel and length data and
		/// doubles BufferPoints, e.g. Buffering512Px2 gives 1024.
		/// </summary>
		private static readonly Dictionary<TraceMode, TraceModeInfo> ExtensionInfo = new Dictionary<TraceMode, TraceModeInfo>()
		{
			{ TraceMode.Buffering256P,
				new TraceModeInfo {BufferPoints = 256, MaxAnalogCh = Channel.AnalogChannel_6,
				LargeDataEnableChannels = new List<Channel>() { Channel.AnalogChannel_1, Channel.AnalogChannel_3, Channel.AnalogChannel_5 }, LengthPointData = 32, NumReadPoints = 1}
			},
			{ TraceMode.Buffering512P,
				new TraceModeInfo {BufferPoints = 512, MaxAnalogCh = Channel.AnalogChannel_3,
				LargeDataEnableChannels = new List<Channel>() { Channel.AnalogChannel_1 }, LengthPointData = 16, NumReadPoints = 2}
			},
			{ TraceMode.Buffering1024P,
				new TraceModeInfo {BufferPoints = 1024, MaxAnalogCh = Channel.AnalogChannel_1,
				LargeDataEnableChannels = null, LengthPointData = 8, NumReadPoints = 4}
			},
			{ TraceMode.Buffering256Px2,
				new TraceModeInfo {BufferPoints = 512, MaxAnalogCh = Channel.AnalogChannel_6,
				LargeDataEnableChannels = new List<Channel>() { Channel.AnalogChannel_1, Channel.AnalogChannel_3, Channel.AnalogChannel_5 }, LengthPointData = 32, NumReadPoints = 1}
			},
			{ TraceMode.Buffering512Px2,
				new TraceModeInfo {BufferPoints = 1024, MaxAnalogCh = Channel.AnalogChannel_3,
				LargeDataEnableChannels = new List<Channel>() { Channel.AnalogChannel_1 }, LengthPointData = 16, NumReadPoints = 2}
			},
			{ TraceMode.Buffering1024Px2,
				new TraceModeInfo {BufferPoints = 2048, MaxAnalogCh = Channel.AnalogChannel_1,
				LargeDataEnableChannels = null, LengthPointData = 8, NumReadPoints = 4}
			},
		};

		/// <summary>
		/// byte.Parse throws on text that is not hex or exceeds FF; the cast does not check the
		/// result against the table, so pair it with IsValid.
		/// </summary>
		public static TraceMode FromHex(string value)
		{
			var byte_value = byte.Parse(value, System.Globalization.NumberStyles.HexNumber);
			return (TraceMode)byte_value;
		}

		public static bool IsValid(this TraceMode self) { return ExtensionInfo.ContainsKey(self); }

		// ver.2 フラッシュ無しバッファリング機能対応
		public static int GetBufferingPoints(this TraceMode self) { return getExtensionValue(self, info => info.BufferPoints, 0); }

		// ver.2 フラッシュ無しバッファリング機能対応
		public static Channel GetMaxEnableAnalogCh(this TraceMode self) { return getExtensionValue(self, info => info.MaxAnalogCh, Channel.AnalogChannel_1); }

		// ver.2 フラッシュ無しバッファリング機能対応
		public static bool IsChannelEnableLargeData(this TraceMode self, Channel ch)
		{
			// A null list here means either a mode missing from the table or a 1024-point mode,
			// and both answer false for every channel.
			var channels = getExtensionValue(self, info => info.LargeDataEnableChannels, null);

			if (channels == null) return false;
			else return channels.Contains(ch);
		}

		public static string ToHex(this TraceMode self)
		{
			var byte_value = (byte)self;
			// Always exactly two uppercase digits, e.g. a value of 10 gives "0A", which FromHex
			// reads back to the same value.
			return byte_value.ToString("X2");
		}

		// ver.2 フラッシュ無しバッファリング機能対応
		public static byte GetLengthPointData(this TraceMode self) { return (byte)getExtensionValue(self, info => info.LengthPointData, 32); }

		// ver.2 フラッシュ無しバッファリング機能対応
		public static byte GetNumberReadPoints(this TraceMode self) { return (byte)getExtensionValue(self, info => info.NumReadPoints, 1); }

		private static T getExtensionValue<T>(this TraceMode self, Func<TraceModeInfo, T> getter, T defaultValue)
		{
			var value = defaultValue;
			TraceModeInfo info = null;
			if (ExtensionInfo.TryGetValue(self, out info))
			{
				value = getter(info);
			}
			return value;
		}
	}
}
