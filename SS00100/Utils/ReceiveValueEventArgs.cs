/*
 * Carries one cycle's results to ReceiveValue handlers, mapping every registered key to its hex
 * string and parsed value.
 */
using System;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS00100.Utils
{
	partial class ParameterValueMonitor<TKey, TValue>
	{
		public class ReceiveValueEventArgs : EventArgs
		{
			public ReceiveValueEventArgs(Dictionary<TKey, ParamValue> data)
			{
				this.ReceiveData = data;
			}

			public Dictionary<TKey, ParamValue> ReceiveData { get; private set; }
		}
	}
}
