// Working replacement for MvvmCross 3's WebBrowser plugin (Cirrious.MvvmCross.Plugins.WebBrowser): the portable task contract.
namespace Cirrious.MvvmCross.Plugins.WebBrowser
{
    public interface IMvxWebBrowserTask
    {
        void ShowWebPage(string url);
    }
}
