// Stand-in for Mono.Android (Android.Views.KeyEvent, Keycode, KeyEventActions): a key press as data.
namespace Android.Views
{
    /// <summary>
    /// Only four key codes exist here, with Android's values.
    /// </summary>
    public enum Keycode
    {
        Unknown = 0,
        Back = 4,
        Enter = 66,
        Menu = 82,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; private set; }

        public Keycode KeyCode { get; private set; }
    }
}
