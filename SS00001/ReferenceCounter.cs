namespace CalvaVik.SetupSystem.SS00001
{
    using System;

    /// <summary>
    /// 参照カウンタを定義するクラスです。
    /// </summary>
    /// <example>
    /// <code>
    /// ReferenceCounter _dirty = new ReferenceCounter();
    /// private bool CheckDirty()
    /// {
    ///    using (var v = _dirty.Reference())
    ///    {
    ///        判定処理(数が多く遅い)；
    ///        return _dirty.Count > 0;
    ///    }
    /// }
    /// </code>
    /// </example>
    public class ReferenceCounter
    {
        /// <summary>
        /// カウンタの初期値0 で初期化します。
        /// </summary>
        public ReferenceCounter()
            : this(0)
        {
        }

        /// <summary>
        /// カウンタの初期値を引数で渡した初期値で初期化します。
        /// </summary>
        /// <param name="initialCount">初期値。</param>
        public ReferenceCounter(int initialCount)
        {
            // Negative starting counts are rejected, so Count stays at zero or above.
            if (initialCount < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            this.Count = initialCount;
        }

        /// <summary>
        /// 現在値を返します。
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// 〔通知｜通達〕カウントを1増やします。
        /// </summary>
        public void Increment()
        {
            // The counter uses no locking, so it is meant for a single thread.
            this.Count++;
        }

        /// <summary>
        /// 〔通知｜通達〕カウントを1減らします。
        /// </summary>
        public void Decrement()
        {
            // Decrement below zero throws, which catches a release that has no matching increment.
            if (this.Count <= 0)
            {
                throw new InvalidOperationException();
            }

            this.Count--;
        }

        /// <summary>
        /// 〔通知｜通達〕カウントを1増やしたのち、Dispose で1減らすオブジェクトを返します。
        /// </summary>
        /// <returns><see cref="IDisposable"/>を継承したCountObserverクラス。</returns>
        /// <example>
        /// <code>
        /// ReferenceCounter _dirty = new ReferenceCounter();
        /// private bool CheckDirty()
        /// {
        ///    using (var v = _dirty.Reference())
        ///    {
        ///        判定処理(数が多く遅い)；
        ///        return _dirty.Count > 0;
        ///    }
        /// }
        /// </code>
        /// </example>
        public IDisposable Reference()
        {
            // The object returned increments the count now and decrements it once on Dispose.
            // Disposing it again does nothing.
            return new CountObserver(this);
        }

        private class CountObserver : IDisposable
        {
            private ReferenceCounter outer;

            public CountObserver(ReferenceCounter outerInstance)
            {
                this.outer = outerInstance;
                this.outer.Increment();
            }

            public void Dispose()
            {
                if (this.outer != null)
                {
                    this.outer.Decrement();
                    this.outer = null;
                }
            }

            /// <summary>
            /// The finalizer throws if the object was never disposed. An exception from the
            /// finalizer thread ends the process, so every Reference() result must be disposed.
            /// </summary>
            ~CountObserver()
            {
                if (this.outer != null)
                {
                    throw new InvalidOperationException();
                }
            }
        }
    }
}
