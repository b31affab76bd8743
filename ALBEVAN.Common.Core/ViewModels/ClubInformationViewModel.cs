/*
 * Exposes the current club's details, images and call action to the club information screen. All
 * club data comes from one DBClub that Init loads from the data manager. When no club is stored,
 * an empty DBClub takes its place. On Android the constructor calls Init itself; on other
 * platforms Init must run before any club property is read, or the getters throw on a null club.
 * The call command and TrackOpenMap both log an analytics entry through the same data manager.
 */
using System.Linq;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.PhoneCall;

using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class ClubInformationViewModel : BaseMenueNavigationViewModel
    {
        private DBClub _club;

		public ClubInformationViewModel()
            : base()
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                Init();
            }
        }

        #region Fields

        public string Title
        {
            get { return AppRes.Strings.ClubInformation; }
        }

        public string ClubBrandName
        {
            get { return _club.BrandName; }
        }

        public string ClubMarketingName
        { 
            get { return _club.MarketingName; }		
        }

        public string Address
        {
            // Builds two lines, the street address and then city, state and zip, for example "1
            // Main St\nSpringfield, IL 62701".
            get { return string.Format("{0}\n{1}, {2} {3}", _club.Address, _club.City, _club.State, _club.Zip); }
        }

        public string Phone
        {
            get 
            { 
                return _club.Phone; 
            }
        }

        public string CallButtonTitle
        {
            get { return AppRes.Strings.CallClub; }
        }

        public string LocationImage
        {
            get
            {
                // iOS gets a file path from the shared image enum, Android gets a resource name
                // from AppRes, and any other platform gets an empty string.
                return AppRes.Platform == PlatformType.iOS ? SharedImage.Location.GetFullPath() : AppRes.Platform == PlatformType.Anroid ? AppRes.Images.Location : string.Empty;
            }
        }

        public string CallIconImage
        {
            get
            {
                // Follows the same platform split as LocationImage.
                return AppRes.Platform == PlatformType.iOS ? SharedImage.CallClub.GetFullPath() : AppRes.Platform == PlatformType.Anroid ? AppRes.Images.ClubDetailsPhone : string.Empty;
            }
        }
        
        public double Latitude
        {
            get
            {
                return _club.Latitude;
            }
        }

        public double Longitude
        {
            get
            {
                return _club.Longitude;
            }
        }

		public SharedImage CallClubImageEnum
		{
			get
			{
				return SharedImage.CallClubSmall;
			}
		}

        #endregion

        #region Commands

        private CMvxCommand _callCommand;
        [Newtonsoft.Json.JsonIgnore]
        public ICommand CallCommand
        {
            get
            {
                // The command is built on first read and reused afterwards. CanExecuteCommand
                // decides whether it may run.
                _callCommand = _callCommand ?? new CMvxCommand(() => 
                    {
                        // The call is logged before dialing. The phone call task is resolved from
                        // the container each time the command runs, not at construction.
                        _dataManager.TrackState(AnalyticsCategory.CallButton.Display(), string.Empty, string.Format("Call to club {0}. Phone number {1}", _club.ClubName, Phone));

                        var phonecall = Cirrious.CrossCore.Mvx.Resolve<IMvxPhoneCallTask>();
                        phonecall.MakePhoneCall(string.Empty, Phone); 
                    }, CanExecuteCommand);
                return _callCommand;
            }
        }

        #endregion

        #region Methods

        public void TrackOpenMap()
        { 
            _dataManager.TrackState(AnalyticsCategory.MapButton.Display(), string.Empty, string.Format("Club {0} location link is clicked from ClubInformationView. Club address {1}", _club.ClubName, _club.Address));
        }

        public void Init()
        { 
            _club = _dataManager.GetCurrentClub();

            // An empty club keeps every getter from dereferencing null.
            if (_club == null)
            {
                _club = new DBClub();
            }
        }

        #endregion
    }
}
