/*
 * Gives the feedback web page its title and address. The constructor reads the current user's
 * membership id once. Url then formats the FeedbackLink resource on each read, with that id as
 * argument 0 and the app version as argument 1.
 */
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels.Feedback
{
    public class FeedbackWebViewModel : BaseMenueNavigationViewModel
    {
        public FeedbackWebViewModel()
        {
            var memberModel = _dataManager.GetCurrentUser();
            MembershipId = memberModel.MembershipId;
        }

        public string MembershipId { get; set; }

        public string Title
        {
            get
            {
                return AppRes.FeedbackWebViewModelResources.Title;
            }
        }

        public string Url
        {
            get
            {
                return string.Format(AppRes.FeedbackWebViewModelResources.FeedbackLink, MembershipId, AppSettings.AppVersion);
            }
        }
    }
}
