/*
 * Holds the result of one measured frequency point: open-loop and closed-loop gain and phase, plus
 * a torque-limit state that may be unknown. The open-loop-only constructor passes its values to
 * the full constructor, setting closed gain and phase to zero and the torque limit to null.
 * MeasureInfo.Clone copies each entry of its result list with the copy constructor.
 */
namespace CalvaVik.SetupSystem.SS06300
{
	/// <summary>
	/// Data of measure results
	/// [計測結果データクラス]
	/// </summary>
	public class MeasureResultData
	{
		/// <summary>
		/// Copies every field from src, which must not be null because its members are read at
		/// once; each field is a double or a nullable bool, so the copy and src do not affect each
		/// other afterwards.
		/// </summary>
		public MeasureResultData(MeasureResultData src)
		{
			mFrequency = src.Frequency;
			mOpenGain = src.OpenGain;
			mOpenPhase = src.OpenPhase;
			mCloseGain = src.CloseGain;
			mClosePhase = src.ClosePhase;
            mTorqueLimit = src.mTorqueLimit;
		}

        /// <summary>
        /// 開ループのみ（閉ループは 0、トルクリミット不明）
        /// </summary>
        public MeasureResultData(double freq, double openGain, double openPhase)
            : this(freq, openGain, openPhase, 0, 0, null)
        {
        }

        public MeasureResultData(double freq, double openGain, double openPhase, double closeGain, double closePhase, bool? trqlimit)
		{
			mFrequency = freq;
			mOpenGain = openGain;
			mOpenPhase = openPhase;
			mCloseGain = closeGain;
			mClosePhase = closePhase;
            mTorqueLimit = trqlimit;

		}
		
		private double mFrequency;
		private double mOpenGain;
		private double mOpenPhase;
		private double mCloseGain;
		private double mClosePhase;
        /// <summary>
        /// Null stands for an unknown torque-limit state, the value the open-loop-only constructor
        /// passes.
        /// </summary>
        private bool? mTorqueLimit;

        /// <summary>
        /// Frequency
        /// [周波数]
        /// </summary>
        public double Frequency
        {
            get { return mFrequency; }
            set { mFrequency = value; }
        }

        /// <summary>
        /// Open gain
        /// [オープンゲイン]
        /// </summary>
        public double OpenGain
        {
            get { return mOpenGain; }
            set { mOpenGain = value; }
        }

        /// <summary>
        /// Open phase
        /// [オープン位相]
        /// </summary>
        public double OpenPhase
        {
            get { return mOpenPhase; }
            set { mOpenPhase = value; }
        }

        /// <summary>
        /// Close gain
        /// [クローズゲイン]
        /// </summary>
        public double CloseGain
        {
            get { return mCloseGain; }
            set { mCloseGain = value; }
        }

        /// <summary>
        /// Close phase
        /// [クローズ位相]
        /// </summary>
        public double ClosePhase
        {
            get { return mClosePhase; }
            set { mClosePhase = value; }
        }

        /// <summary>
        /// Returns null for entries built without a torque-limit state, so callers need to check
        /// HasValue before reading it as a bool.
        /// </summary>
        public bool? TorqueLimit
        {
            get { return mTorqueLimit; }
            set { mTorqueLimit = value; }
        }
    }
}
