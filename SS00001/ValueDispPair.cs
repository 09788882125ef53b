/*
 * Holds one value and its display text together; both are set only by the constructor, because the
 * property setters are private.
 */
namespace CalvaVik.SetupSystem.SS00001
{
    /// <summary>
    /// コンボボックス等にバインドする値と表示文字列の組
    /// </summary>
    public class ValueDispPair<TValue, TDisp>
    {
        /// <summary>
        /// Either argument may be null or default; it is stored as given, without checks.
        /// </summary>
        public ValueDispPair(TValue value, TDisp disp)
        {
            this.Value = value;
            this.Disp = disp;
        }

        /// <summary>値（ValueMember）</summary>
        public TValue Value { get; private set; }

        /// <summary>表示文字列（DisplayMember）</summary>
        public TDisp Disp { get; private set; }
    }
}
