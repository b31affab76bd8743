// Working replacement for MvvmCross 3's PhoneCall plugin (Cirrious.MvvmCross.Plugins.PhoneCall): the portable task contract.
namespace Cirrious.MvvmCross.Plugins.PhoneCall
{
    public interface IMvxPhoneCallTask
    {
        void MakePhoneCall(string name, string number);
    }
}
