// Stand-in for Mono.Android (Android.Text.Method.IMovementMethod, LinkMovementMethod): lets links in a
// text view be clicked; kept by the text view.
using Android.Runtime;

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject
    {
    }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
    }
}
