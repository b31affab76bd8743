/*
 * Drives a manual sign-in form. The view binds UserName and Password, and LoginCommand runs Login.
 * Login checks both fields, awaits _dataManager.LoginAsync, and then either calls LoginCompleted
 * or shows the returned message. IsError and NowLogin are the shared state. ButtonStyle and
 * IsLoadingOrError are computed from them, so the setters of those two flags also raise change
 * notices for the computed properties. Editing either field clears the error. LoginHelpCommand
 * pushes LoginHelpViewModel.
 */
using System;
using System.Windows.Input;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Utilities;
using Newtonsoft.Json;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using Cirrious.CrossCore;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class ManualLoginViewModel : BaseNormalNavigationViewModel
    {
        private string _userName;

        /// <summary>
        /// Going through the setters rather than the fields raises change notices and leaves
        /// IsError false from the start.
        /// </summary>
        public ManualLoginViewModel()
        {
            UserName = String.Empty;
            Password = String.Empty;
        }

        #region Properties

        /// <summary>
        /// Any edit clears IsError, so the error style and IsLoadingOrError drop as soon as the
        /// user retypes after a failed attempt.
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                IsError = false;
                RaisePropertyChanged(() => UserName);
            }
        }

        private string _password;
        /// <summary>
        /// Clears IsError on every change, the same as UserName.
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                IsError = false;
                RaisePropertyChanged(() => Password);
            }
        }

        private bool _isError;
        public bool IsError
        {
            get
            {
                return _isError;
            }
            // ButtonStyle and IsLoadingOrError have no setters of their own, so their notices must
            // be raised here or bound views would keep showing the old values.
            set
            {
                _isError = value;
                RaisePropertyChanged(() => IsError);
                RaisePropertyChanged(() => ButtonStyle);
                RaisePropertyChanged(() => IsLoadingOrError);
            }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }

        private bool _nowLogin = false;
        public bool NowLogin
        {
            get
            {
                return _nowLogin;
            }
            // IsLoadingOrError depends on this flag too, hence the second notice.
            set
            {
                _nowLogin = value;
                RaisePropertyChanged(() => NowLogin);
                RaisePropertyChanged(() => IsLoadingOrError);
            }
        }

        /// <summary>
        /// True while a call is in flight or after a failure; for example, NowLogin false with
        /// IsError true still gives true.
        /// </summary>
        public bool IsLoadingOrError
        {
            get
            {
                return IsError || NowLogin;
            }
        }

        /// <summary>
        /// Gets the button style.
        /// </summary>
        /// <value>The button style.</value>
        public XStyle ButtonStyle
        {
            get
            {
                return IsError ? AppRes.Styles.Login_Edit_Error : AppRes.Styles.Login_Edit;
            }
        }

        #endregion

        #region Commands

        [JsonIgnore]
        public ICommand LoginCommand
        {
            get
            {
                // Created on first read and cached, so every binding gets the same command
                // instance; CanExecuteCommand gates it.
                _loginCommand = _loginCommand ?? new CMvxCommand(Login, CanExecuteCommand);
                return _loginCommand;
            }
        }
        [JsonIgnore]
        public ICommand LoginHelpCommand
        {
            get
            {
                _loginHelpCommand = _loginHelpCommand ?? new CMvxCommand(LoginHelp, CanExecuteCommand);
                return _loginHelpCommand;
            }
        }

        #endregion

        #region Commands Implementation

        private CMvxCommand _loginCommand;
        /// <summary>
        /// Nothing awaits this async void method, so the try/catch below is what keeps a failed
        /// call from escaping it.
        /// </summary>
        private async void Login()
        {
            LoginState state;

            // Resets any earlier error before a new attempt.
            IsError = false;
            ErrorMessage = string.Empty;

            // If either field is null or empty, the method stops here without calling the service;
            // for example, a user name with an empty password shows the fixed message and switches
            // ButtonStyle to the error style.
            if (String.IsNullOrEmpty(_userName) || String.IsNullOrEmpty(_password))
            {
                ErrorMessage = "Please enter correct username & password.";
                IsError = true;
            }
            else
            {

                // Set before the await so the view can show progress; IsLoadingOrError becomes
                // true.
                NowLogin = true;

                try
                {
                    state = await _dataManager.LoginAsync(UserName, Password);

                    if (state.State == LoginErrorState.Success)
                    {
                        _dataManager.TrackState(AnalyticsCategory.Login.Display(), string.Empty, string.Format("User {0} logged in",UserName));

                        // LoginCompleted runs inside the try, so an exception from it lands in the
                        // catch below and is shown as an error.
                        LoginCompleted();

                        // The field is reset without raising a notice; the property name goes into
                        // DelayedProperties instead of being announced now.
                        _nowLogin = false;
                        DelayedProperties.Add("NowLogin");
                    }
                    else
                    {
                        _dataManager.TrackState(AnalyticsCategory.Login.Display(), string.Empty, string.Format("User {0} fail while login",UserName));
                        // The service's own message is shown. IsError is set before NowLogin is
                        // cleared, so IsLoadingOrError stays true throughout this branch.
                        ErrorMessage = state.Message;
                        IsError = true;
                        NowLogin = false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the call are tracked, then the exception text is shown the
                    // same way as a rejected login.
                    _dataManager.TrackException(ex.Message, false);
                    ErrorMessage = ex.Message;
                    IsError = true;
                    NowLogin = false;
                }
            }
        }

        private CMvxCommand _loginHelpCommand;
        private void LoginHelp()
        {
            // Navigates without touching the login state.
            Push<LoginHelpViewModel>();
        }

        #endregion

        #region Images

        public string Logo
        {
            get
            {
                return AppRes.Images.Logo;
            }
        }

        public string ErrorImage
        {
            get
            {
                return AppRes.Images.ScanErrorImage;
            }
        }

        #endregion

        #region Localized Strings

        public string LoginText
        {
            get
            {
                return AppRes.ManualLoginViewModel.LoginText;
            }
        }

        public string HelpLogging
        {
            get
            {
                return AppRes.ManualLoginViewModel.HelpLogging;
            }
        }

        public string Assistance
        {
            get
            {
                return AppRes.ManualLoginViewModel.Assistance;
            }
        }

        public string AssistancePhone
        {
            get
            {
                return AppRes.ManualLoginViewModel.AssistancePhone;
            }
        }

        #endregion
    }
}
