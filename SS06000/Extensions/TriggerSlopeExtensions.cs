/*
 * Converts trigger slope values to and from two-digit hex text and checks membership against the
 * enum's declared values, which are read once into a cached array.
 */
using System;
using System.Linq;

namespace CalvaVik.SetupSystem.SS06000.Extensions
{
	public static class TriggerSlopeExtensions
	{
		private static readonly TriggerSlope[] EnumEntries = Enum.GetValues(typeof(TriggerSlope)).Cast<TriggerSlope>().ToArray();

		public static TriggerSlope FromHex(string value)
		{
			var byte_value = byte.Parse(value, System.Globalization.NumberStyles.HexNumber);
			return (TriggerSlope)byte_value;
		}
		public static bool IsValid(this TriggerSlope self) { return EnumEntries.Contains(self); }

		public static string ToHex(this TriggerSlope self)
		{
			var byte_value = (byte)self;
			return byte_value.ToString("X2");
		}
	}
}
