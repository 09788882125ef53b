/*
 * Pairs the raw hex string received for one key with the value ValueParser produced from it.
 */
namespace CalvaVik.SetupSystem.SS00100.Utils
{
	partial class ParameterValueMonitor<TKey, TValue>
	{
		public class ParamValue
		{
			public ParamValue(string hexValue, TValue value)
			{
				this.HexValue = hexValue;
				this.Value = value;
			}

			public string HexValue { get; private set; }
			public TValue Value { get; private set; }
		}
	}
}
