using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00001;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS00090
{
	/// <summary>
	/// テスト運転データクラス
	/// </summary>
	public class TestOperationData
	{
		/// <summary>
		/// 移動量、速度
		/// </summary>
		public struct PositioningConditionDatas
		{
			/// <summary>移動方向(FD or RV)</summary>
			public string direction;
			/// <summary>基準１～４の移動量、速度</summary>
			public string[] condition;
			/// <summary>待ち時間</summary>
			public string restTime;
		}

		/// <summary>
		/// 軸番号
		/// </summary>
		public string AxisNo;
		/// <summary>
		/// JOG運転条件<br/>
		/// FWD or REV,速度,OT検出(有効 or 無効),JOG Mode（移動ｒ）,移動量,OT-FW側エラー検出移動距離,OT-RV側エラー検出移動距離,回パルス<br/>
		/// </summary>
		public string[] Jog_Condition;
		/// <summary>
		/// ポジショニング運転 シーケンス制御内容<br/>
		/// null～連続実行<br/>
		/// 1～基準１<br/>
		/// 2～基準２<br/>
		/// 3～基準 1+2<br/>
		/// 4～基準 3<br/>
		/// 5～基準 1+3<br/>
		/// 6～基準 2+3<br/>
		/// 7～基準 1+2+3<br/>
		/// 8～基準 4<br/>
		/// 9～基準 1+4<br/>
		/// 10～基準 2+4<br/>
		/// 11～基準 1+2+4<br/>
		/// 12～基準 3+4<br/>
		/// 13～基準 1+3+4<br/>
		/// 14～基準 2+3+4<br/>
		/// 15～基準 1+2+3+4<br/>
		/// 1～15<br/>
		/// </summary>
		public string LoopSequence;
		/// <summary>
		/// ポジショニング運転 実行回数<br/>
		/// 1～100<br/>
		/// </summary>
		public string LoopCount;
		/// <summary>
		/// ポジショニング運転 先頭から開始方法<br/>
		/// 0:無効<br/>
		/// 1:有効<br/>
		/// </summary>
		public string AlwaysStartFromTop;

		/// <summary>
		/// ポジショニング運転 指令条件（移動量、移動速度）
		/// </summary>
		public List<PositioningConditionDatas> PositioningCondition = new List<PositioningConditionDatas>();

		/// <summary>
		/// All fields stay null except PositioningCondition, which starts as an empty list, so
		/// callers must fill the strings before use.
		/// </summary>
		public TestOperationData()
		{
		}
	}

}
