using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS06300
{
	/// <summary>
	/// External extension MeasNormalExtLoop
	/// [MeasNormalExtLoop 計測結果クラス]
	/// </summary>
	public class MeasureExtData
	{
		public MeasureExtData(){}

		public MeasureExtData(MeasureExtData src)
		{
			// Each spectrum point is copied, so changing the copy's points leaves src unchanged.
			this.mMeasExtTrigger = src.mMeasExtTrigger;
			foreach (MeasureExtPointData item in src.MeasureData)
				this.mMeasExtData.Add(new MeasureExtPointData(item));
		}

		private int mMeasExtTrigger;	// [トリガ]
		private List<MeasureExtPointData> mMeasExtData = new List<MeasureExtPointData>();   // [外乱加振周波数]

        /// <summary>
        /// Trigger
        /// [トリガ]
        /// </summary>
        public int Trigger
        {
            get { return mMeasExtTrigger; }
            set { mMeasExtTrigger = value; }
        }
        
        /// <summary>
        /// Disturbance vibration frequency
        /// [外乱加振周波数]
        /// </summary>
	    public List<MeasureExtPointData> MeasureData
	    {
		    get { return mMeasExtData; }
	    }
	}
}
