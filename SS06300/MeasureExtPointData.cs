namespace CalvaVik.SetupSystem.SS06300
{
	/// <summary>
	/// Frequency, input real number, input imaginary number, output real imaginary number, MeasNormalExtLoop emissof output imaginary number spectrum
	/// [MeasNormalExtLoop　周波数、入力実数、入力虚数、出力実虚数、出力虚数のスペクトル]
	/// </summary>
	public class MeasureExtPointData
	{
		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="freq">Frequency [周波数]</param>
		/// <param name="inReal">Input real number [入力実数]</param>
		/// <param name="inImag">Input imaginary number [入力虚数]</param>
		/// <param name="outReal">Output real number [出力実数]</param>
		/// <param name="outImag">Output imaginary number [出力虚数]</param>
		/// <param name="torqueLimit">Torque limit flag[トルク制限中フラグ]</param>
        public MeasureExtPointData(decimal freq, decimal inReal, decimal inImag, decimal outReal, decimal outImag, decimal torqueLimit)
        {
            // Input and output are each stored as a real and an imaginary part for a single
            // frequency. The gain and phase at that frequency follow from the ratio of output to
            // input.
            this.mFrequency = freq;
            this.mInputRealData = inReal;
            this.mInputImagData = inImag;
            this.mOutputRealData = outReal;
            this.mOutputImagData = outImag;
            // The torque limit flag is stored as a decimal and not a bool, so any nonzero meaning
            // is up to the reader.
            this.mTorqueLimit = torqueLimit;
        }

		/// <summary>
		/// All fields are value types, so this copy is fully independent of src.
		/// </summary>
		public MeasureExtPointData(MeasureExtPointData src)
		{
			this.mFrequency = src.Frequency;
			this.mInputRealData = src.InputRealData;
			this.mInputImagData = src.InputImagData;
			this.mOutputRealData = src.OutputRealData;
			this.mOutputImagData = src.OutputImagData;
			this.mTorqueLimit = src.TorqueLimit;
		} 
        
        private decimal mFrequency;			// [周波数]
		private decimal mInputRealData;		// [入力実数]
		private decimal mInputImagData;		// [入力虚数]
		private decimal mOutputRealData;		// [出力実数]
		private decimal mOutputImagData;		// [出力虚数]
        private decimal mTorqueLimit;        // [トルク制限中フラグ]

        /// <summary>
        /// Frequency
        /// [周波数]
        /// </summary>
        public decimal Frequency
        {
            get { return mFrequency; }
            set { mFrequency = value; }
        }

        /// <summary>
        /// Input real number
        /// [入力実数]
        /// </summary>
        public decimal InputRealData
        {
            get { return mInputRealData; }
            set { mInputRealData = value; }
        }

        /// <summary>
        /// Input imaginary number
        /// [入力虚数]
        /// </summary>
        public decimal InputImagData
        {
            get { return mInputImagData; }
            set { mInputImagData = value; }
        }

        /// <summary>
        /// Output real number
        /// [出力実数]
        /// </summary>
        public decimal OutputRealData
        {
            get { return mOutputRealData; }
            set { mOutputRealData = value; }
        }

        /// <summary>
        /// Output imaginary number
        /// [出力虚数]
        /// </summary>
        public decimal OutputImagData
        {
            get { return mOutputImagData; }
            set { mOutputImagData = value; }
        }

        /// <summary>
        /// Torque limit flag
        /// [トルク制限中フラグ]
        /// </summary>
        public decimal TorqueLimit
        {
            get { return mTorqueLimit; }
            set { mTorqueLimit = value; }
        }
	}
}
