/*
 * Wraps a Dictionary and raises Added, Modified, Removed and Cleared after each change to it
 * succeeds. Every mutating path, including the explicit ICollection members, changes the inner
 * dictionary first. It then raises the event synchronously on the calling thread, so handlers
 * already see the new contents. Reads, lookups, enumeration and CopyTo forward to the inner
 * dictionary and raise nothing. Added carries the new value, while Modified and Removed carry the
 * value that was replaced or removed.
 */
namespace CalvaVik.SetupSystem.SS00001
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Observable Dictionaryクラスです。
    /// </summary>
    /// <typeparam name="TKey">キーの型。</typeparam>
    /// <typeparam name="TValue">値の型。</typeparam>
    public class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        /// <summary>
        /// Holds every entry. Keys, Values and the enumerator are live views of it, so changing the
        /// dictionary during a foreach throws InvalidOperationException on the next step.
        /// </summary>
        private Dictionary<TKey, TValue> internalDict;

        /// <summary>
        /// <see cref="ObservableDictionary&lt;TKey, TValue&gt;"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ObservableDictionary()
        {
            this.internalDict = new Dictionary<TKey, TValue>();
        }

        /// <summary>
        /// <see cref="ObservableDictionary&lt;TKey, TValue&gt;"/> クラスの新しいインスタンスを初期化します。登録済みの情報をコピー後に更新できます。
        /// </summary>
        /// <param name="dictionary">コピーもとのオブジェクト。</param>
        public ObservableDictionary(IDictionary<TKey, TValue> dictionary)
        {
            // The initial entries are copied without raising Added.
            this.internalDict = new Dictionary<TKey, TValue>(dictionary);
        }

        /// <summary>
        /// <see cref="ObservableDictionary&lt;TKey, TValue&gt;"/> クラスの新しいインスタンスを初期化します。使用される等同比較 (Equality comparer) を指定できます。
        /// </summary>
        /// <param name="comparer">等値比較器。</param>
        public ObservableDictionary(IEqualityComparer<TKey> comparer)
        {
            this.internalDict = new Dictionary<TKey, TValue>(comparer);
        }

        /// <summary>
        /// <see cref="ObservableDictionary&lt;TKey, TValue&gt;"/> クラスの新しいインスタンスを初期化します。初期状態となるコレクションの要素数 (Capacity) を指定できます。
        /// </summary>
        /// <param name="capacity">初期要素数。</param>
        public ObservableDictionary(int capacity)
        {
            // A negative capacity makes Dictionary throw ArgumentOutOfRangeException.
            this.internalDict = new Dictionary<TKey, TValue>(capacity);
        }

        /// <summary>
        /// <see cref="ObservableDictionary&lt;TKey, TValue&gt;"/> クラスの新しいインスタンスを初期化します。
        /// 登録済みの情報をコピー後に更新できます。
        /// 使用される等同比較 (Equality comparer) を指定できます。
        /// </summary>
        /// <param name="dictionary">コピーもとのオブジェクト。</param>
        /// <param name="comparer">等値比較器。</param>
        public ObservableDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
        {
            this.internalDict = new Dictionary<TKey, TValue>(dictionary, comparer);
        }

        /// <summary>
        /// <see cref="ObservableDictionary&lt;TKey, TValue&gt;"/> クラスの新しいインスタンスを初期化します。
        /// 使用される等同比較 (Equality comparer)と、初期状態となるコレクションの要素数 (Capacity) を指定できます。
        /// </summary>
        /// <param name="capacity">初期要素数。</param>
        /// <param name="comparer">等値比較器。</param>
        public ObservableDictionary(int capacity, IEqualityComparer<TKey> comparer)
        {
            this.internalDict = new Dictionary<TKey, TValue>(capacity, comparer);
        }

        /// <summary>
        /// 要素追加通知のイベントです。
        /// </summary>
        public event EventHandler<ItemChangedEventArgs> Added;
        /// <summary>
        /// 要素変更通知のイベントです。
        /// </summary>
        public event EventHandler<ItemChangedEventArgs> Modified;
        /// <summary>
        /// 要素削除通知のイベントです。
        /// </summary>
        public event EventHandler<ItemChangedEventArgs> Removed;
        /// <summary>
        /// クリア通知のイベントです。
        /// </summary>
        public event EventHandler Cleared;

        /// <summary>
        /// 指定したキー (key) または値 (value) を持つ要素を、このコレクションから取得・更新します。存在しない場合、取得は KeyNotFoundException の例外をスローします。
        /// </summary>
        /// <param name="key">設定または取得する要素のキー。</param>
        /// <returns>このコレクション内にあるキーの値。</returns>
        public TValue this[TKey key]
        {
            get
            {
                return this.internalDict[key];
            }

            set
            {
                TValue before;
                // The lookup runs before the write so the old value is still available to report
                // and to compare.
                bool alreadyKeyExists = this.internalDict.TryGetValue(key, out before);

                this.internalDict[key] = value;

                // 追加要素、変更要素を通知
                if (!alreadyKeyExists)
                {
                    // A new key raises Added with the new value.
                    this.raiseItemChangedEvent(this.Added, key, value);
                }
                else if (!object.ReferenceEquals(before, value))
                {
                    // Modified fires only when old and new values are different references, and it
                    // reports the old value. Value types are boxed separately for ReferenceEquals,
                    // so for them Modified fires on every overwrite, even with an equal value.
                    // Equal but distinct strings also fire it.
                    this.raiseItemChangedEvent(this.Modified, key, before);
                }
            }
        }

        /// <summary>
        /// このコレクション内にあるキーのコレクション (コレクションの並び順は特に定められない) を取得します。
        /// </summary>
        public ICollection<TKey> Keys
        {
            get { return this.internalDict.Keys; }
        }

        /// <summary>
        /// このコレクション内にある値を保持しているコレクション (コレクションの並び順は特に定められない) を取得します。
        /// </summary>
        public ICollection<TValue> Values
        {
            get { return this.internalDict.Values; }
        }

        /// <summary>
        /// このコレクションの要素数を取得します。
        /// </summary>
        public int Count
        {
            get { return this.internalDict.Count; }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly
        {
            get { return ((ICollection<KeyValuePair<TKey, TValue>>)this.internalDict).IsReadOnly; }
        }

        /// <summary>
        /// 指定したキー (key) と値 (value) を持つ要素をこのコレクションに追加します。
        /// </summary>
        /// <param name="key">追加する要素のキー。</param>
        /// <param name="value">追加する要素の値。</param>
        public void Add(TKey key, TValue value)
        {
            // A duplicate key makes Dictionary.Add throw ArgumentException before the event, so no
            // Added is raised.
            this.internalDict.Add(key, value);

            this.raiseItemChangedEvent(this.Added, key, value);
        }

        /// <summary>
        /// 指定したキー (key) を持つ要素をこのコレクションから削除します。
        /// </summary>
        /// <param name="key">削除する要素のキー。</param>
        /// <returns>要素の削除に成功した場合は true。そうでない場合は false。</returns>
        public bool Remove(TKey key)
        {
            TValue before;
            // The value is read before removal so Removed can report it. For a missing key,
            // removed is false and no event fires.
            this.TryGetValue(key, out before);

            bool removed = this.internalDict.Remove(key);

            if (removed)
            {
                this.raiseItemChangedEvent(this.Removed, key, before);
            }

            return removed;
        }

        /// <summary>
        /// 指定したキー (key) を持つ要素をこのコレクションから含むかどうかを判定します。
        /// </summary>
        /// <param name="key">検索するキー。</param>
        /// <returns>コレクションがキーを含む場合は true。それ以外の場合は false。</returns>
        public bool ContainsKey(TKey key)
        {
            return this.internalDict.ContainsKey(key);
        }

        /// <summary>
        /// 指定したキー (key) に関連付けられた値 (value) を、このコレクションから取得します。
        /// </summary>
        /// <param name="key">取得する値のキー。</param>
        /// <param name="value">成功した場合は、コレクションから取得された値。失敗した場合は、valueパラメーターの型の既定値。</param>
        /// <returns>キーを持つ要素の取得に成功した場合は true。それ以外の場合はfalse。</returns>
        public bool TryGetValue(TKey key, out TValue value)
        {
            return this.internalDict.TryGetValue(key, out value);
        }

        /// <summary>
        /// このコレクションをクリアします。
        /// </summary>
        public void Clear()
        {
            this.internalDict.Clear();

            // Cleared fires even when the dictionary was already empty, and no Removed event is
            // raised per entry.
            this.raiseClearedEvent();
        }

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)this.internalDict).Add(item);
            // As with Add, a duplicate key throws before Added is raised.
            this.raiseItemChangedEvent(this.Added, item.Key, item.Value);
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes only when the key is present and its value equals item.Value under TValue's
            // default equality comparer. A key holding a different value stays and raises nothing.
            bool removed = ((ICollection<KeyValuePair<TKey, TValue>>)this.internalDict).Remove(item);

            if (removed)
            {
                this.raiseItemChangedEvent(this.Removed, item.Key, item.Value);
            }

            return removed;
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            return ((ICollection<KeyValuePair<TKey, TValue>>)this.internalDict).Contains(item);
        }

        /// <summary>
        /// Copies entries out without events; array bounds and arrayIndex are checked by
        /// Dictionary.
        /// </summary>
        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)this.internalDict).CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// このコレクションを反復処理する列挙子を返します。
        /// </summary>
        /// <returns>コレクションを反復処理するために使用できる、Enumerator構造体。</returns>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return this.internalDict.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.internalDict.GetEnumerator();
        }

        private void raiseItemChangedEvent(EventHandler<ItemChangedEventArgs> handler, TKey key, TValue value)
        {
            // The caller passes the event's delegate as read at that moment, so the null test and
            // the call use the same value.
            if (handler != null)
            {
                handler(this, new ItemChangedEventArgs(key, value));
            }
        }

        private void raiseClearedEvent()
        {
            if (this.Cleared != null)
            {
                // Plain EventArgs is sent, since a clear has no single key or value.
                this.Cleared(this, new EventArgs());
            }
        }

        /// <summary>
        /// 要素が変更された場合のイベント情報を定義するクラスです。
        /// </summary>
        /// <remarks>
        /// 初期化を行います。
        /// </remarks>
        /// <param name="key">登録、変更、削除を行ったオブジェクトのキー。</param>
        /// <param name="value">登録、変更、削除を行ったオブジェクト。</param>
        public class ItemChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Value holds the new value for Added and the previous value for Modified and Removed,
            /// matching what the raising members pass.
            /// </summary>
            public ItemChangedEventArgs(TKey key, TValue value)
            {
                this.Key = key;
                this.Value = value;
            }

            /// <summary>
            /// 登録、変更、削除を行ったオブジェクトのキーを取得します。
            /// </summary>
            public TKey Key { get; private set; }
            /// <summary>
            /// 登録、変更、削除を行ったオブジェクトを取得します。
            /// </summary>
            public TValue Value { get; private set; }
        }
    }
}
