// Stand-in for Mono.Android (Android.App.Result and PopBackStackFlags).
namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    public enum PopBackStackFlags
    {
        None = 0,
        Inclusive = 1,
    }
}
