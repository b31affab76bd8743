/*
 * Supplies the settings screen with fixed texts and image names from AppRes, and one command that
 * pushes the privacy policy web view. Every property is read-only and reads straight from
 * resources, so none raises change notifications.
 */
using ALBEVAN.Common.Core.Resources;

using Newtonsoft.Json;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class SettingsViewModel : BaseMenueNavigationViewModel
    {
        private CMvxCommand _viewPrivacyPolicyCommand;

        public SettingsViewModel()
            : base()
        {
        }

        #region Fields

        public string Title
        {
            get { return AppRes.Strings.Settings; }
        }

        public string ViewPrivacyPolicy
        {
            // The legal texts come from the resource group of the legal consent screen, so both
            // screens show the same wording.
            get { return AppRes.AcquireLegalConsentViewModel.ViewPrivacyPolicy; }
        }

        public string ViewLicenseAgreement
        {
            get { return AppRes.AcquireLegalConsentViewModel.ViewLicenseAgreement; }
        }

        public string LicenseAgreement
        {
            get { return AppRes.AcquireLegalConsentViewModel.LicenseAgreement; }
        }

        public string BuildVersion
        {
            get { return AppRes.Strings.BuildVersion; }
        }

        public string ArrowRight
        {
            get { return AppRes.Images.ArrowRight; }
        }

        public string Plus
        {
            get { return AppRes.Images.Plus; }
        }

        #endregion

        #region Commands

        [Newtonsoft.Json.JsonIgnore]
        public ICommand ViewPrivacyPolicyCommand
        {
            get
            {
                // The command is created on first read and cached. CanExecuteCommand from the base
                // decides whether the push may run.
                _viewPrivacyPolicyCommand = _viewPrivacyPolicyCommand ?? new CMvxCommand(() => Push<ViewModels.Settings.SettingsPrivacyPolicyWebViewModel>(), CanExecuteCommand);
                return _viewPrivacyPolicyCommand;
            }
        }

        #endregion
    }
}
