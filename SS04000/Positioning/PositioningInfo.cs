/*
 * Holds one positioning row: a direction, four decimal conditions kept in a single array, and a
 * rest time. PositioningFileManager writes and reads each row as six comma-separated fields.
 */
using System.Linq;

namespace CalvaVik.SetupSystem.SS04000.Positioning
{
    /// <summary>
    /// 位置決め情報</summary>
    public class PositioningInfo
    {
        /// <summary>
        /// <see cref="PositioningInfo.Direction"/> プロパティにて使用される方向の列挙子。
        /// </summary>
        public enum DirectionType : int
        {
            /// <summary>
            /// These numeric values are what the file stores in a row's first field.
            /// </summary>
            Positive = 0,
            Negative = 1
        }

        /// <summary>
        /// The fixed count shared by Conditions and the four Condition properties.
        /// </summary>
        public const int ConditionsNum = 4;
        private decimal [] allConditions = new decimal[ConditionsNum];

        public PositioningInfo()
        {
        }

        /// <summary>
        /// ToArray gives the copy its own conditions array, so changing one instance's conditions
        /// leaves the other unchanged.
        /// </summary>
        public PositioningInfo(PositioningInfo srcInfo)
        {
            this.Direction = srcInfo.Direction;
            this.allConditions = srcInfo.allConditions.ToArray();
            this.RestTime = srcInfo.RestTime;
        }

        /// <summary>
        /// 方向。
        /// </summary>
        public DirectionType Direction { get; set; }

        /// <summary>
        /// 条件1。
        /// </summary>
        public decimal Condition1
        {
            // Condition1 to Condition4 read and write indexes 0 to 3 of the same array that
            // Conditions returns.
            get { return this.allConditions[0]; }
            set { this.allConditions[0] = value; }
        }

        /// <summary>
        /// 条件2。
        /// </summary>
        public decimal Condition2
        {
            get { return this.allConditions[1]; }
            set { this.allConditions[1] = value; }
        }

        /// <summary>
        /// 条件3。
        /// </summary>
        public decimal Condition3
        {
            get { return this.allConditions[2]; }
            set { this.allConditions[2] = value; }
        }

        /// <summary>
        /// 条件4。
        /// </summary>
        public decimal Condition4
        {
            get { return this.allConditions[3]; }
            set { this.allConditions[3] = value; }
        }

        /// <summary>
        /// 残り時間。
        /// </summary>
        public int RestTime { get; set; }
        

        /// <summary>
        /// 各条件の配列
        /// </summary>
        public decimal [] Conditions { get { return this.allConditions; } }
    }
}
