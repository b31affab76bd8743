// Stand-in for Mono.Android's Android.Runtime.JValue (not served here): one JNI argument, a union of
// the Java primitive types and an object handle, read by JNIEnv according to the method's signature.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        public static JValue Zero = new JValue(IntPtr.Zero);

        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        /// <summary>
        /// Only five constructors exist here; Mono.Android's JValue also takes sbyte, char, short,
        /// long and double.
        /// </summary>
        public JValue(bool value)
        {
            this = default(JValue);
            z = value;
        }

        public JValue(int value)
        {
            this = default(JValue);
            i = value;
        }

        public JValue(float value)
        {
            this = default(JValue);
            f = value;
        }

        public JValue(IntPtr value)
        {
            this = default(JValue);
            l = value;
        }

        public JValue(IJavaObject value)
        {
            this = default(JValue);
            l = value == null ? IntPtr.Zero : value.Handle;
        }
    }
}
