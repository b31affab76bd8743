/*
 * Splash-style login activity that starts auto login in the background. On devices newer than
 * Gingerbread MR1 it plays a blur-out animation over the slogan image before running the login
 * result. Blurred frames are built from most blurred to sharp, 15 up front and the rest on a
 * background task, and the frame list is shared under a lock with the animator's update handler.
 * The login task yields an action that runs once the animation ends, or at once on older devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views.Animations;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Views;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI.Bindings;

namespace ALBEVAN.Common.Droid.Views {
    [ViewModel(typeof(LoginViewModel))]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/SplashThemeNoAnimation")]
    public class LoginView : MvxActivity {
        /// <summary>
        /// Count of blurred frames. With the sharp original appended, the full list holds 22
        /// bitmaps, indices 0 to 21.
        /// </summary>
        int _frameCount = 21;
        LoginViewModel Model {
            get { return (LoginViewModel)base.ViewModel; }
        }

		protected async override void OnCreate(Bundle bundle) {
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.LoginView);

			// Start auto login in background:
			Task<Action> loginTask = Model.StartAutoLoginAsync();

			if(Build.VERSION.SdkInt > BuildVersionCodes.GingerbreadMr1) {
				// Get reference and load pic
				List<Bitmap> _anims = new List<Bitmap>();
				ImageView image = FindViewById<ImageView>(Resource.Id.slogan);
				Bitmap originalBitmap = null;
				ImageBitmapBinding.CreateBitmap(AppRes.Images.Slogan, out originalBitmap, true);

				// Load and compute all images
				int prerenderCount = 15;
				if(!_anims.Any()) {
					for(int i = 0; i < prerenderCount; i++) {
						// The blur radius falls as i rises: i = 0 gives 22 and i = 14 gives 8.
						_anims.Add(StackBlur.GetBlurredBitmap(ApplicationContext, originalBitmap, _frameCount + 1 - i));
					}
				}

				// Display at least the fully visible image:
				image.SetImageBitmap(_anims[0]);
				image.Invalidate();

				// To continue loading/blurring in background
				Task.Run(() => {
					if(_anims.Count < prerenderCount + 1) {
						// Continues from index 15 with radii 7 down to 2, then appends the
						// unblurred original.
						for(int i = _anims.Count; i < _frameCount; i++) {
							var blurred = StackBlur.GetBlurredBitmap(ApplicationContext, originalBitmap, _frameCount + 1 - i);
							lock(_anims) _anims.Add(blurred);
						}
						lock(_anims) _anims.Add(originalBitmap);
					}
				});

				await TaskEx.Delay(250); // just to ensure the view has refreshed at least once

				// Later (after delay) when everything is loaded, animate the blur out:
				ValueAnimator anim = ValueAnimator.OfInt(0, _frameCount + 5);
				anim.SetDuration(3000);
				anim.SetInterpolator(new DecelerateInterpolator(1f));
				int lastSet = 0;
				anim.Update += (object o, ValueAnimator.AnimatorUpdateEventArgs a) => {
					var value = (int)a.Animation.AnimatedValue;

					// Frames only move forward. If the background task has not yet added frame
					// value, the newest frame is shown and lastSet records that index; for
					// example, value 18 with 17 frames shows index 16.
					if(value > lastSet) {
						lock(_anims) {
							image.SetImageBitmap(_anims.Count > value ? _anims[value] : _anims[_anims.Count - 1]);
							image.Invalidate();
							lastSet = _anims.Count > value ? value : _anims.Count - 1;
						}
					}
				};
				anim.AnimationEnd += async (sender, e) => {
					var action = await loginTask;
					action();
				};
				anim.Start();
			} else {
				var action = await loginTask;
				action();
			}

			// In the animated branch this runs right after the animation starts, before the login
			// action is invoked.
			Com.Adobe.Mobile.Config.SetContext(ApplicationContext);
		}

        protected override void OnStart() {
            base.OnStart();

			if(AppSettings.FullClose) {
				AppSettings.FullClose = false;
				Finish();
				return;
			}

			Model.UpdateView();
        }
    }
}
