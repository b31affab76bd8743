// Stand-in for Mono.Android's Android.Runtime (not served here): the handle side of JNI.
// Every Java.Lang.Object gets a handle from this table; GetObject looks a handle up again.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class JavaHandles
    {
        private static readonly object _lock = new object();
        private static readonly Dictionary<IntPtr, IJavaObject> _objects = new Dictionary<IntPtr, IJavaObject>();
        /// <summary>
        /// Handles are numbers counted up from here, the first being 0x1001, not JNI references;
        /// none is reused, and an entry stays until Remove.
        /// </summary>
        private static long _next = 0x1000;

        public static IntPtr Register(IJavaObject obj)
        {
            lock (_lock)
            {
                var handle = new IntPtr(++_next);
                _objects[handle] = obj;
                return handle;
            }
        }

        public static IntPtr NewHandle()
        {
            lock (_lock)
            {
                return new IntPtr(++_next);
            }
        }

        public static void Register(IntPtr handle, IJavaObject obj)
        {
            lock (_lock)
            {
                _objects[handle] = obj;
            }
        }

        public static IJavaObject Lookup(IntPtr handle)
        {
            lock (_lock)
            {
                IJavaObject obj;
                return _objects.TryGetValue(handle, out obj) ? obj : null;
            }
        }

        public static void Remove(IntPtr handle)
        {
            lock (_lock)
            {
                _objects.Remove(handle);
            }
        }
    }
}
