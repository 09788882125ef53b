using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS06300
{
	/// <summary>
	/// Normal operation save data 
	/// [通常動作保存データクラス]
	/// </summary>
	public class MeasureNormalData
	{
        #region >> Constructor <<
        /// <summary>
        /// No parameters
        /// [パラメータ無し]
        /// </summary>
		public MeasureNormalData(){}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="src"></param>
		public MeasureNormalData(MeasureNormalData src)
		{
			// Both sample lists are copied item by item. The strings are immutable, so the copy is
			// fully independent of src.
			this.iTrigger = src.Trigger;
            foreach (string item in src.MeasureData1)
                this.strValues1.Add(item);
            foreach (string item in src.MeasureData2)
                this.strValues2.Add(item);
		}

        #endregion

		private int							iTrigger;			// [トリガ]
		private List<string>				strValues1 = new List<string>();    // [データ1]
		private List<string>				strValues2 = new List<string>();    // [データ2]

        /// <summary>
        /// Trigger
        /// [トリガ]
        /// </summary>
        public int Trigger
        {
            get { return iTrigger; }
            set { iTrigger = value; }
        }

        /// <summary>
        /// Data1
        /// [データ1]
        /// </summary>
        public List<string> MeasureData1
        {
            get { return strValues1; }
        }

        /// <summary>
        /// Data2
        /// [データ2]
        /// </summary>
        public List<string> MeasureData2
        {
            get { return strValues2; }
        }

        /// <summary>
        /// Count of data
        /// [データ数]
        /// </summary>	
        public int DataCount
        {
            // The count is taken from MeasureData1 only. It assumes MeasureData2 holds the same
            // number of points.
            get { return strValues1.Count; }
        }
    }
}
