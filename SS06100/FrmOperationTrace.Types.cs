using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06100
{
	/// <summary>
	/// Implementation of the operation trace (OTRace) main form.
	/// </summary>
	public partial class FrmOperationTrace : FrmSS00101
	{
		/// <summary>
		/// Helper structure that encapsulate the data of select target channel.
		/// </summary>
		private class TargetInfo
		{
			/// <summary>
			/// Reference fields start as null until assigned, because this is a class.
			/// </summary>
			public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable AppAddrTable;
			public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable ChannelSelectParamTable;
			public DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable AmpDependItemTable;
			public String AmpMainID;
			public String AmpSubID;
		}

		/// <summary>
		/// Helper structure that encapsulate the data of time range item for selection.
		/// </summary>
		private struct TimeRangeItem
		{
			/// <summary>
			/// Struct items compare by value, so two items with equal fields are treated as the
			/// same entry.
			/// </summary>
			public String Display { get; set; }
			public Double Time { get; set; }
		}

		/// <summary>
		/// Helper structure that encapsulate the data of scale channel item for selection.
		/// </summary>
		private struct ScaleChItem
		{
			public String Display { get; set; }
			public Channel Channel { get; set; }
		}

		/// <summary>
		/// Helper structure that encapsulate the data of measurement history item for selection.
		/// </summary>
		private struct MeasureHistItem
		{
			public String Display { get; set; }
			/// <summary>
			/// Byte limits the history index to 0 through 255.
			/// </summary>
			public Byte Index { get; set; }
		}

		/// <summary>
		/// Helper class that holds the trace status text, its color and the progress percentage.
		/// </summary>
		private class TraceProgressInfo
		{
			public String StatusText { get; set; }
			public Color StatusColor { get; set; }
			/// <summary>
			/// Nullable so a status can be shown with no percentage; null is distinct from 0
			/// percent.
			/// </summary>
			public Double? ProgressPercent { get; set; }
		}

		/// <summary>
		/// Helper class that holds the analog and digital trace points of a measurement.
		/// </summary>
		private class TraceMeasurementData
		{
			/// <summary>
			/// Hashtable is untyped, so readers must cast both keys and values back to their stored
			/// types.
			/// </summary>
			public Hashtable AnalogTracePoints { get; set; }
			public Hashtable DigitalTracePoints { get; set; }
		}

		/// <summary>
		/// Display status constant.
		/// </summary>
		private enum DisplayStatus
		{
			/// <summary>
			/// Default value of the enum (0), so a field of this type that is never assigned reads
			/// as None.
			/// </summary>
			None,
			Invalid,
			Axis,
			DataFile
		}
	}
}
