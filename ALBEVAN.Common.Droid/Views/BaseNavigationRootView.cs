/*
 * Runs a single activity that holds a stack of fragment screens and changes that stack on command.
 * ChangePresentation packs a command, an optional view model type name and an optional serialized
 * MvvmCross request into an intent and starts this activity. With the SingleTop flag, a running
 * instance at the top of the task gets the intent in OnNewIntent instead of a new instance being
 * created. Both OnCreate and OnNewIntent decode the intent with GetCommand, GetViewModelType and
 * GetParams, then call ExecuteLogic. ExecuteLogic pushes, pops or replaces fragments and names
 * each back stack entry after the view model type.
 */
using System;
using System.Linq;
using System.Reflection;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Droid;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/SlideMenuGroupFitnessTheme")]
	public class BaseNavigationRootView : MvxActionBarActivity
	{
		public enum CommandType
		{
			None, Push, Pop, PopTo, PopRoot, Replace
		};

		/// <summary>
		/// Intent extra keys; ChangePresentation writes them and GetCommand, GetViewModelType and
		/// GetParams read them back, so both sides must use the same names.
		/// </summary>
		protected const string COMMAND = "Command";
		protected const string VIEW_MODEL_TYPE = "ViewModelType";
		protected const string VIEW_MODEL_PARAMS = "ViewModelParams";
		protected const string MVX_LAUNCH_DATA = "MvxLaunchDataCustom";

		protected int LayoutId;

		public BaseNavigationRootView()
		{
			LayoutId = Resource.Layout.SecondaryNavigationRootView;
		}

		public static void ChangePresentation(Context context, CommandType command, Type viewModelType = null, MvxViewModelRequest request = null)
		{
			var intent = new Intent(context, typeof(BaseNavigationRootView));
			intent.AddFlags(ActivityFlags.SingleTop);
			intent.PutExtra(COMMAND, (int)command);
			if(viewModelType != null)
			{
				// The assembly-qualified name is stored so that Type.GetType in GetViewModelType
				// can resolve the type from another assembly.
				intent.PutExtra(VIEW_MODEL_TYPE, viewModelType.AssemblyQualifiedName);
			}
			if(request != null)
			{
				IMvxNavigationSerializer serializer = Mvx.Resolve<IMvxNavigationSerializer>();
				// The request is serialized with the registered navigation serializer; GetParams
				// uses the same serializer to turn it back into an MvxViewModelRequest.
				string requestText = serializer.Serializer.SerializeObject(request);
				intent.PutExtra(MVX_LAUNCH_DATA, requestText);
			}
			context.StartActivity(intent);
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(LayoutId);
			// Commands run only on a fresh creation. When the activity is recreated from saved
			// state, the fragment manager restores the back stack itself, and running the command
			// again would add a second copy of the screen.
			if (bundle == null)
			{
				ExecuteLogic(GetCommand(Intent), GetViewModelType(Intent), GetParams(Intent));
			}
		}

		public override void OnBackPressed()
		{
			// With a single entry left, the activity is closed instead of popping, so the fragment
			// container is never left empty.
			if(this.SupportFragmentManager.BackStackEntryCount == 1)
			{
				this.Finish();
			}
			else
			{
				base.OnBackPressed();
			}
		}

		protected override void OnNewIntent(Intent intent)
		{
			base.OnNewIntent(intent);

			var command = GetCommand(intent);
			Type vMType = GetViewModelType(intent);
			MvxViewModelRequest request = GetParams(intent);
			this.ExecuteLogic(command, vMType, request);
		}

		protected void ExecuteLogic(CommandType command, Type viewModelType, MvxViewModelRequest request)
		{
			switch (command)
			{
				case CommandType.Push:
					if (viewModelType != null)
					{
						var fragView = NavigationViewPresenter.GetFragmentView<BaseFragmentView>(viewModelType, request);
						bool noHistory=false;
						// A fragment class whose Activity attribute has NoHistory set is shown
						// without a back stack entry, so Back skips it.
						object[] attrs = fragView.GetType().GetCustomAttributes(typeof(ActivityAttribute),true);
						if (attrs.Any()) {
							noHistory = ((ActivityAttribute)attrs [0]).NoHistory;
						}
						if (SupportFragmentManager.BackStackEntryCount > 0) {
							var bsEntr = SupportFragmentManager.GetBackStackEntryAt (SupportFragmentManager.BackStackEntryCount - 1);
							// If the top entry already has this view model's name, the new
							// fragment replaces it without a new entry. Pushing the same type
							// twice therefore leaves one entry, not two.
							if (string.Compare (bsEntr.Name, viewModelType.ToString ()) == 0) {
								noHistory = true;
							}
						}
						var transaction = this.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, fragView);
						if (!noHistory) {
							// The entry name is the view model type's ToString() value; PopTo and
							// the duplicate check above look entries up by this name.
							transaction = transaction.AddToBackStack(viewModelType.ToString());
						}
						transaction.Commit();
					}
					break;

				case CommandType.Pop:
					// Pop needs more than one entry; with one or none left, the activity is
					// closed, as in OnBackPressed.
					if (SupportFragmentManager.BackStackEntryCount > 1)
					{
						this.SupportFragmentManager.PopBackStackImmediate();
					}
					else
					{
						this.Finish();
					}

					break;

				case CommandType.PopTo:
					if (SupportFragmentManager.BackStackEntryCount > 0 && viewModelType != null)
					{
						// Flag 0 pops every entry above the named one and keeps the named entry as
						// the new top.
						this.SupportFragmentManager.PopBackStackImmediate(viewModelType.ToString(), 0);
					}
					else
					{
						this.Finish();
					}
					break;

				case CommandType.PopRoot:
					this.Finish();
					break;

				case CommandType.Replace:
					// A null name with the Inclusive flag pops the whole back stack, so the new
					// fragment becomes the only entry.
					this.SupportFragmentManager.PopBackStackImmediate(null, (int)PopBackStackFlags.Inclusive);
					this.SupportFragmentManager.BeginTransaction()
						.Replace(Resource.Id.fragmentContainer, 
						         NavigationViewPresenter.GetFragmentView<BaseFragmentView>(viewModelType, request))
						.AddToBackStack(viewModelType.ToString()).Commit();
					break;

				default: break;
			}
		}

		protected CommandType GetCommand(Intent intent)
		{
			// A missing extra yields None, which falls through to the default branch and does
			// nothing.
			return (CommandType)intent.GetIntExtra(COMMAND, (int)CommandType.None);
		}

		protected Type GetViewModelType(Intent intent)
		{
			Type viewModelType = null;

			string vmTypeStr = intent.GetStringExtra(VIEW_MODEL_TYPE);
			if (!String.IsNullOrEmpty(vmTypeStr)) //For some reason vm type was defined as empty string by OS after orientation change
			{
				viewModelType = Type.GetType(vmTypeStr);
			}

			return viewModelType;
		}

		protected MvxViewModelRequest GetParams(Intent intent)
		{
			// A missing or empty extra means no parameters were sent, and null is passed on to
			// ExecuteLogic.
			var serializedRequest = intent.GetStringExtra(MVX_LAUNCH_DATA);
			if (String.IsNullOrEmpty(serializedRequest))
			{
				return null;
			}
			IMvxNavigationSerializer serializer = Mvx.Resolve<IMvxNavigationSerializer>();
			return serializer.Serializer.DeserializeObject<MvxViewModelRequest>(serializedRequest);
		}
	}
}
