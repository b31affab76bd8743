// Stand-in for the Java side of the TorsaNex barcode scanner SDK (Evsanix is its binding; not served here), reached
// through the JNI stand-in: a barcode picker (made by the binding's constructor) keeps its scanning state and
// its overlay view; the overlay keeps the listeners added to it. Scan is the camera: while a picker is scanning,
// the barcode it reads goes to each of its overlay's listeners as Java's didScanBarcode(String, String) call.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class JavaScanner
    {
        private const string PickerClass = "com/bridetor/torsanex/TorsaNexBarcodePicker";
        private const string ScannerInterface = "com/bridetor/torsanex/interfaces/TorsaNex";
        private const string OverlayClass = "com/bridetor/torsanex/TorsaNexOverlayView";
        private const string OverlayInterface = "com/bridetor/torsanex/interfaces/TorsaNexOverlay";
        private const string ListenerInterface = "com/bridetor/torsanex/interfaces/TorsaNexListener";

        /// <summary>The symbology name the SDK reports for a Code 39 barcode (the membership cards' format).</summary>
        public const string Code39 = "CODE39";

        private static readonly object _lock = new object();
        private static readonly List<BarcodePicker> _pickers = new List<BarcodePicker>();

        /// <summary>Whether a picker is scanning (the camera is open for a barcode).</summary>
        public static bool Scanning
        {
            get
            {
                lock (_lock)
                {
                    return _pickers.Exists(p => p.Scanning);
                }
            }
        }

        /// <summary>
        /// The camera reads a barcode: each listener of the overlay of every picker that is scanning gets
        /// didScanBarcode(code, symbology). Call it on the UI thread, where the SDK delivers its callbacks.
        /// Returns how many listeners got the barcode (0 when no picker is scanning).
        /// </summary>
        public static int Scan(string code, string symbology = Code39)
        {
            var listeners = new List<IntPtr>();
            lock (_lock)
            {
                foreach (var picker in _pickers)
                {
                    if (picker.Scanning)
                    {
                        listeners.AddRange(picker.Overlay.Listeners);
                    }
                }
            }
            foreach (var listener in listeners)
            {
                var native_code = JNIEnv.NewString(code);
                var native_symbology = JNIEnv.NewString(symbology);
                try
                {
                    JNIEnv.CallFromJava(listener, "didScanBarcode", "(Ljava/lang/String;Ljava/lang/String;)V", native_code, native_symbology);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_code);
                    JNIEnv.DeleteLocalRef(native_symbology);
                }
            }
            return listeners.Count;
        }

        internal static void DefineClasses()
        {
            JNIEnv.DefineClass(new JavaClassDef(PickerClass, "android/widget/RelativeLayout", new[] { ScannerInterface }, name => new BarcodePicker(name)));
            JNIEnv.DefineClass(new JavaClassDef("com/bridetor/torsanex/TorsaNexAutoAdjustingBarcodePicker", PickerClass, new string[0], name => new BarcodePicker(name)));
            JNIEnv.DefineClass(new JavaClassDef("com/bridetor/torsanex/LegacyPortraitTorsaNexBarcodePicker", PickerClass, new string[0], name => new BarcodePicker(name)));
            JNIEnv.DefineClass(new JavaClassDef(OverlayClass, "android/widget/RelativeLayout", new[] { OverlayInterface }, name => new OverlayView(name)));
        }

        private sealed class BarcodePicker : JavaInstance
        {
            private IntPtr _overlayHandle;

            public BarcodePicker(string className) : base(className)
            {
            }

            public OverlayView Overlay { get; private set; }

            public bool Scanning { get; private set; }

            public override bool Invoke(IntPtr self, string name, string signature, object[] args, out object result)
            {
                result = null;
                switch (name)
                {
                    case "<init>":
                        Overlay = new OverlayView(OverlayClass);
                        _overlayHandle = JNIEnv.NewObject(Overlay);
                        lock (_lock)
                        {
                            _pickers.Add(this);
                        }
                        return true;
                    case "getOverlayView":
                        result = _overlayHandle;
                        return true;
                    case "startScanning":
                        Scanning = true;
                        return true;
                    case "stopScanning":
                        Scanning = false;
                        return true;
                    case "isScanning":
                        result = Scanning;
                        return true;
                }
                return false;
            }
        }

        private sealed class OverlayView : JavaInstance
        {
            private readonly List<IntPtr> _listeners = new List<IntPtr>();

            public OverlayView(string className) : base(className)
            {
            }

            public IntPtr[] Listeners
            {
                get
                {
                    lock (_listeners)
                    {
                        return _listeners.ToArray();
                    }
                }
            }

            public override bool Invoke(IntPtr self, string name, string signature, object[] args, out object result)
            {
                result = null;
                if (name == "addListener" && signature == "(L" + ListenerInterface + ";)V")
                {
                    var listener = (IntPtr)args[0];
                    if (listener != IntPtr.Zero)
                    {
                        lock (_listeners)
                        {
                            _listeners.Add(JNIEnv.NewGlobalRef(listener));
                        }
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
