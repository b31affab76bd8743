/*
 * Shows one scheduled class and turns its controls into Android intents: a share chooser built
 * from installed apps, a prefilled calendar event, a map search for the club's coordinates and a
 * player for the class video. Every click handler is attached in OnCreateView and detached in
 * OnDestroyView. Sharing spans two calls that use the _packageIntents list: ShareButtonOnClick
 * fills it and opens a dialog, then either OnClick starts the chosen intent or ShareOnCancel runs,
 * and both empty the list and re-enable the share button. The preview image downloads
 * asynchronously after the view has been returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using static ALBEVAN.Common.Core.Resources.AppRes;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.Utilities;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;
using Java.Util;
using Cirrious.CrossCore;
using System.IO;
using Environment = Android.OS.Environment;
using Java.IO;
using AlertDialog = Android.App.AlertDialog;
using Uri = Android.Net.Uri;
using File = Java.IO.File;

namespace ALBEVAN.Common.Droid.Views
{
    [Activity(Theme = "@style/Theme.AppCompat.Light", ScreenOrientation = ScreenOrientation.Portrait)]
    [ViewModel(typeof(ClassDetailsViewModel))]
    public class ClassDetailsView : BaseFragmentView, IDialogInterfaceOnClickListener
    {
        /// <summary>
        /// Used to track map and social actions; taken from the Mvx container or created by the
        /// constructor.
        /// </summary>
        private DataManager _dataManager;

        /// <summary>
        /// Chooser entries for the share dialog that is currently open. Each entry's Index equals
        /// its position in the list, and OnClick matches the dialog's which argument against it.
        /// The list is emptied after a pick or a cancel, so the next share starts with no entries.
        /// </summary>
        private List<PackageShareInfo> _packageIntents = new List<PackageShareInfo>();

        public ClassDetailsView()
            : base(Resource.Layout.ClassDetailsView)
        {
            // Prefers the DataManager registered with Mvx and builds one from AppSettings only
            // when none is registered.
            if (!Mvx.TryResolve<DataManager>(out _dataManager))
            {
                _dataManager = AppSettings.CreateDataManager();
            }
        }

        public ClassDetailsViewModel ClassDetailsViewModel
        {
            get
            {
                // The cast throws InvalidCastException if the bound view model is not a
                // ClassDetailsViewModel.
                return (ClassDetailsViewModel)this.ViewModel;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            var currentSearch = FilterOptions.CurrentSearch;
            // The host activity must be a BaseNavigationRootView or the cast throws; the title
            // comes from the current search filter, not from the class.
            ActionBarHelper.SetScheduleActionBarTitle(((BaseNavigationRootView)Activity).SupportActionBar, currentSearch.Title, false, true);

            var shareButton = view.FindViewById<Button>(Resource.Id.share_button);
            // Each handler attached here is removed again in OnDestroyView.
            shareButton.Click += ShareButtonOnClick;

            var calendarButton = view.FindViewById<Button>(Resource.Id.calendar_button);
            calendarButton.Click += AddCalendarButtonOnClick;

            var video = view.FindViewById<RelativeLayout>(Resource.Id.video);
            video.Click += ImageVideoOnClick;

            var location = view.FindViewById<TextView>(Resource.Id.location);
            location.Click += LocationLayoutOnClick;

            var imageforVideo = view.FindViewById<ImageView>(Resource.Id.image_for_video);
            // Starts the download without awaiting it, so the view is returned before the image
            // arrives and the bitmap is set later.
            SetVideoImage(imageforVideo);

            return view;
        }

        /// <summary>
        /// async void, so failures never reach the caller: any exception from the download or the
        /// decode is logged at debug level, and the image view keeps what the layout gave it. A
        /// null or empty ImageUrl skips the download.
        /// </summary>
        private async void SetVideoImage(ImageView imageforVideo)
        {
            try
            {
                if (!string.IsNullOrEmpty(ClassDetailsViewModel.ImageUrl))
                {
                    var bitmap = await GetImageBitmapFromUrl(ClassDetailsViewModel.ImageUrl);
                    imageforVideo.SetImageBitmap(bitmap);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug(ex.Message);
            }
        }

        private void LocationLayoutOnClick(object sender, EventArgs e)
        {
            _dataManager.TrackState(AnalyticsCategory.Map.Display(), string.Empty, string.Format("Search club {0} location in map",ClassDetailsViewModel.CurrentClass.Club.BrandName));

            // The URL is formatted with the invariant culture so coordinates keep a dot separator.
            // Under a comma culture, 51.5 and -0.1 would become 51,5,-0,1, and the query would
            // split at the wrong comma.
            var intent = new Intent(
                   Intent.ActionView,
                   Uri.Parse(string.Format(System.Globalization.CultureInfo.InvariantCulture, "http://maps.google.com/maps?q=loc:{0},{1}", ClassDetailsViewModel.CurrentClass.Club.Latitude, ClassDetailsViewModel.CurrentClass.Club.Longitude)));
            this.StartActivity(intent);
        }

        public override void OnDestroyView()
        {
            // Looks up the same controls as OnCreateView and removes the handlers attached there
            // before the base tears the view down.
            var shareButton = this.View.FindViewById<Button>(Resource.Id.share_button);
            shareButton.Click -= ShareButtonOnClick;
            var button = this.View.FindViewById<Button>(Resource.Id.calendar_button);
            button.Click -= AddCalendarButtonOnClick;
            RelativeLayout video = this.View.FindViewById<RelativeLayout>(Resource.Id.video);
            video.Click -= ImageVideoOnClick;
            var location = this.View.FindViewById<TextView>(Resource.Id.location);
            location.Click -= LocationLayoutOnClick;
            base.OnDestroyView();
        }

        private async void AddCalendarButtonOnClick(object sender, EventArgs eventArgs)
        {
            // The button stays disabled until the 1.5 second delay at the end, whether the editor
            // opened or the error dialog showed, so repeated taps in that window start no second
            // editor.
            try
            {
                ((Button)sender).Enabled = false;

                // Calendar.Instance gives a new calendar set to now; Set then overwrites the date
                // and time fields, which leaves the milliseconds of the current time.
                var beginTime = Calendar.Instance;
                var start = ClassDetailsViewModel.CalendarStartDateTime;
                // Java Calendar months are zero-based, so a .NET month of 3 (March) is passed as
                // 2.
                beginTime.Set(start.Year, start.Month - 1, start.Day, start.Hour, start.Minute, start.Second);
                // The end is kept as an offset from the start. A class from 18:00 to 18:45 gives
                // 2,700,000 ms, which is added to the start millis for both dtend and endTime.
                var duration = (long)(ClassDetailsViewModel.CalendarEndDateTime - start).TotalMilliseconds;
                var calendarIntent = new Intent(Intent.ActionEdit); 
                calendarIntent.SetType("vnd.android.cursor.item/event"); 
                // The beginTime/endTime and dtstart/dtend key pairs carry equal values, so the
                // editor gets the same times whichever pair it reads.
                calendarIntent.PutExtra("beginTime", beginTime.TimeInMillis);
                calendarIntent.PutExtra("dtstart", beginTime.TimeInMillis); 
                calendarIntent.PutExtra("allDay", false); 
                calendarIntent.PutExtra("dtend", beginTime.TimeInMillis + duration);
                calendarIntent.PutExtra("endTime", beginTime.TimeInMillis + duration);
                // A cancelled class still produces an event, with " (Canceled)" added to its
                // title, e.g. "Yoga (Canceled)".
                var canceledSuffix = ClassDetailsViewModel.IsCancelled ? " (Canceled)" : string.Empty;
                var title = string.Format("{0}{1}", ClassDetailsViewModel.Name, canceledSuffix);
                calendarIntent.PutExtra("title", title);
                calendarIntent.PutExtra("eventLocation", ClassDetailsViewModel.CurrentClass.Club.ClubName);
                calendarIntent.PutExtra("eventLocation", ClassDetailsViewModel.CurrentClass.Club.ClubName);
                calendarIntent.PutExtra("organizer", ClassDetailsViewModel.Organizer);
                calendarIntent.PutExtra("description", ClassDetailsViewModel.Description);
                StartActivity(calendarIntent);
            }
            catch (ActivityNotFoundException)
            {
                // Raised when no installed app handles the calendar intent. A dialog is shown
                // instead, and the button is re-enabled after the delay just as on success.
                var alert = new AlertDialog.Builder(Activity);
                alert.SetTitle("Calendar error")
                    .SetMessage("You don't have the access to calendar. Please enable access to calendar via settings")
                    .SetPositiveButton("OK", (dialog, args) => {});
                var calendarDialog = alert.Create();
                calendarDialog.Show();
            }
            // Awaiting the delay frees the UI thread; the button is re-enabled on it afterwards.
            await TaskEx.Delay(1500);
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Runs when the share dialog is dismissed without a choice. It re-enables the share
        /// button, empties the entries so the next click does not append to stale ones, and
        /// unsubscribes itself from the dialog.
        /// </summary>
        private void ShareOnCancel(object sender, EventArgs eventArgs)
        {
            Button shareButton = this.View.FindViewById<Button>(Resource.Id.share_button);
            shareButton.Enabled = true;
            _packageIntents.Clear();
            (sender as AlertDialog).CancelEvent -= ShareOnCancel;
        }

        /// <summary>
        /// Builds the chooser in two passes over installed apps, numbering entries with one counter
        /// i across both passes so Index matches the dialog row. The button stays disabled while
        /// the dialog is open. OnClick or ShareOnCancel re-enables it, or it is re-enabled at once
        /// when no app is found.
        /// </summary>
        private async void ShareButtonOnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                Logger.Instance.Debug("ShareButtonOnClick");

                ((Button)sender).Enabled = false;

                var analytics = Mvx.Resolve<IAnalyticsService>();
                var pm = Activity.PackageManager;
                // This smsto intent is only used to ask the package manager which apps handle SMS.
                // It is never started; each matching app gets its own plain-text share intent
                // instead.
                var targetShareIntent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("smsto:1234567890"));
                var activitiesList = pm.QueryIntentActivities(targetShareIntent, 0);
                var i = 0;
                foreach (var resolveInfo in activitiesList)
                {
                    var realPackage = resolveInfo.ActivityInfo.PackageName;
                    var app = resolveInfo.LoadLabel(Activity.PackageManager).ToString();
                    Logger.Instance.Debug(app);
                    var intent = CreateShareTextIntent(ClassDetailsViewModelResources.SharingLink);
                    // SetPackage pins the intent to this app, so starting it goes straight to that
                    // app.
                    intent.SetPackage(realPackage);
                    this._packageIntents.Add(new PackageShareInfo(i++, app, intent) { Icon = resolveInfo.LoadIcon(Activity.PackageManager) });
                }

                // Second pass: of the apps that accept plain text, only packages whose names
                // contain the fragments tested below are added, and the rest are left out.
                targetShareIntent = new Intent(Intent.ActionSend);
                targetShareIntent.SetType("text/plain");
                activitiesList = pm.QueryIntentActivities(targetShareIntent, 0); 
                foreach (var resolveInfo in activitiesList)
                {
                    var realPackage = resolveInfo.ActivityInfo.PackageName;
                    var app = resolveInfo.LoadLabel(Activity.PackageManager).ToString();
                    var drawable = resolveInfo.LoadIcon(Activity.PackageManager);
                    Logger.Instance.Debug(realPackage);
                    // These are substring tests on the package name, so any package containing
                    // e.g. "twitter" qualifies.
                    if (realPackage.Contains("android.email") || realPackage.Contains("twitter") || realPackage.Contains("android.gm"))
                    {
                        var intent = CreateShareTextAndPictureIntent(ClassDetailsViewModelResources.SharingLink);
                        intent.SetPackage(realPackage);
                        this._packageIntents.Add(new PackageShareInfo(i++, app, intent) { Icon = drawable});
                    }
                    else if (realPackage.Contains("facebook"))
                    {
                        var intent = CreateFacebookIntent();
                        intent.SetPackage(realPackage);
                        this._packageIntents.Add(new PackageShareInfo(i++, app, intent) { Icon = drawable });
                    }
                }
                // The adapter's static Items is pointed at the same list instance that OnClick
                // later reads.
                CustomArrayDialogAdapter.Items = this._packageIntents;
                if (_packageIntents.Any())
                {
                    var arrayAdapter = new CustomArrayDialogAdapter(View.Context, Android.Resource.Layout.SelectDialogItem, Android.Resource.Id.Text1, this._packageIntents);
                    var builder = new AlertDialog.Builder(View.Context);
                    // Passing this as the listener routes the tapped row to OnClick, with its
                    // position as which.
                    builder.SetAdapter(arrayAdapter, this);
                    builder.SetTitle("Share via");
                    var alert = builder.Create();
                    // Cancel covers the back key and outside taps; ShareOnCancel then restores the
                    // button and clears the list.
                    alert.CancelEvent += ShareOnCancel;
                    alert.Show();
                }
                else
                {
                    // No dialog will re-enable the button here, so it is re-enabled right away.
                    Toast.MakeText(this.Activity, "No supported application was found.", ToastLength.Short).Show();
                    ((Button)sender).Enabled = true;
                }
            }
            catch (Exception exc)
            {

            }
        }

        /// <summary>
        /// Called by the share dialog with which equal to the tapped row. The entry whose Index
        /// equals it is the chosen app; the share is tracked, and then its pinned intent is
        /// started. The list is cleared afterwards, ready for the next share.
        /// </summary>
        public void OnClick(IDialogInterface dialog, int which)
        {
            Button shareButton = this.View.FindViewById<Button>(Resource.Id.share_button);
            shareButton.Enabled = true;
            var shareInfo = _packageIntents.First(x => x.Index == which);
            _dataManager.TrackSocial(shareInfo.AppName, string.Format("Share class {0} with {1}", ClassDetailsViewModel.Description, shareInfo.AppName));
            StartActivity(shareInfo.Intent);
            _packageIntents.Clear();
        }

        /// <summary>
        /// The message is ShareSocialText and the link joined by one space.
        /// </summary>
        private Intent CreateShareTextIntent(string link)
        {
            var share = new Intent(Intent.ActionSend);
            share.SetType("text/plain");
            share.PutExtra(Intent.ExtraText, string.Format("{0} {1}", ClassDetailsViewModel.ShareSocialText, link));
            // ClearWhenTaskReset makes the sharing app's screen be cleared from this app's task
            // when the task is reset from the launcher.
            share.AddFlags(ActivityFlags.ClearWhenTaskReset);
            return share;
        }

        /// <summary>
        /// Builds the same plain-text message as CreateShareTextIntent, used for the mail and
        /// twitter entries.
        /// </summary>
        private Intent CreateShareTextAndPictureIntent(string link)
        {
            var share = new Intent(Intent.ActionSend);
            share.SetType("text/plain");
            share.PutExtra(Intent.ExtraText, string.Format("{0} {1}", ClassDetailsViewModel.ShareSocialText, link));
            share.AddFlags(ActivityFlags.ClearWhenTaskReset);
            return share;
        }

        /// <summary>
        /// Same message for Facebook entries, but the sharing link is read from resources here
        /// rather than passed in.
        /// </summary>
        private Intent CreateFacebookIntent()
        {
            var share = new Intent(Intent.ActionSend);
            share.SetType("text/plain");
            share.PutExtra(Intent.ExtraText, string.Format("{0} {1}", ClassDetailsViewModel.ShareSocialText, ClassDetailsViewModelResources.SharingLink));
            share.AddFlags(ActivityFlags.ClearWhenTaskReset);
            return share;
        }

        private string CreatePicture(string imageName)
        {
            var imageId = AppResHelper.GetImageId(imageName, false);
            var options = new BitmapFactory.Options();
            options.InPurgeable = true;
            options.InInputShareable = true;
            var bitmap = BitmapFactory.DecodeResource(Application.Context.Resources, imageId, options);
            string path = string.Format("{0}{1}temporary_file.jpg", Android.OS.Environment.ExternalStorageDirectory, File.Separator);
            File file = new File(path);

            if (file.Exists())
            {
                file.Delete();
            }

            using (var fs = new FileStream(path, FileMode.Create))
            {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, fs);
            }
            return path;
        }

        /// <summary>
        /// Does nothing when there is no video URL or AppSettings reports the device as not online;
        /// otherwise it hands the URL to any app registered for video types.
        /// </summary>
        private void ImageVideoOnClick(object sender, EventArgs eventArgs)
        {
            if (String.IsNullOrEmpty(ClassDetailsViewModel.VideoUrl) || AppSettings.InternetStatus != NetworkStatus.OnLine)
                return;
            var intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(Uri.Parse(ClassDetailsViewModel.VideoUrl), "video/*");
            StartActivity(intent);
        }

        /// <summary>
        /// Downloads the whole image into memory, then decodes it on a worker thread so the UI
        /// thread is not blocked. Exceptions from either step propagate to SetVideoImage, and the
        /// WebClient is disposed once the decode finishes.
        /// </summary>
        private async Task<Bitmap> GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;
            using (var wc = new System.Net.WebClient ())
            {
                var byteImg = await wc.DownloadDataTaskAsync(url);
                return await TaskEx.Run(() => 
                {
                    return BitmapFactory.DecodeByteArray(byteImg, 0, byteImg.Length);
                });
            }
        }

        /// <summary>
        /// One row of the share dialog: display name, icon and the package-pinned intent to start.
        /// </summary>
        public class PackageShareInfo
        {
            public PackageShareInfo(int index, string appName, Intent intent)
            {
                this.Index = index;
                this.AppName = appName;
                this.Intent = intent;
            }

            public Drawable Icon { get; set; }

            /// <summary>
            /// Position in the dialog list, assigned from the running counter in
            /// ShareButtonOnClick.
            /// </summary>
            public int Index { get; set; }

            public string AppName { get; set; }

            public Intent Intent { get; set; }
        }
    }
}
