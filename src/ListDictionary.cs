/*
 * Implements IDictionary on top of a plain list of key/value pairs, so entries keep the order in
 * which they were first added and are enumerated in that order. The cost is a linear scan for each
 * lookup, insert and removal. Keys are matched with EqualityComparer<TKey>.Default throughout. The
 * indexer setter is the single place that appends or replaces entries, and both Add methods go
 * through it after a duplicate check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace TELBEVAN
{
    public class ListDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        List<KeyValuePair<TKey, TValue>> _list;

        public ListDictionary()
        {
            _list = new List<KeyValuePair<TKey, TValue>>();
        }

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            // Goes through the duplicate check, so an existing key throws here as well.
            Add(item.Key, item.Value);
        }

        public void Clear()
        {
            _list.Clear();
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            // A pair matches only when both the key and the value are equal, not by key alone.
            return _list.Contains(item);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _list.Count; }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes only a pair whose value also matches; use Remove(TKey) to remove by key.
            return _list.Remove(item);
        }

        public void Add(TKey key, TValue value)
        {
            if (!ContainsKey(key))
            {
                this[key] = value;
            }
            else
            {
                // Unlike the indexer, Add refuses to overwrite an existing key.
                throw new ArgumentException("Attempted to add duplicate key.");
            }
        }

        public bool ContainsKey(TKey key)
        {
            return _list.Any(kvp => EqualityComparer<TKey>.Default.Equals(kvp.Key, key));
        }

        public TValue this[TKey key]
        {
            get
            {
                foreach (KeyValuePair<TKey, TValue> kvp in _list.Where(kvp => EqualityComparer<TKey>.Default.Equals(kvp.Key, key)))
                {
                    return kvp.Value;
                }
                // Reached when no entry has the key.
                throw new System.Collections.Generic.KeyNotFoundException();
            }
            set
            {
                if (!ContainsKey(key))
                {
                    _list.Add(new KeyValuePair<TKey, TValue>(key, value));
                }
                else
                {
                    // An existing key is replaced at its current position, so order is kept. For
                    // example, with keys [a, b, c], setting b counts one pair before it and writes
                    // at index 1.
                    int index = _list.TakeWhile(kvp => !EqualityComparer<TKey>.Default.Equals(kvp.Key, key)).Count();
                    _list[index] = new KeyValuePair<TKey, TValue>(key, value);
                }
            }
        }

        public ICollection<TKey> Keys
        {
            // Keys and Values return new lists, so changing them does not affect the dictionary.
            get { return _list.Select(kvp => kvp.Key).ToList(); }
        }

        public bool Remove(TKey key)
        {
            if (ContainsKey(key))
            {
                // The index is the number of entries before the first match. For example, with
                // keys [a, b, c], removing c gives index 2.
                var index = _list.TakeWhile(kvp => !EqualityComparer<TKey>.Default.Equals(kvp.Key, key)).Count();
                _list.RemoveAt(index);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            if (ContainsKey(key))
            {
                // This scans the list twice, once in ContainsKey and once in the indexer.
                value = this[key];
                return true;
            }
            else
            {
                value = default(TValue);
                return false;
            }
        }

        public ICollection<TValue> Values
        {
            get { return _list.Select(kvp => kvp.Value).ToList(); }
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // This is the list's own enumerator, so adding or removing entries while enumerating
            // throws InvalidOperationException.
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
