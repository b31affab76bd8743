// Part of the plain stand-in for an Android device: what its screen shows, as text. The top activity and its
// fragment or dialog by class name, the action bar's title (or its custom view's texts), then each visible view that
// has an id, in layout order, with its text or state; lists with their shown rows' texts indented (a row with a ticked
// check box marked checked, a row whose content is hidden left out), each followed by the ids of the views in it that
// take a tap of their own; then each intent sent to another app (a calendar event's with its start and end as the
// calendar reads them), each toast and each crash since the last print. Also finds a view on screen by its id name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Device
{
    public class Screen
    {
        private readonly TextWriter _output;
        private int _intentsShown;
        private int _toastsShown;
        private Exception _crashShown;

        public Screen(TextWriter output)
        {
            _output = output;
        }

        public void Print()
        {
            _output.Write(AndroidHost.RunOnUiThreadAndWait(() => Render()));
            _output.WriteLine();
            _output.Flush();
        }

        /// <summary>The shown view with that id name: in an open dialog first, then the activity, then its action bar.</summary>
        /// <summary>The visible view with that id name; where several share it (rows of a list), the one at index (from 0) in layout order.</summary>
        public View Find(string idName, int index = 0)
        {
            // Only shown views count here, unlike Android's FindViewById, which also finds hidden
            // views.
            var found = Roots().SelectMany(root => FindAll(root, idName.TrimStart('#'))).Skip(index).FirstOrDefault();
            if (found == null)
            {
                throw new InvalidOperationException("no view #" + idName.TrimStart('#') + (index > 0 ? " " + index : string.Empty) + " on screen");
            }
            return found;
        }

        #region Rendering

        private string Render()
        {
            var text = new StringBuilder();
            var activity = AndroidHost.TopActivity;
            if (activity == null)
            {
                text.AppendLine("activity: none (the app has ended)");
            }
            else
            {
                text.AppendLine("activity: " + activity.GetType().Name);
                var fragments = Fragments(activity).Where(f => !(f is DialogFragment)).Select(f => f.GetType().Name).ToList();
                if (fragments.Count > 0)
                {
                    text.AppendLine("fragment: " + string.Join(", ", fragments));
                }
                var bar = ActionBarView(activity);
                if (bar != null)
                {
                    text.AppendLine(("action bar: " + string.Join(" ", Texts(bar).Select(Quote))).TrimEnd());
                    WalkChildren(bar, text, 1);
                }
                else
                {
                    var compat = activity as AppCompatActivity;
                    if (compat != null && compat.SupportActionBar.IsShowing && (compat.SupportActionBar.DisplayOptions & Android.Support.V7.App.ActionBar.DisplayShowTitle) != 0
                        && !string.IsNullOrEmpty(compat.SupportActionBar.Title))
                    {
                        text.AppendLine("action bar: " + Quote(compat.SupportActionBar.Title));
                    }
                }
                WalkChildren(activity.FindViewById(Android.Resource.Id.Content), text, 0);
                foreach (var dialog in OpenDialogs(activity))
                {
                    var fragment = Fragments(activity).OfType<DialogFragment>().FirstOrDefault(f => f.Dialog == dialog);
                    text.AppendLine("dialog: " + (fragment != null ? fragment.GetType().Name : dialog.GetType().Name)
                                    + (string.IsNullOrEmpty(dialog.Title) ? string.Empty : " " + Quote(dialog.Title)));
                    WalkChildren(dialog.FindViewById(Android.Resource.Id.Content), text, 1);
                }
            }

            var intents = AndroidHost.SentIntents;
            for (; _intentsShown < intents.Count; _intentsShown++)
            {
                text.AppendLine("intent: " + Describe(intents[_intentsShown]));
            }
            var toasts = Toast.Shown.ToList();
            for (; _toastsShown < toasts.Count; _toastsShown++)
            {
                text.AppendLine("toast: " + Quote(toasts[_toastsShown]));
            }
            var crash = AndroidHost.LastUncaughtException;
            if (crash != null && crash != _crashShown)
            {
                _crashShown = crash;
                text.AppendLine("crash: " + crash.GetType().Name + ": " + crash.Message);
            }
            return text.ToString();
        }

        private static void Walk(View view, StringBuilder text, int indent)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return;
            }
            var name = IdName(view);
            if (name != null)
            {
                text.Append(' ', indent * 2).AppendLine(Describe(view, name));
            }
            var list = view as AdapterView;
            if (list != null)
            {
                for (int i = 0; i < list.ChildCount; i++)
                {
                    var adapter = list is AbsListView ? ((AbsListView)list).Adapter : null;
                    if (!Shows(list.GetChildAt(i)))
                    {
                        continue;
                    }
                    text.Append(' ', indent * 2 + 2).Append('[').Append(i).Append("] ").Append(string.Join(" ", Texts(list.GetChildAt(i)).Select(Quote)));
                    text.Append(Checked(list.GetChildAt(i)) ? " checked" : string.Empty);
                    text.Append(adapter != null && i < adapter.Count && !adapter.IsEnabled(i) ? " (disabled)" : string.Empty);
                    // The views in the row (nested lists' rows included) that have an id and take a tap of their own.
                    var taps = Shown(list.GetChildAt(i)).Where(v => v.HasOnClickListeners).Select(IdName).Where(n => n != null);
                    text.AppendLine(string.Concat(taps.Select(n => " #" + n)));
                }
                return;
            }
            if (view is WebView || view is SearchView)
            {
                return;
            }
            WalkChildren(view, text, indent);
        }

        private static void WalkChildren(View view, StringBuilder text, int indent)
        {
            foreach (var child in Children(view))
            {
                Walk(child, text, indent);
            }
        }

        private static string Describe(View view, string name)
        {
            var parts = new List<string> { "#" + name, view.GetType().Name };
            if (view is SearchView)
            {
                parts.Add(Quote(((SearchView)view).Query));
            }
            else if (view is WebView)
            {
                parts.Add(((WebView)view).Url ?? "(blank)");
            }
            else if (view is EditText)
            {
                var edit = (EditText)view;
                parts.Add(Quote(edit.Text));
                if (string.IsNullOrEmpty(edit.Text) && !string.IsNullOrEmpty(edit.Hint))
                {
                    parts.Add("hint " + Quote(edit.Hint));
                }
            }
            else if (view is TextView)
            {
                parts.Add(Quote(((TextView)view).Text));
            }
            else if (view is ImageView && ((ImageView)view).Drawable != null)
            {
                var bitmap = ((ImageView)view).Drawable as BitmapDrawable;
                parts.Add(bitmap != null && bitmap.Bitmap != null ? "(image " + bitmap.Bitmap.Width + "x" + bitmap.Bitmap.Height + ")" : "(image)");
            }
            else if (view is ViewGroup && view.HasOnClickListeners && !(view is AdapterView))
            {
                parts.AddRange(Texts(view).Select(Quote));
            }
            if (view is AdapterView)
            {
                parts.Add(Children(view).Count(Shows) + " rows");
            }
            if (view is CompoundButton && ((CompoundButton)view).Checked)
            {
                parts.Add("checked");
            }
            if (!view.Enabled)
            {
                parts.Add("(disabled)");
            }
            return string.Join(" ", parts);
        }

        private static string Describe(Intent intent)
        {
            var parts = new List<string> { intent.Action ?? "(no action)" };
            if (intent.Data != null)
            {
                parts.Add(intent.DataString);
            }
            if (intent.Type != null)
            {
                parts.Add(intent.Type);
            }
            var extra = intent.GetStringExtra(Intent.ExtraText);
            if (extra != null)
            {
                parts.Add(Quote(extra));
            }
            if (intent.Type == "vnd.android.cursor.item/event")
            {
                // The event's start and end as the calendar app reads them: milliseconds as long extras.
                parts.Add(EventTime(intent.GetLongExtra("beginTime", -1)) + " - " + EventTime(intent.GetLongExtra("endTime", -1)));
            }
            return string.Join(" ", parts);
        }

        private static string EventTime(long millis)
        {
            return millis == -1 ? "(none)" : DateTimeOffset.FromUnixTimeMilliseconds(millis).ToLocalTime().ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The texts a view shows (its own or its children's), as a person reads them.</summary>
        private static IEnumerable<string> Texts(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            var textView = view as TextView;
            if (textView != null && !string.IsNullOrEmpty(textView.Text))
            {
                yield return textView.Text;
            }
            foreach (var child in Children(view))
            {
                foreach (var text in Texts(child))
                {
                    yield return text;
                }
            }
        }

        /// <summary>Whether a row shows anything: a row whose content is all hidden (a filtered-out item) takes no room.</summary>
        internal static bool Shows(View row)
        {
            var group = row as ViewGroup;
            return row != null && row.Visibility == ViewStates.Visible
                   && (group == null || group.ChildCount == 0 || Children(row).Any(c => c.Visibility == ViewStates.Visible));
        }

        /// <summary>Whether a row shows a ticked check box (a shown CompoundButton that is checked).</summary>
        private static bool Checked(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return false;
            }
            return (view is CompoundButton && ((CompoundButton)view).Checked) || Children(view).Any(Checked);
        }

        private static string Quote(string text)
        {
            return "\"" + (text ?? string.Empty).Replace("\r", string.Empty).Replace("\n", "\\n") + "\"";
        }

        #endregion

        #region Views

        /// <summary>The children a person sees: a pager's current page only, a drawer only while open.</summary>
        private static IEnumerable<View> Children(View view)
        {
            // Android keeps the pages beside the current one (one on each side by default) as
            // children too; only the current page is walked here.
            var pager = view as ViewPager;
            if (pager != null)
            {
                if (pager.CurrentPageView != null)
                {
                    yield return pager.CurrentPageView;
                }
                yield break;
            }
            var group = view as ViewGroup;
            if (group == null || view is WebView)
            {
                yield break;
            }
            var drawer = view as DrawerLayout;
            for (int i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (drawer != null && drawer.IsDrawerView(child) && !drawer.IsDrawerOpen(child))
                {
                    continue;
                }
                yield return child;
            }
        }

        private static IEnumerable<View> FindAll(View view, string idName)
        {
            return Shown(view).Where(v => IdName(v) == idName);
        }

        /// <summary>The view and the views in it that are shown, in layout order.</summary>
        private static IEnumerable<View> Shown(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return view;
            foreach (var child in Children(view))
            {
                foreach (var shown in Shown(child))
                {
                    yield return shown;
                }
            }
        }

        private static string IdName(View view)
        {
            if (view.Id <= 0)
            {
                return null;
            }
            try
            {
                return view.Context.Resources.GetResourceEntryName(view.Id);
            }
            catch (Android.Content.Res.Resources.NotFoundException)
            {
                return null;
            }
        }

        private static IEnumerable<View> Roots()
        {
            var activity = AndroidHost.TopActivity;
            if (activity == null)
            {
                yield break;
            }
            foreach (var dialog in OpenDialogs(activity).Reverse())
            {
                yield return dialog.FindViewById(Android.Resource.Id.Content);
            }
            yield return activity.FindViewById(Android.Resource.Id.Content);
            var bar = ActionBarView(activity);
            if (bar != null)
            {
                yield return bar;
            }
        }

        private static IEnumerable<Dialog> OpenDialogs(Activity activity)
        {
            return AndroidHost.Dialogs.Where(d => d.IsShowing && (d.OwnerActivity == null || d.OwnerActivity == activity));
        }

        private static IEnumerable<Fragment> Fragments(Activity activity)
        {
            var fragmentActivity = activity as FragmentActivity;
            if (fragmentActivity == null || fragmentActivity.SupportFragmentManager.Fragments == null)
            {
                return Enumerable.Empty<Fragment>();
            }
            return fragmentActivity.SupportFragmentManager.Fragments.Where(f => f != null && f.IsAdded && (f is DialogFragment || f.IsVisible));
        }

        /// <summary>The action bar's custom view, when the bar shows one.</summary>
        private static View ActionBarView(Activity activity)
        {
            var compat = activity as AppCompatActivity;
            if (compat == null)
            {
                return null;
            }
            var bar = compat.SupportActionBar;
            return bar.IsShowing && (bar.DisplayOptions & Android.Support.V7.App.ActionBar.DisplayShowCustom) != 0 ? bar.CustomView : null;
        }

        #endregion
    }
}
