/*
 * A multimap: each key owns a List<TValue> held in an inner Dictionary. Add and AddRange create
 * the list on first use and then append, allowing duplicate values. The explicit IDictionary and
 * ICollection Add members also append instead of throwing on an existing key. The indexer getter
 * and TryGetList hand out the stored lists themselves, and the indexer setter replaces a key's
 * whole list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00001 {
    public class ItemListDictionary<TKey, TValue> : IDictionary<TKey, List<TValue>> {
        private Dictionary<TKey, List<TValue>> dictionary;

        public ItemListDictionary() {
            this.dictionary = new Dictionary<TKey, List<TValue>>();
        }
        public ItemListDictionary(IEqualityComparer<TKey> comparer) {
            this.dictionary = new Dictionary<TKey, List<TValue>>(comparer);
        }

        public List<TValue> this[TKey key] {
            get { return this.dictionary[key]; }
            set { this.dictionary[key] = value; }
        }

        public int Count {
            get { return this.dictionary.Count;  }
        }

        /// <summary>
        /// Reads IsReadOnly from the wrapped Dictionary through its non-generic IDictionary view.
        /// </summary>
        bool ICollection<KeyValuePair<TKey, List<TValue>>>.IsReadOnly {
            get { return ((IDictionary)this.dictionary).IsReadOnly; }
        }

        /// <summary>
        /// A lazy iterator that flattens the map into one key-value pair per stored item, in list
        /// order. Keys with empty lists yield nothing. Changing the map or any list during
        /// enumeration makes the underlying enumerators throw.
        /// </summary>
        public IEnumerable<KeyValuePair<TKey, TValue>> Pairs {
            get {
                foreach (var entry in this.dictionary) {
                    foreach (var item in entry.Value) {
                        yield return new KeyValuePair<TKey, TValue>(entry.Key, item);
                    }
                }
            }
        }

        public ICollection<TKey> Keys {
            get { return this.dictionary.Keys; }
        }

        ICollection<List<TValue>> IDictionary<TKey, List<TValue>>.Values {
            get { return this.dictionary.Values; }
        }

        /// <summary>
        /// Duplicates are kept: calling Add(k, 1) twice leaves the list [1, 1].
        /// </summary>
        public void Add(TKey key, TValue value) {
            List<TValue> values;
            if (!this.dictionary.TryGetValue(key, out values)) {
                values = new List<TValue>();
                this.dictionary[key] = values;
            }
            values.Add(value);
        }

        /// <summary>
        /// For a new key, the empty list is stored before AddRange runs. A null values argument
        /// therefore throws while leaving that empty list behind.
        /// </summary>
        public void AddRange(TKey key, IEnumerable<TValue> values) {
            List<TValue> vList;
            if (!this.dictionary.TryGetValue(key, out vList)) {
                vList = new List<TValue>();
                this.dictionary[key] = vList;
            }
            vList.AddRange(values);
        }

        /// <summary>
        /// Drops the key together with its whole list.
        /// </summary>
        public bool Remove(TKey key) {
            return this.dictionary.Remove(key);
        }

        /// <summary>
        /// Removes only the first equal occurrence. The key stays even if its list becomes empty.
        /// </summary>
        public bool RemoveValue(TKey key, TValue value) {
            List<TValue> values;
            if (!this.dictionary.TryGetValue(key, out values)) { return false; }
            return values.Remove(value);
        }

        public void Clear() {
            this.dictionary.Clear();
        }

        /// <summary>
        /// The caller's list is not stored; its items are appended into this map's own list for the
        /// key.
        /// </summary>
        void IDictionary<TKey, List<TValue>>.Add(TKey key, List<TValue> values) {
            this.AddRange(key, values);
        }

        void ICollection<KeyValuePair<TKey, List<TValue>>>.Add(KeyValuePair<TKey, List<TValue>> item) {
            this.AddRange(item.Key, item.Value);
        }

        /// <summary>
        /// Removes one occurrence of each listed value and returns true if at least one was
        /// removed. The key stays even if its list empties.
        /// </summary>
        bool ICollection<KeyValuePair<TKey, List<TValue>>>.Remove(KeyValuePair<TKey, List<TValue>> item) {
            List<TValue> values;
            if (!this.dictionary.TryGetValue(item.Key, out values)) { return false; }

            bool removed = false;
            foreach (var value in item.Value) {
                removed |= values.Remove(value);
            }
            return removed;
        }

        public bool ContainsKey(TKey key) {
            return this.dictionary.ContainsKey(key);
        }

        public bool ContainsValue(TKey key, TValue value) {
            List<TValue> values;
            if (!this.TryGetList(key, out values)) { return false; }

            return values.Contains(value);
        }

        public bool TryGetList(TKey key, out List<TValue> value) {
            return this.dictionary.TryGetValue(key, out value);
        }

        bool IDictionary<TKey, List<TValue>>.TryGetValue(TKey key, out List<TValue> value) {
            return this.TryGetList(key, out value);
        }

        /// <summary>
        /// The pair is matched against the stored pair with the list's default equality, so only
        /// the very same list instance counts.
        /// </summary>
        bool ICollection<KeyValuePair<TKey, List<TValue>>>.Contains(KeyValuePair<TKey, List<TValue>> item) {
            return this.dictionary.Contains(item);
        }

        void ICollection<KeyValuePair<TKey, List<TValue>>>.CopyTo(KeyValuePair<TKey, List<TValue>>[] array, int arrayIndex) {
            ((ICollection<KeyValuePair<TKey, List<TValue>>>)this.dictionary).CopyTo(array, arrayIndex);
        }

        public IEnumerator<KeyValuePair<TKey, List<TValue>>> GetEnumerator() {
            return this.dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
    }
}
