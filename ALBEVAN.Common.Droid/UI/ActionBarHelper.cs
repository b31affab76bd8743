/*
 * Builds the app's custom action bars. Each public method installs a layout as the bar's custom
 * view with a background colour, fills in the title as text or an image, and wires the back or
 * menu buttons. SetCustomView runs before SetTitle because SetTitle looks up its views inside the
 * view that SetCustomView returns. Both public methods cast that view's context to Activity, so
 * the action bar must belong to an activity.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Extentions;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.Views;
using ActionBar = Android.Support.V7.App.ActionBar;

namespace ALBEVAN.Common.Droid.UI
{
    /// <summary>
    /// The app's action bars: a custom view (ActionBar_Schedule or ActionBar_Login) with a title text or image
    /// (actionbar_label / actionbar_label_image) and a back button or, in the slide menu, the menu button.
    /// </summary>
    public static class ActionBarHelper
    {
        /// <summary>
        /// The bar of the schedule screens: back (image_back) goes back; otherwise the menu button (image_hamburger) opens the slide menu.
        /// </summary>
        public static void SetScheduleActionBarTitle(ActionBar actionBar, string titleOrImageName, bool isImage = false, bool showBack = false)
        {
            var view = SetCustomView(actionBar, Resource.Layout.ActionBar_Schedule, AppRes.Colors.ActionBarScheduleBackground);
            SetTitle(view, titleOrImageName, isImage);

            var activity = (Activity)view.Context;

            var back = view.FindViewById(Resource.Id.image_back);
            // The back and menu buttons exclude each other: showBack picks which single one is
            // visible.
            back.Visibility = showBack ? ViewStates.Visible : ViewStates.Gone;
            back.Click += (sender, e) => activity.OnBackPressed();

            var hamburger = view.FindViewById(Resource.Id.image_hamburger);
            hamburger.Visibility = showBack ? ViewStates.Gone : ViewStates.Visible;
            hamburger.Click += (sender, e) =>
            {
                // The menu button does nothing unless the activity is a SlideMenuView with a
                // drawer; otherwise it toggles the left_drawer panel open or closed.
                var slideMenu = activity as SlideMenuView;
                if (slideMenu == null || slideMenu.Drawer == null)
                    return;

                var drawer = slideMenu.FindViewById(Resource.Id.left_drawer);
                if (slideMenu.Drawer.IsDrawerOpen(drawer))
                    slideMenu.Drawer.CloseDrawer(drawer);
                else
                    slideMenu.Drawer.OpenDrawer(drawer);
            };
        }

        /// <summary>
        /// The bar of the login screens: back (back_button) closes the view model, or finishes the activity.
        /// </summary>
        public static void InitLoginActionBar(ActionBar actionBar, IMvxViewModel viewModel, string titleOrImageName, bool showBack, bool isImage)
        {
            var view = SetCustomView(actionBar, Resource.Layout.ActionBar_Login, AppRes.Colors.NavigationBarBackground);
            SetTitle(view, titleOrImageName, isImage);

            var activity = (Activity)view.Context;

            var back = view.FindViewById(Resource.Id.back_button);
            back.Visibility = showBack ? ViewStates.Visible : ViewStates.Gone;
            // Back pops the view model when it implements INormalNavigation; otherwise it finishes
            // the whole activity.
            back.Click += (sender, e) =>
            {
                var navigation = viewModel as INormalNavigation;
                if (navigation != null)
                    navigation.Pop();
                else
                    activity.Finish();
            };
        }

        /// <summary>
        /// Hides the home icon and the default title, shows the given layout as the custom view,
        /// paints the bar with the XColor, and returns the inflated custom view.
        /// </summary>
        private static View SetCustomView(ActionBar actionBar, int layoutId, XColor background)
        {
            actionBar.SetDisplayShowHomeEnabled(false);
            actionBar.SetDisplayShowTitleEnabled(false);
            actionBar.SetDisplayShowCustomEnabled(true);
            actionBar.SetCustomView(layoutId);
            actionBar.SetBackgroundDrawable(new ColorDrawable(background.GetColor()));
            return actionBar.CustomView;
        }

        /// <summary>
        /// Afterwards exactly one of the label and the image is visible. The hidden one keeps
        /// whatever it showed before.
        /// </summary>
        private static void SetTitle(View view, string titleOrImageName, bool isImage)
        {
            var label = view.FindViewById<TextView>(Resource.Id.actionbar_label);
            var image = view.FindViewById<ImageView>(Resource.Id.actionbar_label_image);
            if (isImage)
            {
                // In image mode, titleOrImageName is a drawable name that AppResHelper resolves.
                image.SetImageDrawable(AppResHelper.GetDrawable(titleOrImageName));
            }
            else
            {
                label.Text = titleOrImageName;
            }
            label.Visibility = isImage ? ViewStates.Gone : ViewStates.Visible;
            image.Visibility = isImage ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
