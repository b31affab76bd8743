// Working replacement for MvvmCross 3's PhoneCall plugin, Android part (Cirrious.MvvmCross.Plugins.PhoneCall.Droid):
// registers IMvxPhoneCallTask, which opens the dialer on the number (an ACTION_DIAL intent).
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.PhoneCall.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterType<IMvxPhoneCallTask, MvxPhoneCallTask>();
        }
    }

    public class MvxPhoneCallTask : MvxAndroidTask, IMvxPhoneCallTask
    {
        public void MakePhoneCall(string name, string number)
        {
            StartActivity(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + number)));
        }
    }
}
