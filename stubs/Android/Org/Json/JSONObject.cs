// Stand-in for Mono.Android's Org.Json.JSONObject (not served here): the Java JSON object that Evsanix's
// TorsaNexScanSettings hands to and gets from Java (FromJSON/ToJSON); only its handle is used.
using System;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        public JSONObject()
        {
        }

        public JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
