/*
 * Supplies the privacy policy title and URL from settings resources for a web page under normal
 * navigation; the settings variant exposes the same two values under secondary navigation.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels.Login
{
    public class LegalConsentPrivacyPolicyWebViewModel : BaseNormalNavigationViewModel
    {
        public LegalConsentPrivacyPolicyWebViewModel()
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
