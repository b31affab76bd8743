using System;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels
{
    /// <summary>
    /// ViewModel to display members data after card has been scanned.
    /// The user should confirm or reject the authorization.
    /// </summary>
    public class CardScanConfirmationViewModel : BaseNormalNavigationViewModel
    {
        /// <summary>
        /// Snapshot of the current user, taken once when the view model is built. Later changes to
        /// the current user do not reach these properties, and they raise no change notifications.
        /// </summary>
        private MemberModel _model;
        public CardScanConfirmationViewModel()
        {
            _showButtons = true;
            _model = _dataManager.GetCurrentUser();
        }

        /// <summary>
        /// Starts true from the constructor.
        /// </summary>
        private bool _showButtons;
        public bool ShowButtons
        {
            get
            {
                return _showButtons;
            }
            set
            {
                // Raises the change on every set, even when the value is unchanged.
                _showButtons = value;
                base.RaisePropertyChanged(() => ShowButtons);
            }
        }

        /// <summary>
        /// The member's first name
        /// </summary>
        public string MemberName
        {
            get
            {
                // With no current user, the member fields show empty text and a visit count of 0
                // instead of throwing.
                return _model != null ? _model.MemberFirstName : String.Empty;
            }
        }

        /// <summary>
        /// The member's number
        /// </summary>
        public string MemberNumber
        {
            get
            {
                return _model != null ? _model.MembershipId : String.Empty;
            }
        }

        /// <summary>
        /// The member's membership level
        /// </summary>
        public string MembershipLevel
        {
            get
            {
                // Display() runs only when a model is present; a missing model gives empty text.
                return _model != null ? _model.MembershipType.Display() : String.Empty;
            }
        }

        /// <summary>
        /// The member's number of visits
        /// </summary>
        public int ClubVisits
        {
            get
            {
                return _model != null ? _model.NumberOfVisits : 0;
            }
        }

        private CMvxCommand _confirmCommand;

        /// <summary>
        /// Command to accept the login proposition
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ICommand ConfirmCommand
        {
            get
            {
                // Created on first read and cached, so every binding gets the same command
                // instance.
                _confirmCommand = _confirmCommand ?? new CMvxCommand(() =>
                {
                    Push<HomeViewModel>();
                }, CanExecuteCommand);
                return _confirmCommand;
            }
        }

        private CMvxCommand _rejectCommand;

        /// <summary>
        /// Command to reject the login proposition and close current page.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ICommand RejectCommand
        {
            get
            {
                _rejectCommand = _rejectCommand ?? new CMvxCommand(() =>
                {
                    // Logout runs first on every platform, so the session ends even on platforms
                    // that do no navigation below.
                    _dataManager.LogOut();

                    switch (AppRes.Platform)
                    {
                        // iOS opens the login page, while Anroid returns to the previous page. Any
                        // other platform stays on this page after logging out.
                        case PlatformType.iOS:
                            Push<LoginViewModel>();
                            break;
                        case PlatformType.Anroid:
                            Pop();
                            break;
                        default:
                            break;
                    }

                }, CanExecuteCommand);
                return _rejectCommand;
            }
        }


        /// <summary>
        /// Label with 'Member number' text
        /// </summary>
        public string MemberNumberLabel
        {
            get
            {
                return AppRes.CardScanConfirmationViewModel.MemberNumberLabel;
            }
        }

        /// <summary>
        /// Label with 'Membership level' text
        /// </summary>
        public string MembershipLevelLabel
        {
            get
            {
                return AppRes.CardScanConfirmationViewModel.MembershipLevelLabel;
            }
        }

        /// <summary>
        /// Label with 'Club visits' text
        /// </summary>
        public string ClubVisitsLabel
        {
            get
            {
                return AppRes.CardScanConfirmationViewModel.ClubVisitsLabel;
            }
        }

        /// <summary>
        /// Label with 'Yes, this is me' text
        /// </summary>
        public string ConfirmLabel
        {
            get
            {
                return AppRes.CardScanConfirmationViewModel.ConfirmationLabel;
            }
        }

        /// <summary>
        /// Label with 'Not you?' text
        /// </summary>
        public string NotYou
        {
            get
            {
                return AppRes.CardScanConfirmationViewModel.NotYou;
            }
        }

        /// <summary>
        /// Color of texts' that are located under scan card bar
        /// </summary>
        public virtual XColor InfoColor
        {
            get
            {
                return AppRes.Colors.TextColorOnBackground;
            }
        }

        /// <summary>
        /// Background color of 'scanned-card' bar
        /// </summary>
        public virtual XColor BarcodeBgColor
        {
            get
            {
                return AppRes.Colors.WhiteBackground;
            }
        }

        /// <summary>
        /// Member's name color
        /// </summary>
        public virtual XColor MemberNameColor
        {
            get
            {
                return AppRes.Colors.TextColorOnBackground;
            }
        }
        
    }
}
