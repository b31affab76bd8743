// Stand-in for Mono.Android (Android.Views.Window): a dialog's or activity's window; keeps its background.
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        public Window(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public Drawable BackgroundDrawable { get; private set; }

        public virtual void SetBackgroundDrawable(Drawable drawable)
        {
            BackgroundDrawable = drawable;
        }
    }
}
