/*
 * Declares the delegate type for keyboard events, which passes a sender and a KeyboardEventArgs.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using Android.Views;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    public delegate void KeyboardEventHandler(object sender, KeyboardEventArgs e);
}
