using System;
using System.Threading;

namespace CalvaVik.SetupSystem.SS00001 {
    /// <summary>
    /// 高速なリード・ライトロック機構
    /// </summary>
	public class FastLock {
        /// <summary>
        /// 読み取り専用で操作を実行する
        /// </summary>
        /// <param name="reader">読み取り専用で実行する処理</param>
		public void ReadLock(Action reader) {
			// The lock has no recursion support, so calling ReadLock or WriteLock again from
			// inside the action on the same thread throws LockRecursionException.
			try {
				this.rwLock.EnterReadLock();
				reader();
			} finally {
				this.rwLock.ExitReadLock();
			}
		}

        /// <summary>
        /// 書き込み専用で操作を実行する
        /// </summary>
        /// <param name="writer">書き込み専用で実行する処理</param>
		public void WriteLock(Action writer) {
			try {
				this.rwLock.EnterWriteLock();
				writer();
			} finally {
				this.rwLock.ExitWriteLock();
			}
		}

        /// <summary>
        /// リード・ライトロック用クラスインスタンス
        /// </summary>
		protected ReaderWriterLockSlim rwLock = new ReaderWriterLockSlim();
	}
}
