/*
 * Backs the login help screen with localized labels, an arrow image path from AppRes and four
 * commands that each open a fixed web page through the web browser task. The browser task is
 * passed to the constructor and kept in a settable property, which every command reads at the
 * moment it runs. The label and image properties have no setters and raise no change
 * notifications, so a view sees their current AppRes values only when it reads them.
 */
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Resources;
using System.Windows.Input;


namespace ALBEVAN.Common.Core.ViewModels
{
    public class LoginHelpViewModel : BaseNormalNavigationViewModel
    {
                
        /// <summary>
        /// The browser task is a precondition for every command here: each command calls
        /// ShowWebPage on it without a null check.
        /// </summary>
        public LoginHelpViewModel(IMvxWebBrowserTask mvxWebBrowserTask)
        {
            MvxWebBrowserTask = mvxWebBrowserTask;
        }

        /// <summary>
        /// Settable after construction; because each command's lambda reads this property when it
        /// executes, a replaced task is used even by command objects that already exist.
        /// </summary>
        public IMvxWebBrowserTask MvxWebBrowserTask
        {
            get;
            set;
        }

        [Newtonsoft.Json.JsonIgnore]
        public ICommand CreateAccountCommand
        {
            // Unlike the cached commands in the other screens, this getter builds a new
            // CMvxCommand on every read, so two reads return two distinct objects; can-execute
            // still comes from the shared CanExecuteCommand.
            get
            {
                return new CMvxCommand(() =>MvxWebBrowserTask.ShowWebPage("https://www.fitnessclub.example/en/create-an-account.html"), CanExecuteCommand);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public ICommand ForgotUserNameCommand
        {
            get
            {
                // Goes to the same help page as ForgotPasswordCommand; only the destination query
                // value differs.
                return new CMvxCommand(() => MvxWebBrowserTask.ShowWebPage("https://www.fitnessclub.example/en/log-in-help.html?destination=forgotUsername"), CanExecuteCommand);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public ICommand ForgotPasswordCommand
        {
            get
            {
                return new CMvxCommand(() => MvxWebBrowserTask.ShowWebPage("https://www.fitnessclub.example/en/log-in-help.html?destination=forgotPassword"), CanExecuteCommand);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public ICommand GotoMainCommand
        {
            get
            {
                return new CMvxCommand(() => MvxWebBrowserTask.ShowWebPage("https://www.fitnessclub.example"), CanExecuteCommand);
            }
        }


        /// <summary>
        /// Each label is looked up in AppRes on every read rather than stored, so it always
        /// reflects the current resource value.
        /// </summary>
        public string SameCredentials
        {
            get
            {
                return AppRes.LoginHelpViewModel.SameCredentials;
            }
        }
              

        public string ForgotUsername
        {
            get
            {
                return AppRes.LoginHelpViewModel.ForgotUsername;
            }
        }

        public string ForgotPassword
        {
            get
            {
                return AppRes.LoginHelpViewModel.ForgotPassword;
            }
        }

        public string CreateAccount
        {
            get
            {
                return AppRes.LoginHelpViewModel.CreateAccount;
            }
        }

        public string Assistance
        {
            get
            {
                return AppRes.LoginHelpViewModel.Assistance;
            }
        }

        public string AssistancePhone
        {
            get
            {
                return AppRes.LoginHelpViewModel.AssistancePhone;
            }
        }

        public string LoginHelp
        {
            get
            {
                return AppRes.LoginHelpViewModel.LoginHelp;
            }
        }

        public string ArrowRight
        {
            get
            {
                return AppRes.Images.ArrowRight;
            }
        }        
    }
}
