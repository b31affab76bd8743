/*
 * Reuses the card scan confirmation screen as a membership card view, with its buttons hidden and
 * three colors switched to the app's body copy and gray background. The three navigation methods
 * have empty bodies, so PopTo, PopRoot and Replace do nothing on this model.
 */
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;

namespace ALBEVAN.Common.Core
{
    public class MembershipCardViewModel : CardScanConfirmationViewModel, IMenueNavigation, INormalNavigation
    {
        public MembershipCardViewModel()
            : base()
        {
            // This runs after the base constructor, so it overrides whatever the base set.
            ShowButtons = false;
        }

        #region TabsOverride

        public void PopTo<TViewModel>() where TViewModel : IMvxViewModel { }

        public void PopRoot() { }

        public void Replace<TViewModel>() where TViewModel : IMvxViewModel { }

        #endregion

        #region OverrideStyles

        public override XColor InfoColor
        {
            get
            {
                return AppRes.Colors.BodyCopy;
            }
        }

        public override XColor BarcodeBgColor
        {
            get
            {
                return AppRes.Colors.BackgroundGray;
            }
        }

        public override XColor MemberNameColor
        {
            get
            {
                return AppRes.Colors.BodyCopy;
            }
        }

        #endregion
    }
}
