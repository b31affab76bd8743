// Stand-in for Mono.Android's Android.Runtime.JNINativeWrapper (not served here): the delegate a
// connector hands to Java is the callback itself (no native marshalling wrapper is needed here).
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
