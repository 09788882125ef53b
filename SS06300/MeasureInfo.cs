using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00050;

namespace CalvaVik.SetupSystem.SS06300
{
	/// <summary>
	/// System analysis measurement information class
	/// [システムアナライザ 計測情報クラス]
	/// </summary>
	public class MeasureInfo
	{
		public MeasureInfo()
		{
		}

		/// <summary>
		/// This starts at 1. Nothing in this class changes it after construction, and Clone copies
		/// it.
		/// </summary>
		private int mMeasureCnt = 1;
		private double mSamplingCycle;
		private decimal mTorque;
		private SysAna.MeasType mMeasType;
		private decimal mVelocityCommandAmplitude;
		private decimal mVelocityCommandOffset;
		private decimal mCurrentCommandValue;
		private decimal mLimitUpperFrequency;
		private decimal mLimitLowerFrequency;
		private byte mDeltaLogIndex;
		private bool mPreventionMisalignment;
		private decimal mDeviationCounterOverflow;
		private decimal mDeviationWarningLevel;
		private string mFrequency = string.Empty;                                       // [周波数]
		private List<InfoCtrlLoopParam> mOpeLoopPrm = new List<InfoCtrlLoopParam>();    // [一巡成分(Hexによる文字列表記)]
		/// <summary>
		/// There are six fixed slots. The array is exposed by reference, so callers write to it in
		/// place, and Clone copies its elements.
		/// </summary>
		private int[] iSW = new int[6];	                                               // Dedicated I / O monitor [専用I/Oモニタ]

		private int mNmlBufferingPoint;                                                 // Number of buffering [バッファリング点数]
		/// <summary>
		/// [通常動作保存データ]
		/// </summary>
		private List<MeasureNormalData> mMeasNormalData = new List<MeasureNormalData>();

		/// <summary>
		/// MeasNormalExtLoop Measurement type 
		/// [MeasNormalExtLoop計測方式]
		/// </summary>
		private MeasureExtData mMeasExtData = new MeasureExtData();

		private int mEstimatedTime; // [所要時間]

		private bool isCloseSelect; // [クローズループ動作中トルク制限]

		private bool supTorqueLimit; // [トルク制限機能がサポートされているかどうかのフラグ]

		/// <summary>
		/// [計測結果データ]
		/// </summary>
		private List<MeasureResultData> mMeasDataResult = new List<MeasureResultData>();

		/// <summary>
		/// Measurently execution count  
		/// <para>How many times executed SysAna</para>
		/// [計測実行回数データ]
		/// <para>SysAnaを何回実行したか</para>
		/// </summary>
		public int MeasureCnt
		{
			get { return mMeasureCnt; }
		}

		/// <summary>
		/// Sampling cycle [mSec] 
		/// [サンプリング周期[mSec]]
		/// </summary>
		public double SamplingCycle
		{
			get { return mSamplingCycle; }
			set { mSamplingCycle = value; }
		}

		/// <summary>
		/// Current command [%]
		/// [トルク指令値[%]]
		/// </summary>
		public decimal Torque
		{
			get { return mTorque; }
			set { mTorque = value; }
		}

		/// <summary>
		/// Measurement type 
		/// <para>Normal, External position open loop, External position Closed Loop, Current Loop</para>
		/// [計測タイプ]
		/// <para>通常、外部位置 Open Loop、外部位置 Closed Loop、Current Loop</para>
		/// </summary>
		public SysAna.MeasType MeasType
		{
			get { return mMeasType; }
			set { mMeasType = value; }
		}

		/// <summary>
		/// Velocity command amplitude [r/min] 
		/// [速度指令振幅[r/min]]
		/// </summary>
		public decimal VelocityCommandAmplitude
		{
			get { return mVelocityCommandAmplitude; }
			set { mVelocityCommandAmplitude = value; }
		}

		/// <summary>
		/// Velocity command offset [r/min] 
		/// [速度指令オフセット[r/min]]
		/// </summary>
		public decimal VelocityCommandOffset
		{
			get { return mVelocityCommandOffset; }
			set { mVelocityCommandOffset = value; }
		}

		/// <summary>
		/// Current command [0.1%] 
		/// [電流指令[0.1%]]
		/// </summary>
		public decimal CurrentCommandValue
		{
			get { return mCurrentCommandValue; }
			set { mCurrentCommandValue = value; }
		}

		/// <summary>
		/// Frequency upper limit [Hz] 
		/// [周波数上限Hz]
		/// </summary>
		public decimal LimitUpperFrequency
		{
			get { return mLimitUpperFrequency; }
			set { mLimitUpperFrequency = value; }
		}

		/// <summary>
		/// lower limit of frequency [Hz] 
		/// [周波数下限Hz]
		/// </summary>
		public decimal LimitLowerFrequency
		{
			get { return mLimitLowerFrequency; }
			set { mLimitLowerFrequency = value; }
		}

		/// <summary>
		/// Change rate 10,20,40[dec]
		/// <para>→add 100～1000point...for tuning</para>
		/// [logの変化率]
		/// <para>→100～1000point...Variable Delta(退避をTuning用から毛以下へ変更(from F ver.13B)</para>
		/// </summary>
		public byte DeltaLogIndex
		{
			get { return mDeltaLogIndex; }
			set { mDeltaLogIndex = value; }
		}

		/// <summary>
		/// 暴走防止 値
		/// 0x0K ごとの値 : MaxAmplitude[r/min]j
		/// 0x1K ごとの値 : UsrRadius[汎用 pulse counter]
		/// 0x2K ごとの値 : TrqLimit[有効(可変 100%)/無効(100%)]
		///                 UsrRadius[汎用 pulse counter]
		///                 TrqMode[汎用 pulse counter]
		///                 TrqLimit[0.1%]
		///                 TrqFreq[0.1Hz.]
		/// 
		/// [the value of 暴走防止]
		/// 0x0K ごとの値 : MaxAmplitude[r/min]j
		/// 0x1K ごとの値 : UsrRadius[汎用 pulse counter]
		/// 0x2K ごとの値 : TrqLimit[有効(可変 100%)/無効(100%)]
		///                 UsrRadius[汎用 pulse counter]
		///                 TrqMode[汎用 pulse counter]
		///                 TrqLimit[0.1%]
		///                 TrqFreq[0.1Hz.]
		/// </summary>
		public bool PreventionMisalignment
		{
			get { return mPreventionMisalignment; }
			set { mPreventionMisalignment = value; }	
		}
		
		/// <summary>
		/// 偏差カウンタオーバフロー レベルp
		/// [偏差カウンタオーバーフロー レベル]
		/// </summary>
		public decimal DeviationCounterOverflow
		{
			get { return mDeviationCounterOverflow; }
			set { mDeviationCounterOverflow = value; }	
		}
		
		/// <summary>
		/// 偏差過大検出レベル
		/// [偏差過大警告レベル]
		/// </summary>
		public decimal DeviationWarningLevel
		{
			get { return mDeviationWarningLevel; }
			set { mDeviationWarningLevel = value; }	
		}

		/// <summary>
		/// Shows the string that represents the Frequency
		/// [周波数 Hex 値（中央値)]
		/// </summary>
		public string Frequency
		{
			get { return mFrequency; }
			set { mFrequency = value; }
		}

		/// <summary>
		/// Loop component Control parameter
		/// [一巡成分制御パラメータ]
		/// </summary>
		public List<InfoCtrlLoopParam> OpeLoopParameter
		{
			get { return mOpeLoopPrm; }
		}

		/// <summary>
		/// Dedicated I / O monitor 32[bit] Monitor ExtensionLoopMonitor (System analysis was acquired from the system monitor)
		/// [専用I/Oモニタ 32[bit]モニタ (ExtensionLoopMonitor(システムアナライザで取得したものをシステムモニタから機能拡張したもの))]
		/// </summary>
		public int[] SW
		{
			get { return iSW; }
		}

		/// <summary>
		/// Number of buffering 1024[点]
		/// [バッファリング点数 1024[点]]
		/// </summary>
		public int NormalBufferingPoint
		{
			get { return mNmlBufferingPoint; }
			set { mNmlBufferingPoint = value; }
		}
		
		/// <summary>
		/// Normal operation data 1 per 100[μsec]
		/// [通常動作保存データ 1点ごと100[μsec]
		/// </summary>
		public List<MeasureNormalData> MeasureNormalData
		{
			get { return mMeasNormalData; }
		}

		/// <summary>
		/// Extension MeasNormalExtLoop Measurement
		/// [拡張MeasNormalExtLoop計測結果]
		/// </summary>
		public MeasureExtData MeasExtData
		{
			get { return mMeasExtData; }
		}

		/// <summary>
		/// Time required 
		/// [所要時間]
		/// </summary>
		public int EstimatedTime
		{
			get { return mEstimatedTime; }
			set { mEstimatedTime = value; }
		}

		/// <summary>
		/// Whether closed loop Select or not
		/// [クローズループ選択時]
		/// </summary>
		public bool IsCloseSelect
		{
			get { return isCloseSelect; }
			set { isCloseSelect = value; }
		}

		/// <summary>
		/// Torque limit function Supported
		/// [トルク制限機能がサポートされているかどうか]
		/// </summary>
		public bool SupportTorqueLimit
		{
			get { return supTorqueLimit; }
			set { supTorqueLimit = value; }
		}

		/// <summary>
		/// Measurement result data
		/// [計測結果データ]
		/// </summary>
		public List<MeasureResultData> ResultData
		{
			get { return mMeasDataResult; }
			// Setting this to null is allowed. Clone then throws, because it enumerates
			// mMeasDataResult.
			set 
			{
				mMeasDataResult = null;
				mMeasDataResult = value;	 
			}

		}

		/// <summary>
		/// Copy the data
		/// [データのコピー]
		/// </summary>
		public MeasureInfo Clone()
		{
			MeasureInfo info = new MeasureInfo();
			info.mMeasureCnt = this.mMeasureCnt;
			info.mSamplingCycle = this.mSamplingCycle;
			info.mTorque = this.mTorque;
			info.mMeasType = this.mMeasType;
			info.mVelocityCommandAmplitude = this.mVelocityCommandAmplitude;
			info.mVelocityCommandOffset = this.mVelocityCommandOffset;
			info.mCurrentCommandValue = this.mCurrentCommandValue;
			info.mLimitUpperFrequency = this.mLimitUpperFrequency;
			info.mLimitLowerFrequency = this.mLimitLowerFrequency;
			info.mDeltaLogIndex = this.mDeltaLogIndex;
			info.mPreventionMisalignment = this.mPreventionMisalignment;
			info.mDeviationCounterOverflow = this.mDeviationCounterOverflow;
			info.mDeviationWarningLevel = this.mDeviationWarningLevel;
			info.mFrequency = this.mFrequency;		         

			info.mOpeLoopPrm = new List<InfoCtrlLoopParam>();
			foreach (InfoCtrlLoopParam item in this.mOpeLoopPrm)
			{
				// The value is copied as its string form through the string constructor. A
				// parameter built with the decimal constructor therefore comes back holding a
				// string.
				info.mOpeLoopPrm.Add(new InfoCtrlLoopParam(item.Value.ToString(), item.Kind, item.Group_Address, item.ID_DataType));
			}

			// The elements are copied one by one because the clone already owns its own six-slot
			// array. Assigning the array instead would share it between the two instances.
			for (int i = 0; i < this.iSW.Length; i++)
			{
				info.iSW[i] = this.iSW[i];
			}
			info.mNmlBufferingPoint = this.mNmlBufferingPoint;

			// The lists are rebuilt with copy constructors, so editing the clone's samples or
			// results never changes the source.
			info.mMeasNormalData = new List<MeasureNormalData>();
			foreach (MeasureNormalData normal in this.mMeasNormalData)
			{
				info.mMeasNormalData.Add(new MeasureNormalData(normal));
			}

			info.mMeasExtData = new MeasureExtData(this.mMeasExtData);

			info.mEstimatedTime = this.mEstimatedTime;
			info.isCloseSelect = this.isCloseSelect;
			info.supTorqueLimit = this.supTorqueLimit;

			info.mMeasDataResult = new List<MeasureResultData>();
			foreach (MeasureResultData result in this.mMeasDataResult)
			{
				info.mMeasDataResult.Add(new MeasureResultData(result));
			}

			return info;
		}

		/// <summary>
		/// Delete each frame
		/// [フレームごとに削除する]
		/// </summary>
		public void ClearMeasureData()
		{
			// This clears only the per-measurement data. The measurement type, sampling cycle,
			// velocity command, current command, flags, estimated time, I/O monitor slots and
			// result data are kept.
			mTorque = 0;
			mFrequency = string.Empty;

			mMeasNormalData.Clear();
			mNmlBufferingPoint = 0;

			mOpeLoopPrm.Clear();

			mDeltaLogIndex = 0;

			mDeviationCounterOverflow = 0;
			mDeviationWarningLevel = 0;

			mLimitLowerFrequency = 0;
			mLimitUpperFrequency = 0;

			// Only the list of ext samples is emptied; its trigger value is kept.
			mMeasExtData.MeasureData.Clear();
		}
	}
}
