// Stand-in for the Android support library (Android.Support.V7.App.ActionBar): the bar above an activity's content;
// it keeps its title, display options, background and custom view (which the device shows).
using System;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Support.V7.App
{
    /// <summary>
    /// Unlike the support library's ActionBar, which is abstract, this one is concrete, and
    /// IsShowing stays true because nothing here sets it false, while there hide() makes
    /// isShowing() false.
    /// </summary>
    public class ActionBar : Java.Lang.Object
    {
        public const int DisplayShowHome = 2;
        public const int DisplayShowTitle = 8;
        public const int DisplayShowCustom = 16;

        private readonly Android.App.Activity _activity;
        private string _title;

        internal ActionBar(Android.App.Activity activity)
        {
            _activity = activity;
            DisplayOptions = DisplayShowHome | DisplayShowTitle;
            IsShowing = true;
        }

        public int DisplayOptions { get; private set; }

        public Android.Views.View CustomView { get; private set; }

        public Drawable Background { get; private set; }

        public bool IsShowing { get; private set; }

        public string Title
        {
            get { return _title ?? _activity.Title; }
            set { _title = value; }
        }

        public void SetCustomView(Android.Views.View view)
        {
            CustomView = view;
        }

        public void SetCustomView(int resId)
        {
            CustomView = LayoutInflater.From(_activity).Inflate(resId, null);
        }

        public void SetDisplayOptions(int options, int mask)
        {
            DisplayOptions = (DisplayOptions & ~mask) | (options & mask);
        }

        public void SetDisplayShowCustomEnabled(bool showCustom)
        {
            SetDisplayOptions(showCustom ? DisplayShowCustom : 0, DisplayShowCustom);
        }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
            SetDisplayOptions(showTitle ? DisplayShowTitle : 0, DisplayShowTitle);
        }

        public void SetDisplayShowHomeEnabled(bool showHome)
        {
            SetDisplayOptions(showHome ? DisplayShowHome : 0, DisplayShowHome);
        }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }
    }
}
