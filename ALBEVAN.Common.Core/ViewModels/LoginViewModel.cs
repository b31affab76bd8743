/*
 * Drives the first login screen: it exposes loading, logo and slogan images, labels, commands that
 * lead to card scan or manual login, and an auto login for a saved member. StartAutoLoginAsync
 * does its data manager work first and returns an Action for the caller to run afterwards, which
 * navigates and ends loading. Three of those actions clear the _isLoading field and add
 * "IsLoading" to DelayedProperties instead of using the property, so no change notification is
 * raised at that moment; only the fallback sets IsLoading directly. IsAccessToCamera, true by
 * default, decides which screen the scan command opens.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Extensions;

using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Enums;

using Newtonsoft.Json;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Cirrious.CrossCore.IoC;

namespace ALBEVAN.Common.Core.ViewModels
{
    /// <summary>
    /// ViewModel that displays initial login screen.
    /// Also can run auto login.
    /// </summary>
    public class LoginViewModel : BaseNormalNavigationViewModel
    {

        /// <summary>
        /// Starts on the first loading image and assumes camera access until something sets
        /// IsAccessToCamera to false.
        /// </summary>
        public LoginViewModel()
        {
            ImagePath = AppRes.Images.Loading_1;
            IsAccessToCamera = true;
        }


        /// <summary>
        /// Legal consent is checked before the saved user, so with consent missing no login request
        /// is made even when a member is stored. With a saved user, LoginAsync is called with its
        /// membership id and the returned state picks the action.
        /// </summary>
        public async Task<Action> StartAutoLoginAsync()
        {
            // Set through the property so the loading notification is raised before the awaits
            // below.
            IsLoading = true;

            MemberModel user = _dataManager.GetCurrentUser();

            // Legal consent has to be accepted first
            if(!_dataManager.IsLegalConsentApproved())
            {
                return ()=>
                {
                    Push<AcquireLegalConsentViewModel>();
                    _isLoading = false;
                    DelayedProperties.Add("IsLoading");
                };
            }

            if (user != null)
            {
                LoginState loginState = new LoginState { State = LoginErrorState.Success };

                loginState = await _dataManager.LoginAsync(user.MembershipId);
                // Recorded before branching, so AppSettings gets a network status for success,
                // offline and failed attempts alike.
                AppSettings.InternetStatus = loginState.State.ToNetworkStatus();

                if (loginState.State == LoginErrorState.Success)
                {
                    _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, String.Format("User {0} auto logged in", user.MemberFirstName));
                    _dataManager.StartClubsDownloadIfStale();
                    return () =>
                    {
                        LoginCompleted();
                        _isLoading = false;
                        DelayedProperties.Add("IsLoading");
                    };
                }
                else
                {
                    // Only this state logs the user out; execution then falls through to the
                    // fallback action below, leaving the user on this screen.
                    if (loginState.State == LoginErrorState.NotExistsSavedUser)
                    {
                        _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, String.Format("User {0}, autologin failed", user.MemberFirstName));
                        _dataManager.LogOut();
                    }
                    else
                    {
                        // Any other failure state, network ones included, is treated as offline
                        // mode and still completes the login with the stored user.
                        _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, String.Format("User {0} logged in offline mode", user.MemberFirstName));

                        return () =>
                        {
                            LoginCompleted();
                            _isLoading = false;
                            DelayedProperties.Add("IsLoading");
                        };
                    }
                }
            }

            // Reached when there is no saved user or after the NotExistsSavedUser logout; it only
            // ends loading and navigates nowhere.
            return () =>
            {
                IsLoading = false;
            };
            
        }

        private string _imagePath;
        /// <summary>
        /// Loading screen image path
        /// </summary>
        public string ImagePath
        {
            get
            {
                return _imagePath;
            }
            set
            {
                _imagePath = value;
                RaisePropertyChanged(() => ImagePath);
            }
        }

        /// <summary>
        /// Path for logo image
        /// </summary>
        public string LogoImage
        {
            get
            {
                return AppRes.Images.Logo;
            }
        }

        /// <summary>
        /// Path for slogan image
        /// </summary>
        public string SloganImage
        {
            get
            {
                return AppRes.Images.Slogan;
            }
        }

        /// <summary>
        /// Visibility for logo on the bottom the screen
        /// </summary>
        public bool BottomLogoVisibility
        {
            get
            {
                // The bottom logo shows only for the GroupFitness application type.
                return AppRes.AppType == ApplicationType.GroupFitness;
            }
        }
        
        private CMvxCommand _scanCommand;
        /// <summary>
        /// Command to open scan card screen
        /// </summary>
        [JsonIgnore]
        public ICommand ScanCommand
        {
            get
            {
                // Built once and cached. The camera flag is checked when the command executes
                // rather than when it is built, so a later change to IsAccessToCamera still takes
                // effect.
                _scanCommand = _scanCommand ?? new CMvxCommand(() =>
                {
                    if (IsAccessToCamera)
                    {
                        Push<CardScanLoginViewModel>();
                    }
                    else
                    {
                        Push<Dialogs.NoAccessToCameraDialogViewModel>();
                    }
                }, CanExecuteCommand);
                return _scanCommand;
            }           
        }

        private CMvxCommand _loginManuallyCommand;

        /// <summary>
        /// Command to open manual login screen
        /// </summary>
        [JsonIgnore]
        public ICommand LoginManuallyCommand
        {
            get
            {
                _loginManuallyCommand = _loginManuallyCommand ?? new CMvxCommand(() =>
                {
                    Push<ManualLoginViewModel>();
                }, CanExecuteCommand);
                return _loginManuallyCommand;
            }
        }

        /// <summary>
        /// Indicates whether button available
        /// </summary>
        public bool ButtonEnabled
        {
            get
            {
                // Constant: the buttons are never disabled through this property.
                return true;
            }
        }


        /// <summary>
        /// Text for 'Manual Login' label
        /// </summary>
        public string LoginManually
        {
            get
            {
                // Shares the UseMyLTAccount resource string with the card scan screen's login
                // label.
                return AppRes.Strings.UseMyLTAccount;
            }
        }
        
        /// <summary>
        /// Text with 'Scan your card' on button.
        /// </summary>
        public string ScanYourCard
        {
            get
            {
                return AppRes.Strings.ScanYourCard;
            }
        }


        /// <summary>
        /// First word in bottom logo
        /// </summary>
        public string FirstLogoWord
        {
            get
            {
                return AppRes.LoginViewModel.SloganFirstWord;
            }
        }

        /// <summary>
        /// Second word in bottom logo
        /// </summary>
        public string SecondLogoWord
        {
            get
            {
                return AppRes.LoginViewModel.SloganSecondWord;
            }
        }

        /// <summary>
        /// Indicates whether the application has access to camera.
        /// </summary>
        public bool IsAccessToCamera { get; set; }
    }
}
