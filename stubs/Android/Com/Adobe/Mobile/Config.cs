// Stand-in for Adobe Mobile's Com.Adobe.Mobile.Config (analytics): records the calls made, sends nothing.
using System.Collections.Generic;
using Android.Content;

namespace Com.Adobe.Mobile
{
    public class Config : Java.Lang.Object
    {
        /// <summary>The calls made, oldest first.</summary>
        public static readonly List<string> Calls = new List<string>();

        public static void SetContext(Context context)
        {
            Record("SetContext");
        }

        public static void CollectLifecycleData()
        {
            Record("CollectLifecycleData");
        }

        public static void PauseCollectingLifecycleData()
        {
            Record("PauseCollectingLifecycleData");
        }

        private static void Record(string call)
        {
            lock (Calls)
            {
                Calls.Add(call);
            }
        }
    }
}
