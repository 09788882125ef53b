/*
 * Maps a decimal range, which may exceed int, onto the int-based horizontal scroll bar. ExtMaximum
 * is the largest reachable value, that is Maximum minus LargeChange plus 1, scaled by
 * decScrollRate. Its setter picks a scale factor when the value is too large for int. ExtValue
 * converts between the scaled and real positions. ExtLargeChange saves ExtMaximum and restores it
 * afterward, so changing the page size keeps the same reachable maximum.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 拡張横スクロールバー
    /// </summary>
    public class ExtHScrollbar : HScrollBar, IExtScrollbar
    {

        private decimal decScrollRate = 1;
        /// <summary>
        /// Mirrors the value last passed to ExtLargeChange and stays 0 until then.
        /// </summary>
        private int iLargeChange;

        public ExtHScrollbar()
        {
        }

        #region イベント

        /// <summary>
        /// 最大値が変更された時に発生
        /// </summary>
        public event EventHandler ExtMaximumChanged;

        #endregion イベント

        #region プロパティ

        /// <summary>
        /// 最大値
        /// </summary>
        public decimal ExtMaximum
        {
            get
            {
                if (this.LargeChange == 0)
                {
                    return this.Maximum;
                }

                // For example, Maximum 109, LargeChange 10 and a rate of 1 give 100.
                return Math.Round((this.Maximum - (this.LargeChange - 1)) * this.decScrollRate,
                    0, MidpointRounding.AwayFromZero);
            }
            set
            {
                int iNewMax;
                if (value > int.MaxValue - this.iLargeChange)
                {
                    iNewMax = int.MaxValue - 1;
                    // For example, with iLargeChange 10 and a value twice int.MaxValue minus 10,
                    // the rate is 2 and each scroll step stands for two units.
                    this.decScrollRate = value / (int.MaxValue - this.iLargeChange);
                }
                else
                {
                    // For example, a value of 100 with iLargeChange 10 gives Maximum 109, so the
                    // highest Value is 100.
                    iNewMax = (int)value + (this.iLargeChange - 1);
                    this.decScrollRate = 1;
                }

                if (iNewMax != this.Maximum)
                {
                    this.Maximum = iNewMax;
                    // The event is raised only when Maximum actually changes.
                    this.raiseExtMaximumChnaged();
                }

                if (this.Minimum < 0)
                {
                    this.Minimum = 0;
                }
            }
        }

        /// <summary>
        /// LargeChange
        /// </summary>
        public int ExtLargeChange
        {
            set
            {
                // The old maximum is read before LargeChange changes, because the getter depends
                // on LargeChange.
                decimal decBackup = this.ExtMaximum;
                if (value < 1)
                {
                    this.LargeChange = 1;
                    this.iLargeChange = 1;
                }
                else
                {
                    this.LargeChange = value;
                    this.iLargeChange = value;
                }
                this.SmallChange = 1;

                this.ExtMaximum = decBackup;
            }
        }

        /// <summary>
        /// 拡張スクロールバーの値
        /// </summary>
        public decimal ExtValue
        {
            get
            {
                return Math.Ceiling(this.Value * this.decScrollRate);
            }
            set
            {
                if (this.LargeChange < 1)
                {
                    return;
                }

                // The value is divided by the rate, rounded up, and capped at the highest
                // reachable position.
                decimal iNewValue = Math.Ceiling(value / this.decScrollRate);
                if (iNewValue > (this.Maximum - (this.LargeChange - 1)))
                {
                    iNewValue = (this.Maximum - (this.LargeChange - 1));
                }
                else if (value < this.Minimum)
                {
                    iNewValue = this.Minimum;
                }

                if (this.Value != iNewValue)
                {
                    this.Value = (int)iNewValue;
                }
            }
        }

        #endregion プロパティ

        #region パブリックメソッド

        /// <summary>
        /// スクロールバーの初期化
        /// </summary>
        public void Init()
        {
            // Resets the range and removes any scaling.
            this.Minimum = 0;
            this.Maximum = 0;

            this.decScrollRate = 1;
        }

        #endregion パブリックメソッド

        #region プライベートメソッド

        /// <summary>
        /// 最大値が変更された時のイベントを発生させる
        /// </summary>
        private void raiseExtMaximumChnaged()
        {
            if (this.ExtMaximumChanged != null)
            {
                this.ExtMaximumChanged(this, new EventArgs());
            }
        }

        #endregion プライベートメソッド


    }
}
