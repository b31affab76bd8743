// Stand-in for Mono.Android's Java.Lang.Object (not served here): a managed object with a handle
// in Android.Runtime.JavaHandles, so that handles handed through the JNI stand-in find it again;
// GetObject makes the peer (an interface's invoker, or the class) of an object that lives on the Java side.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        private IntPtr _handle;

        public Object()
        {
            _handle = JavaHandles.Register(this);
        }

        /// <summary>
        /// Wraps an existing handle. With IntPtr.Zero the object stays without a handle until the
        /// generated constructor that called it gives one with SetHandle (as in Mono.Android).
        /// </summary>
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
            {
                _handle = handle;
                if (JavaHandles.Lookup(handle) == null)
                {
                    JavaHandles.Register(handle, this);
                }
            }
        }

        public IntPtr Handle
        {
            get { return _handle; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return GetType(); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (_handle != IntPtr.Zero && _handle != value && JavaHandles.Lookup(_handle) == this)
            {
                JavaHandles.Remove(_handle);
            }
            _handle = value;
            if (value != IntPtr.Zero)
            {
                JavaHandles.Register(value, this);
            }
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            return JNIEnv.GetPeer(handle, typeof(T)) as T;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }
    }

    public sealed class String : Object
    {
        private readonly string _value;

        public String(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
