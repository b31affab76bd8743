// Stand-in for Mono.Android's Java.Lang.Throwable and Java.Lang.Exception (not served here): .NET exceptions
// with a handle in Android.Runtime.JavaHandles, so that JNI can hand them over like any Java object.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Throwable : System.Exception, IJavaObject
    {
        private readonly IntPtr _handle;

        public Throwable()
        {
            _handle = JavaHandles.Register(this);
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            _handle = handle;
            JavaHandles.Register(handle, this);
        }

        public IntPtr Handle
        {
            get { return _handle; }
        }

        public void Dispose()
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
