// Stand-in for Mono.Android's Android.Runtime.JavaSet<T> (not served here): a java.util.Set with a handle;
// a set handed through JNI keeps its items, so FromJniHandle finds the same set again.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    [Register("java/util/HashSet", DoNotGenerateAcw = true)]
    public class JavaSet<T> : Java.Lang.Object, ICollection<T>
    {
        /// <summary>
        /// Items live in this managed HashSet, so a wrapped handle starts empty; Mono.Android reads
        /// the Java set behind the handle.
        /// </summary>
        private readonly HashSet<T> _items;

        public JavaSet()
        {
            _items = new HashSet<T>();
        }

        public JavaSet(IEnumerable<T> items)
        {
            _items = new HashSet<T>(items);
        }

        public JavaSet(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            _items = new HashSet<T>();
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            _items.Add(item);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public bool Contains(T item)
        {
            return _items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            return _items.Remove(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<JavaSet<T>>(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            if (items == null)
            {
                return IntPtr.Zero;
            }
            var set = items as JavaSet<T> ?? new JavaSet<T>(items);
            // This returns the set's own handle, not a new local reference as in Mono.Android.
            return set.Handle;
        }
    }
}
