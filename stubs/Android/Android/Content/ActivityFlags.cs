// Stand-in for Mono.Android (Android.Content.ActivityFlags): the intent flags the host acts on.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000,
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        ClearTop = 0x04000000,
        ClearWhenTaskReset = 0x00080000,
        ClearTask = 0x00008000,
    }
}
