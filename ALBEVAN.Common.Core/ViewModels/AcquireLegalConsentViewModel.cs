/*
 * View model for the legal consent screen. It exposes localized texts and image resource names as
 * read-only properties, plus two commands. Agreeing records the approval through the inherited
 * _dataManager and then closes this view model. The privacy policy command navigates to a web view
 * model and leaves this screen open. Both commands are built on first read and gated by the base
 * CanExecuteCommand.
 */
using System.Windows.Input;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.ViewModels.Login;
using Newtonsoft.Json;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class AcquireLegalConsentViewModel
        : BaseNormalNavigationViewModel
    {
        /// <summary>
        /// The browser task comes in as a constructor argument and is kept in a public settable
        /// property.
        /// </summary>
        public AcquireLegalConsentViewModel(IMvxWebBrowserTask mvxWebBrowserTask)
        {
            MvxWebBrowserTask = mvxWebBrowserTask;
        }

        public IMvxWebBrowserTask MvxWebBrowserTask { get; set; }

        // Only use public properties in json string
        public string Title
        {
            get { return Resources.AppRes.AcquireLegalConsentViewModel.Title; }
        }

        public string HeaderMessage
        {
            get { return Resources.AppRes.AcquireLegalConsentViewModel.HeaderMessage; }
        }

        public string IAgree
        {
            get { return Resources.AppRes.AcquireLegalConsentViewModel.IAgree; }
        }

        public string ViewPrivacyPolicy
        {
            get { return Resources.AppRes.AcquireLegalConsentViewModel.ViewPrivacyPolicy; }
        }

        public string ViewLicenseAgreement
        {
            get { return Resources.AppRes.AcquireLegalConsentViewModel.ViewLicenseAgreement; }
        }

        public string LicenseAgreement
        {
            get { return Resources.AppRes.AcquireLegalConsentViewModel.LicenseAgreement; }
        }

        public string ArrowRight
        {
            get { return Resources.AppRes.Images.ArrowRight; }
        }

        public string Plus
        {
            get { return Resources.AppRes.Images.Plus; }
        }

        public string Minus
        {
            get { return Resources.AppRes.Images.Minus; }
        }

        private CMvxCommand _iAgreeCommand;
        /// <summary>
        /// JsonIgnore keeps the command out of the JSON string, so only the text and image
        /// properties are serialized.
        /// </summary>
        [JsonIgnore]
        public ICommand IAgreeCommand
        {
            get
            {
                // The ?? builds the command once, so every binding gets the same cached instance.
                // The approval is recorded before Close(this), so it is already stored by the time
                // this screen is closed.
                _iAgreeCommand = _iAgreeCommand ?? new CMvxCommand(() =>
                {
                    _dataManager.LegalConsentApproved();
                    Close(this);
                }, CanExecuteCommand);

                return _iAgreeCommand;
            }
        }

        private CMvxCommand _viewPrivacyPolicyCommand;
        [JsonIgnore]
        public ICommand ViewPrivacyPolicyCommand
        {
            get
            {
                _viewPrivacyPolicyCommand = _viewPrivacyPolicyCommand ?? new CMvxCommand(() =>
                {
                    // Push opens the privacy policy view model on top of this screen without
                    // closing it.
                    Push<LegalConsentPrivacyPolicyWebViewModel>();
                }, CanExecuteCommand);

                return _viewPrivacyPolicyCommand;
            }
        }
    }
}
