// Stand-in for Mono.Android (Android.Content.Context): the app's view of the device: resources, package,
// system services, styled attributes and starting activities through AndroidHost.
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Locations;
using Android.Util;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";

        protected Context()
        {
        }

        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public virtual Resources Resources
        {
            get { return Resources.AppResources; }
        }

        public virtual AssetManager Assets
        {
            get { return AssetManager.AppAssets; }
        }

        public virtual string PackageName
        {
            get { return AndroidHost.PackageManager.ManifestPackage; }
        }

        public virtual PackageManager PackageManager
        {
            get { return AndroidHost.PackageManager; }
        }

        public virtual Context ApplicationContext
        {
            get { return Application.Context; }
        }

        /// <summary>
        /// Only these three names give a service in this stub. Any other name gives null, where
        /// Android returns the matching system service, for example for "connectivity".
        /// </summary>
        public virtual object GetSystemService(string name)
        {
            switch (name)
            {
                case LocationService:
                    return LocationManager.Instance;
                case InputMethodService:
                    return new Android.Views.InputMethods.InputMethodManager();
                case LayoutInflaterService:
                    return Android.Views.LayoutInflater.From(this);
                default:
                    return null;
            }
        }

        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs)
        {
            return new TypedArray(Resources, set, attrs);
        }

        public virtual void StartActivity(Intent intent)
        {
            AndroidHost.StartActivity(intent, null, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }
}
