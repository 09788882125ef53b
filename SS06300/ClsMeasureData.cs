/*
 * Holds measurement settings and values without checking or computing anything. The array and list
 * properties return the held instances, so writing through them changes this object's own state.
 */
namespace CalvaVik.SetupSystem.SS06300
{
	using System.Collections;

	public class ClsMeasureInfo
	{
		private int			iMeasureCnt;
		private double		dSamplingCycle;
		private decimal		bTorque;
		private string		strFrequency = string.Empty;
		/// <summary>
		/// Fixed at six slots with no setter; each element stays null until a caller assigns it
		/// through OpeLoopParameter.
		/// </summary>
		private object[]	objOpeLoopPrm = new object[6];
		/// <summary>
		/// Six slots, each zero until written through SW.
		/// </summary>
		private int[]		iSW = new int[6];
		/// <summary>
		/// Starts empty and is never replaced, so callers add to it through MeasureData.
		/// </summary>
		private ArrayList	arlData = new ArrayList();

		public ClsMeasureInfo(int measure_cnt)
		{
			// The count is set only here, since MeasureCnt has no setter.
			this.iMeasureCnt = measure_cnt;
		}

		public int MeasureCnt
		{
			get
			{
				return this.iMeasureCnt;
			}
		}

		public double SamplingCycle
		{
			get
			{
				return this.dSamplingCycle;
			}
			set
			{
				this.dSamplingCycle = value;
			}
		}

		public decimal Torque
		{
			get
			{
				return this.bTorque;
			}
			set
			{
				this.bTorque = value;
			}
		}

		public string Frequency
		{
			get
			{
				return this.strFrequency;
			}
			set
			{
				this.strFrequency = value;
			}
		}

		public object[] OpeLoopParameter
		{
			get
			{
				return this.objOpeLoopPrm;
			}
		}

		public int[] SW
		{
			get
			{
				return this.iSW;
			}
		}

		public ArrayList MeasureData
		{
			get
			{
				return this.arlData;
			}
		}
	} // public class ClsMeasureInfo

	public class ClsMeasureData
	{
		/// <summary>
		/// Both arrays are fixed at 1024 entries, each null until written; no property replaces
		/// them.
		/// </summary>
		private string[] strValues1 = new string[1024];
		private string[] strValues2 = new string[1024];
		private int iTrigger;

		public int Trigger
		{
			get
			{
				return this.iTrigger;
			}
			set
			{
				this.iTrigger = value;
			}
		}

		public string[] MeasureData1
		{
			get
			{
				return this.strValues1;
			}
		}

		public string[] MeasureData2
		{
			get
			{
				return this.strValues2;
			}
		}
	} // public class ClsMeasureData
} // namespace CalvaVik.SetupSystem.SS06300
