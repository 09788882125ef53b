/*
 * Lets a VScrollBar cover decimal ranges larger than int by scaling. ExtMaximum sets the int
 * Maximum and a scroll rate; ExtValue and the ExtMaximum getter multiply or divide by that rate.
 * ExtLargeChange must be set first, because without a large change the ExtMaximum setter resets
 * the bar through Init.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// decimalで管理できるByte/Word数を扱う為の拡張VScrollBarクラス
    /// </summary>
    /// <remarks>使用方法は<see cref="ExtHScrollbar"/>と同じ</remarks>
    public class ExtVScrollbar : VScrollBar, IExtScrollbar
    {
        public event EventHandler ExtMaximumChanged;

        private int iLargeChange;

        private decimal decScrollRate = 1;

        public decimal ExtMaximum
        {
            get
            {
                if (LargeChange == 0)
                    return Maximum;

                // The highest thumb position is Maximum - LargeChange + 1, so LargeChange 10 and
                // Maximum 109 give 100 at rate 1.
                return Math.Round(((Maximum - LargeChange + 1) * decScrollRate), 0, MidpointRounding.AwayFromZero);
            }

            set
            {
                int rSet = 0;

                if (iLargeChange <= 0)
                {
                    Init();
                    return;
                }

                // Larger ranges are compressed: Maximum is pinned near Int32.MaxValue, and each
                // scroll step stands for decScrollRate units.
                if (value > (Int32.MaxValue - iLargeChange))
                {
                    rSet = Int32.MaxValue - 1;
                    decScrollRate = value / (Int32.MaxValue - iLargeChange);
                }
                else
                {
                    rSet = (int)value + (iLargeChange - 1);
                    decScrollRate = 1;
                }

                if (rSet != Maximum)
                {
                    Maximum = rSet;
                    raiseExtMaximumChnaged();
                }

                if (Minimum < 0)
                    Minimum = 0;
            }
        }

        public int ExtLargeChange
        {
            set
            {
                // The decimal maximum is read before LargeChange changes and set again afterwards,
                // so it stays the same under the new page size.
                decimal rmax = ExtMaximum;

                LargeChange = value;

                iLargeChange = value;

                SmallChange = 1;

                ExtMaximum = rmax;
            }
        }

        public decimal ExtValue
        {
            get { return Math.Ceiling(Value * decScrollRate); }
            set
            {
                if (LargeChange < 1)
                    return;

                // Converted to scroll units by rounding up, then capped at the highest position
                // the thumb can reach.
                decimal v = Math.Ceiling(value / decScrollRate);

                if (v > (Maximum - LargeChange + 1))
                    v = Maximum - LargeChange + 1;
                else if (value < Minimum)
                    v = Minimum;

                if (Value != v)
                    Value = (int)v;
            }
        }

        public void Init()
        {
            Minimum = 0;
            Maximum = 0;
            decScrollRate = 1;
        }

        private void raiseExtMaximumChnaged()
        {
            if (ExtMaximumChanged != null)
                ExtMaximumChanged(this, new System.EventArgs());
        }
    }
}
