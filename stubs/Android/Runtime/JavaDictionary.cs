// Stand-in for Mono.Android's Android.Runtime.JavaDictionary<K,V> (not served here): a java.util.HashMap
// with a handle; a map handed through JNI keeps its entries, so FromJniHandle finds the same map again.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    /// <summary>
    /// In this stub the entries live in a managed Dictionary; in Mono.Android they live in the Java
    /// HashMap behind the handle.
    /// </summary>
    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
    {
        private readonly Dictionary<K, V> _items;

        public JavaDictionary()
        {
            _items = new Dictionary<K, V>();
        }

        public JavaDictionary(IDictionary<K, V> items)
        {
            _items = new Dictionary<K, V>(items);
        }

        /// <summary>
        /// This starts empty whatever the Java map behind the handle holds, unlike Mono.Android,
        /// which reads that map.
        /// </summary>
        public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            _items = new Dictionary<K, V>();
        }

        public V this[K key]
        {
            get { return _items[key]; }
            set { _items[key] = value; }
        }

        public ICollection<K> Keys
        {
            get { return _items.Keys; }
        }

        public ICollection<V> Values
        {
            get { return _items.Values; }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(K key, V value)
        {
            _items.Add(key, value);
        }

        public void Add(KeyValuePair<K, V> item)
        {
            _items.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public bool Contains(KeyValuePair<K, V> item)
        {
            return ((ICollection<KeyValuePair<K, V>>)_items).Contains(item);
        }

        public bool ContainsKey(K key)
        {
            return _items.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<K, V>>)_items).CopyTo(array, arrayIndex);
        }

        public bool Remove(K key)
        {
            return _items.Remove(key);
        }

        public bool Remove(KeyValuePair<K, V> item)
        {
            return ((ICollection<KeyValuePair<K, V>>)_items).Remove(item);
        }

        public bool TryGetValue(K key, out V value)
        {
            return _items.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<JavaDictionary<K, V>>(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items)
        {
            if (items == null)
            {
                return IntPtr.Zero;
            }
            var map = items as JavaDictionary<K, V> ?? new JavaDictionary<K, V>(items);
            // This returns the wrapper's own handle rather than a new local reference, unlike
            // Mono.Android.
            return map.Handle;
        }
    }
}
