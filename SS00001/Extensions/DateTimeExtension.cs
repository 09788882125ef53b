using System;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class DateTimeExtension {
        /// <summary>
        /// 指定日時の月初（YYYY/MM/01 00:00:00.000）を取得する
        /// </summary>
        /// <param name="self">指定日時</param>
        /// <returns>月初日時</returns>
        public static DateTime ToMonthFirst(this DateTime self) {
            // Drops the time of day and keeps the Kind of the input as Unspecified, since the
            // constructor takes no Kind; for 2024/03/17 10:20 the result is 2024/03/01
            // 00:00:00.000.
            DateTime dtFirst = new DateTime(self.Year, self.Month, 1);
            return dtFirst;
        }
        /// <summary>
        /// 指定日時の月末（YYYY/MM/<<lastDay>> 23:59:59.999）を取得する
        /// </summary>
        /// <param name="self">指定日時</param>
        /// <returns>月末日時</returns>
        public static DateTime ToMonthLast(this DateTime self) {
            return ToMonthLast(self, true);
        }
        /// <summary>
        /// 指定日時の月末（YYYY/MM/<<lastDay>> 00:00:00.000 or 23:59:59.999）を取得する
        /// </summary>
        /// <param name="self">指定日時</param>
        /// <param name="dayLast">時分、秒、ミリ秒を、23:59:59.999にする場合にtrueを指定する</param>
        /// <returns>月末日時</returns>
        public static DateTime ToMonthLast(this DateTime self, bool dayLast) {
            // Going to the first of the next month and back one day always lands on the true last
            // day, including February in leap years; for 2024/02/10 this gives 2024/02/29.
            DateTime dtLast = new DateTime(self.Year, self.Month, 1);
            dtLast = dtLast.AddMonths(1);
            dtLast = dtLast.Subtract(new TimeSpan(1, 0, 0, 0));
            // The end bound stops at .999 ms, so ticks after it in the last millisecond are not
            // covered; compare with "< next month first" when sub-millisecond values matter.
            if (dayLast) dtLast = dtLast.Add(new TimeSpan(0, 23, 59, 59, 999));
            return dtLast;
        }
        /// <summary>
        /// 指定日時の日初（YYYY/MM/dd 00:00:00.000）を取得する
        /// </summary>
        /// <param name="self">指定日時</param>
        /// <returns>日初日時</returns>
        public static DateTime ToDayFirst(this DateTime self) {
            // Date keeps the Kind of the input, unlike the constructor-based methods in this
            // class.
            DateTime dtFirst = self.Date;
            return dtFirst;
        }
        /// <summary>
        /// 指定日時の日末（YYYY/MM/dd 23:59:59.999）を取得する
        /// </summary>
        /// <param name="self">指定日時</param>
        /// <returns>日末日時</returns>
        public static DateTime ToDayLast(this DateTime self) {
            // Millisecond precision only: a value like 23:59:59.9995 is later than this bound.
            DateTime dtLast = new DateTime(self.Year, self.Month, self.Day, 23, 59, 59, 999);
            return dtLast;
        }
        /// <summary>
        /// 指定日時の分初（YYYY/MM/dd HH:mm:00.000）を取得する
        /// </summary>
        /// <param name="self">指定日時</param>
        /// <returns>分初日時</returns>
        public static DateTime ToMinuteFirst(this DateTime self) {
            // Seconds and milliseconds are cleared; sub-millisecond ticks are dropped as well.
            return new DateTime(self.Year, self.Month, self.Day, self.Hour, self.Minute, 0, 0);
        }
        /// <summary>
        /// 指定日時の分末（YYYY/MM/dd HH:mm:59.999）を取得する
        /// </summary>
        /// <param name="self">指定日時</param>
        /// <returns>分末日時</returns>
        public static DateTime ToMinuteLast(this DateTime self) {
            return new DateTime(self.Year, self.Month, self.Day, self.Hour, self.Minute, 59, 999);
        }
    }
}
