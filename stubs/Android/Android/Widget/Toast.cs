// Stand-in for Mono.Android (Android.Widget.Toast, ToastLength): a shown toast's text is recorded in
// Toast.Shown, for the device to print.
using System.Collections.Generic;
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        /// <summary>The texts of the toasts shown, oldest first.</summary>
        public static readonly List<string> Shown = new List<string>();

        private Toast(Context context, string text, ToastLength duration)
        {
            Context = context;
            Text = text;
            Duration = duration;
        }

        public Context Context { get; private set; }

        public string Text { get; private set; }

        public ToastLength Duration { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(context, text, duration);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context, context.Resources.GetString(resId), duration);
        }

        public void Show()
        {
            lock (Shown)
            {
                Shown.Add(Text);
            }
        }
    }
}
