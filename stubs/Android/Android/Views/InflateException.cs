// Stand-in for Mono.Android (Android.Views.InflateException): a layout that cannot be inflated.
namespace Android.Views
{
    public class InflateException : System.Exception
    {
        public InflateException(string message)
            : base(message)
        {
        }

        public InflateException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
