/*
 * Supplies the privacy policy title and URL from settings resources for a web page under secondary
 * navigation; the login variant exposes the same values under normal navigation.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels.Settings
{
    public class SettingsPrivacyPolicyWebViewModel : SecondaryNavigationViewModel
    {
        public SettingsPrivacyPolicyWebViewModel()
        {

        }

        public string PricacyPolicyTitle
        {
            get { return AppRes.SettingsViewModelResources.PrivacyPolicyTitle; }
        }
                            
        public string PrivacyPolicyUrl
        {
            get { return AppRes.SettingsViewModelResources.PrivacyPolicyUrl; }
        }                     
    }
}
