// Stand-in for Mono.Android (Android.Views.WindowFeatures): the features a window can request.
namespace Android.Views
{
    public enum WindowFeatures
    {
        NoTitle = 1,
    }
}
