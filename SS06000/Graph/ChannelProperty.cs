/*
 * Holds one graph channel's display settings and a history of sampled point runs, with all history
 * access serialized by a single lock. Runs are kept newest first: AddPoints pushes a whole run at
 * index 0, AddPoint appends single points to that newest run and trims it to PointMax, and
 * RemoveLastHistory drops the oldest run. A parallel list keeps each run's count of null (failed)
 * points at the same index, and two ushort totals track received and failed points. Readers get
 * counts, copied arrays or min/max figures, and the min/max figures can be scaled by Offset and
 * ValueRange.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
    public class ChannelProperty
    {
        #region Fields
        private byte bChNo;
        private bool isVisible = true;
        private decimal decValueRange = (decimal)1.0;
        private decimal decOffset;
        private Color color = Color.Empty;
        /// <summary>
        /// Point runs with the newest at index 0; every method that reads or changes this list
        /// holds objLock while doing so.
        /// </summary>
        private List<PointValues> arrHistory = new List<PointValues>();
        /// <summary>
        /// Null-point count for the run at the same index in arrHistory; every insert or removal in
        /// one list is mirrored in the other, so the indexes stay aligned.
        /// </summary>
        private List<ushort> histFailedPoints = new List<ushort>();
        /// <summary>
        /// Upper bound on the newest run's length, enforced only by AddPoint; runs pushed through
        /// AddPoints are stored at whatever length they arrive with.
        /// </summary>
        private ushort usPointMax = 256;
        private bool isEnable = true;
        private bool isSign = false;
        private byte bLen = 0;
        private byte bDecimalPlace = 0;
        private bool isFloatingPoint = false;
        private object objLock = new object();
        /// <summary>
        /// Running totals: AddPoint, AddPoints and BufferClear update both, while the two removal
        /// methods lower only the failed total.
        /// </summary>
        private ushort usTotalFaildPoint;
        private ushort usTotalPoint;
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the arguments as given without checking them; history starts empty, with Visible
        /// true, ValueRange 1 and Offset 0.
        /// </summary>
        public ChannelProperty(byte no, Color c, ushort pointmax, bool enable, bool sign, byte len, byte decp, bool floating)
        {
            this.bChNo = no;
            this.Color = c;
            this.usPointMax = pointmax;
            this.isEnable = enable;
            this.isSign = sign;
            this.bLen = len;
            this.bDecimalPlace = decp;
            this.isFloatingPoint = floating;
        }
        #endregion

        #region Properties
        public byte CHNo
        {
            get { return this.bChNo; }
        }

        public bool Visible
        {
            get { return this.isVisible; }
            set { this.isVisible = value; }
        }

        public decimal ValueRange
        {
            get { return this.decValueRange; }
            set { this.decValueRange = value; }
        }

        public decimal Offset
        {
            get { return this.decOffset; }
            set { this.decOffset = value; }
        }

        public Color Color
        {
            get { return this.color; }
            set { this.color = value; }
        }

        public ushort PointMax
        {
            get { return this.usPointMax; }
        }

        public bool Enabled
        {
            get { return this.isEnable; }
        }

        public bool IsSign
        {
            get { return this.isSign; }
        }

        public byte Len
        {
            get { return this.bLen; }
        }

        public byte DecimalPlace
        {
            get { return this.bDecimalPlace; }
        }

        public bool IsFloatingPoint
        {
            get { return this.isFloatingPoint; }
        }

        /// <summary>
        /// 目前儲存歷史趨勢的陣列數量
        /// </summary>
        public int HistoryCount
        {
            get
            {
                int result;

                Monitor.Enter(objLock);

                try
                {
                    result = arrHistory.Count;
                }
                finally
                {
                    Monitor.Exit(objLock);
                }

                return result;
            }
        }

        /// <summary>
        /// 目前最近的趨勢圖裡有多少個Bytes資料已經被儲存
        /// </summary>
        public int NowDataCount
        {
            get
            {
                int result;

                Monitor.Enter(objLock);

                try
                {
                    // Reports the length of the newest run, or 0 when no run exists yet.
                    if (this.arrHistory.Count < 1)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = this.arrHistory[0].Count;
                    }
                }
                finally
                {
                    Monitor.Exit(objLock);
                }

                return result;
            }
        }

        /// <summary>
        /// 目前收到的點數
        /// </summary>
        public ushort PointTotal
        {
            get { return this.usTotalPoint; }
        }

        public ushort PointFaild
        {
            get { return this.usTotalFaildPoint; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 清除所有歷史資料
        /// </summary>
        public void BufferClear()
        {
            Monitor.Enter(objLock);
            try
            {
                this.arrHistory = new List<PointValues>();
                // The failed counts are cleared in place while arrHistory gets a new list, and
                // both totals restart from 0, so the two lists are empty together.
                this.histFailedPoints.Clear();
                this.usTotalFaildPoint = 0;
                this.usTotalPoint = 0;
            }
            finally
            {
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// 異動點
        /// </summary>
        /// <param name="point">資料</param>
        public void AddPoint(decimal? point)
        {
            PointValues first;
            decimal? removedPoint;
            ushort newFailedCount = 0;

            Monitor.Enter(objLock);

            try
            {
                //1. 取目前可用的陣列緩衝區
                first = null;
                // With no runs yet, a new run and its zero failed count are created together, so
                // histFailedPoints[0] exists for step 4.
                if (arrHistory.Count == 0)
                {
                    first = new PointValues();
                    arrHistory.Add(first);
                    this.histFailedPoints.Add(0);
                }
                else
                {
                    first = arrHistory[0];
                }

                //2. 加入點
                first.Add(point);
                this.usTotalPoint++;//更新總點數
                if (!point.HasValue)
                {
                    newFailedCount++; //失敗點數+1
                }

                //3. 判斷緩衝區的長度超出上限, 如有則要抽出超出上限的前端資料
                removedPoint = null;
                // This check runs only after the new point is appended, so at most one point is
                // dropped per call; for example, with PointMax 256 a run that reaches 257 loses
                // its oldest point and returns to 256.
                if (this.usPointMax < first.Count)
                {
                    if (first[0].HasValue)
                    {
                        removedPoint = first[0];
                    }

                    first.RemoveAt(0);
                    this.usTotalPoint--; //更新總點數

                    //標記是否要扣除上次的接收失敗點數
                    if (removedPoint == null)
                    {
                        // If the new point was valid and the dropped one null, 0 becomes 65535 in
                        // an unchecked context, and adding that to the ushort counts below wraps
                        // to a net decrease of one. If both points were null, the +1 and -1
                        // cancel.
                        newFailedCount--;
                    }
                }

                //4. 更新失敗點數, 如果抽掉的點有包含異常資料, 也必須扣減該失敗點數
                this.histFailedPoints[0] += newFailedCount;
                this.usTotalFaildPoint += newFailedCount; //更新總失敗數
            }
            finally
            {
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// 依序增加多點
        /// </summary>
        /// <param name="arr"></param>
        public void AddPoints(PointValues arr)
        {
            ushort newFailedCount = 0;
            int i;

            Monitor.Enter(objLock);

            try
            {
                //將目前接收到的整個陣列往前塞進去
                this.arrHistory.Insert(0, arr);

                //增加接收失敗陣列
                this.histFailedPoints.Insert(0, 0);

                //統計接收失敗的點數
                newFailedCount = 0;
                // Null entries in the pushed run are counted here once; they are subtracted again
                // only when the whole run is removed.
                for (i = 0; i < arr.Count; i++)
                {
                    //計算新陣列裡的接收失敗點數
                    if (!arr[i].HasValue)
                    {
                        newFailedCount++;
                    }
                }

                //將失敗點數寫回
                this.histFailedPoints[0] = newFailedCount;
                this.usTotalFaildPoint += newFailedCount;
                this.usTotalPoint += (ushort)arr.Count;
            }
            finally
            {
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// 輸入索引值, 移除索引的歷史資料
        /// </summary>
        /// <param name="histNo">歷史資料編號</param>
        public void RemoveHistory(byte histNo)
        {
            ushort removedFailedCount;

            Monitor.Enter(objLock);

            try
            {
                // An index past the end is ignored; index 0 is the newest run.
                if (histNo < this.arrHistory.Count)
                {
                    removedFailedCount = this.histFailedPoints[histNo];
                    this.usTotalFaildPoint -= removedFailedCount;
                    this.arrHistory.RemoveAt(histNo);
                    this.histFailedPoints.RemoveAt(histNo);
                }
            }
            finally
            {
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// 移除最老的一筆歷史資料
        /// </summary>
        public void RemoveLastHistory()
        {
            ushort removedFailedCount;

            Monitor.Enter(objLock);
            try
            {
                // Requires at least two runs, so the newest run, which AddPoint writes into, is
                // never removed here.
                if (arrHistory.Count >= 2)
                {
                    //最後一個最舊一次的資料
                    removedFailedCount = this.histFailedPoints[arrHistory.Count - 1];
                    this.usTotalFaildPoint -= removedFailedCount;
                    arrHistory.RemoveAt(arrHistory.Count - 1);
                    // After the RemoveAt above, Count equals the old last index, so this removes
                    // the matching failed count.
                    this.histFailedPoints.RemoveAt(arrHistory.Count);
                }
            }
            finally
            {
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// 依據輸入的歷史編號回傳趨勢圖點列
        /// </summary>
        /// <param name="h"></param>
        /// <returns></returns>
        public decimal?[] GetCopyValues(byte h)
        {
            decimal?[] arr;

            Monitor.Enter(objLock);

            try
            {
                //如果輸入的編號超過目前儲存的編號, 只回傳空陣列
                if ((arrHistory.Count - 1) < h)
                {
                    arr = new decimal?[0];
                }
                else
                {
                    //回傳編號壓入的歷史趨勢
                    arr = arrHistory[h].ToArray();
                }
            }
            finally
            {
                Monitor.Exit(objLock);
            }

            return arr;
        }

        /// <summary>
        /// 輸入歷史資料編號, 回傳指定書的資料數量
        /// </summary>
        /// <param name="histNo">歷史資料編號</param>
        /// <returns></returns>
        public int GetDataCount(byte histNo)
        {
            int result;

            Monitor.Enter(objLock);

            try
            {
                result = 0;
                // Out-of-range indexes return 0 rather than throwing.
                if (histNo < this.arrHistory.Count)
                {
                    result = this.arrHistory[histNo].Count;
                }
            }
            finally
            {
                Monitor.Exit(objLock);
            }

            return result;
        }

        /// <summary>
        /// 回傳資料集中的最大值與最小值
        ///  [0]:最大值
        ///  [1]:最小值
        /// </summary>
        /// <returns></returns>
        public decimal[] GetValueMaxMin()
        {
            decimal[] dataMaxMin = new decimal[2];
            this.GetValueMaxMin(out dataMaxMin[0], out dataMaxMin[1]);

            return dataMaxMin;
        }

        /// <summary>
        /// 回傳資料集中的最大值與最小值
        /// </summary>
        /// <param name="maxValue"></param>
        /// <param name="minVlaue"></param>
        public void GetValueMaxMin(out decimal maxValue, out decimal minVlaue)
        {
            maxValue = decimal.MinValue;
            minVlaue = decimal.MaxValue;
            decimal currentNullablePointValue;

            Monitor.Enter(objLock);

            try
            {
                // Scans every run, newest to oldest, and skips null points.
                foreach (var currentPointValue in arrHistory)
                {
                    foreach (var currentNullablePoint in currentPointValue)
                    {
                        if (!currentNullablePoint.HasValue)
                        {
                            continue;
                        }

                        currentNullablePointValue = currentNullablePoint.Value;
                        if (maxValue < currentNullablePointValue)
                        {
                            maxValue = currentNullablePointValue;
                        }

                        if (currentNullablePointValue < minVlaue)
                        {
                            minVlaue = currentNullablePointValue;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(objLock);
            }

            // This is true only when no non-null point was seen, since max starts at
            // decimal.MinValue and min at decimal.MaxValue; both are then reported as 0.
            if (maxValue < minVlaue)
            {
                maxValue = (decimal)0.0;
                minVlaue = (decimal)0.0;
            }
        }

        /// <summary>
        /// 回傳資料集中的最大值與最小值, 並依據目前區域設定的放大倍率, 傳回顯示上需要的最大值與最小值
        ///  [0]:最大值
        ///  [1]:最小值
        /// </summary>
        /// <returns></returns>
        public decimal[] GetAreaMaxMin()
        {
            decimal[] dataMaxMin = new decimal[2];
            this.GetAreaMaxMin(out dataMaxMin[0], out dataMaxMin[1]);

            return dataMaxMin;
        }

        /// <summary>
        /// 回傳資料集中的最大值與最小值, 並依據目前區域設定的放大倍率, 傳回顯示上需要的最大值與最小值
        /// </summary>
        /// <param name="maxValue"></param>
        /// <param name="minValue"></param>
        public void GetAreaMaxMin(out decimal maxValue, out decimal minValue)
        {
            // Scales the raw extremes; with no data both are 0, so the result depends only on
            // Offset and ValueRange.
            this.GetValueMaxMin(out maxValue, out minValue);

            //依據範圍進行相除, 得到商然後進位
            maxValue = Math.Ceiling((maxValue + this.decOffset) / this.decValueRange) * 23;
            minValue = Math.Floor((minValue + this.decOffset) / this.decValueRange) * 23;
        }
        #endregion
    }
}
