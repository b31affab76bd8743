using System.Threading;

using System;
using System.Windows.Input;
using System.Threading.Tasks;

using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Events;
using ALBEVAN.Common.Core.Extensions;

using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using Newtonsoft.Json;


namespace ALBEVAN.Common.Core.ViewModels
{
    /// <summary>
    /// ViewModel that controls scanning the barcode or QR-code
    /// located on the back side of the member's card.
    /// </summary>
    public class CardScanLoginViewModel : BaseNormalNavigationViewModel, Interfaces.INavigationBarBackgroundTransparentLogo
    {
        private CardScanStatus _status;
        public event ScanStatusEventHandler ScanStatusChanged;

        public CardScanLoginViewModel()
        {
        }

        /// <summary>
        /// Current login status
        /// </summary>
        public CardScanStatus Status
        {
            get
            {
                return _status;
            }

            set
            {
                // ScanErrorMessage, Message, ScanHeader and IsLoading are all derived from Status,
                // so each is raised whenever it changes.
                _status = value;

                RaisePropertyChanged(() => ScanErrorMessage);
                RaisePropertyChanged(() => Message);
                RaisePropertyChanged(() => ScanHeader);
                RaisePropertyChanged(() => Status);

                RaisePropertyChanged(() => IsLoading);
            }
        }

        /// <summary>
        /// Indicates whether the scanned card is being checked
        /// </summary>
        public bool IsLoading
        {
            // Derived from Status only. It hides BaseViewModel.IsLoading, and the base
            // CanExecuteCommand keeps reading the base property.
            get
            {
                return Status == CardScanStatus.ScannedChecking;
            }
        }

        private CMvxCommand _scanCommand;

        /// <summary>
        /// Command to start barcode scanning
        /// </summary>
        [JsonIgnore]
        public ICommand ScanCommand
        {
            get
            {
                _scanCommand = _scanCommand ?? new CMvxCommand(StartScan, CanExecuteCommand);
                return _scanCommand;
            }
        }

        private CMvxCommand _loginManuallyCommand;

        /// <summary>
        /// Command to open login screen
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
        /// Message that explains status
        /// </summary>
        public string Message
        {
            get
            {
                switch (Status)
                {
                    // Both statuses show the scan prompt, so after a failed read the user is
                    // invited to scan again.
                    case CardScanStatus.PrepareForScan:
                    case CardScanStatus.UnableReadCard:
                        return AppRes.CardScanLoginViewModel.BarCodeLogin;
                    case CardScanStatus.ScanSuccessful:
                        return AppRes.CardScanLoginViewModel.SuccessMessage;
                    case CardScanStatus.ScannedChecking:
                        return AppRes.CardScanLoginViewModel.WaitForCheck;
                    default:
                        return String.Empty;
                }
            }
        }

        /// <summary>
        /// Text for header. If it has empty string that don't need to display it on screen.
        /// </summary>
        public string ScanHeader
        {
            get
            {
                // The header is only shown while prompting for a scan; every other status yields
                // an empty string, meaning it is hidden.
                switch (Status)
                {
                    case CardScanStatus.PrepareForScan:
                    case CardScanStatus.UnableReadCard:
                        return AppRes.CardScanLoginViewModel.ScanHeader;
                    default:
                        return String.Empty;
                }
            }
        }

        /// <summary>
        /// Text for error message that assigns dependence on login status.
        /// </summary>
        public string ScanErrorMessage
        {
            get
            {
                switch (Status)
                {
                    case CardScanStatus.InvalidMember:
                        return AppRes.CardScanLoginViewModel.InvalidMember;
                    case CardScanStatus.UnableReadCard:
                        return AppRes.CardScanLoginViewModel.UnableReadCard;
                    case CardScanStatus.NetworkUnavailable:
                        return AppRes.CardScanLoginViewModel.NetworkUnavailable;
                    case CardScanStatus.NetworkPasswordNeeded:
                        return AppRes.CardScanLoginViewModel.NetworkPasswordNeeded;
                    default:
                        // Statuses without their own text fall back to ErrorMessage, which
                        // CheckBarcode fills from the login result or the exception.
                        return ErrorMessage;
                }
            }
        }

        /// <summary>
        /// Custom error message.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Path for success scan image
        /// </summary>
        public string ScanSuccessImage
        {
            get
            {
                return AppRes.Images.ScanSuccessImage;
            }
        }

        /// <summary>
        /// Path for fail scan image
        /// </summary>
        public string ScanErrorImage
        {
            get
            {
                return AppRes.Images.ScanErrorImage;
            }
        }

        /// <summary>
        /// Text for 'Try again' label.
        /// </summary>
        public string TryAgain
        {
            get
            {
                return AppRes.CardScanLoginViewModel.TryAgain;
            }
        }

        /// <summary>
        /// Text with 'Use my account' on button.
        /// </summary>
        public string UseMyLTAccount
        {
            get
            {
                return AppRes.Strings.UseMyLTAccount;
            }
        }

        /// <summary>
        /// Text for 'Assistance' label.
        /// </summary>
        public string Assistance
        {
            get
            {
                return AppRes.CardScanLoginViewModel.Assistance;
            }
        }


        /// <summary>
        /// Assistance phone number
        /// </summary>
        public string AssistancePhone
        {
            get
            {
                return AppRes.CardScanLoginViewModel.AssistancePhone;
            }
        }

        /// <summary>
        /// Text on 'Login' label.
        /// </summary>
        public string LoginManually
        {
            get
            {
                return AppRes.Strings.UseMyLTAccount;
            }
        }

        /// <summary>
        /// Path for 'Card Direction' image                
        /// </summary>
        public string CardDirection
        {
            get
            {
                return AppRes.Images.CardDirection;
            }
        }

        /// <summary>
        /// Checks the connection and starts scanning.
        /// Sets the status to UnableReadCard when no card has been read within 5 seconds.
        /// </summary>
        public async void StartScan()
        {

            // Is connection is up? And is service available?
            await CheckConnection();
            // CheckConnection has just stored a fresh status, so this reads the new result rather
            // than the optimistic Success reported for Undefined.
            if (InternetStatus != NetworkStatus.Success)
            {
                _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, "Login with card scan failure. Network Is Not Available");
                Status = CardScanStatus.NetworkUnavailable;
                return;
            }

            _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, "Starting card scan");

            Status = CardScanStatus.PrepareForScan;

            if (ScanStatusChanged != null)
            {
                // True tells listeners that scanning has started.
                ScanStatusChanged(this, new Events.ScanStatusEventArgs(true));
            }

            // The window given to read a card is 5000 ms.
            await Task.Delay(5000);

            // The timeout only applies if nothing moved the status on; once CheckBarcode sets
            // ScannedChecking or a result, this does nothing.
            if(Status == CardScanStatus.PrepareForScan)
            {
                if (ScanStatusChanged != null)
                {
                    // False tells listeners to stop scanning before the status becomes
                    // UnableReadCard.
                    ScanStatusChanged(this, new Events.ScanStatusEventArgs(false));
                }

                Status = CardScanStatus.UnableReadCard;
                _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, "Unable to read card");
            }
        }

        /// <summary>
        /// Try to assign status from scanned card.
        /// Logs in with the barcode and sets the status from the login result.
        /// </summary>
        /// <param name="barcode">Barcode from scanner</param>
        /// <returns>Returns true if member is valid, otherwise returns false.</returns>
        public async Task<bool> CheckBarcode(string barcode, string symbology)
        {
            // Set before the login call, so IsLoading turns true while it runs and a pending
            // StartScan timeout no longer sees PrepareForScan.
            Status = CardScanStatus.ScannedChecking;

            try
            {
                var loginState = await _dataManager.LoginAsync(barcode);

                switch (loginState.State)
                {
                    case LoginErrorState.Success:
                        _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, "Login with card scan success");
                        // The club download is started only after a successful login.
                        _dataManager.StartClubsDownloadIfStale();
                        Status = CardScanStatus.ScanSuccessful;
                        break;
                    case LoginErrorState.NetworkIsNotAvailable:
                        _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, "Login with card scan failure. Network Is Not Available");
                        Status = CardScanStatus.NetworkUnavailable;
                        break;
                    case LoginErrorState.NetworkPasswordNeeded:
                        _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, "Login with card scan failure. Need register in browser");
                        Status = CardScanStatus.NetworkPasswordNeeded;
                        break;
                    default:
                        _dataManager.TrackState(AnalyticsCategory.Login.Display(), String.Empty, String.Format("Login with card scan failure. {0}", loginState.Message));
                        // ErrorMessage must be set before Status, because the Status setter raises
                        // ScanErrorMessage, which reads it.
                        ErrorMessage = loginState.Message;
                        Status = CardScanStatus.InvalidMember;
                        break;
                }

            }
            catch (Exception e)
            {
                // Any exception from the login counts as an invalid member and shows the
                // exception's message.
                _dataManager.TrackException(e.Message, false);
                ErrorMessage = e.Message;
                Status = CardScanStatus.InvalidMember;
            }

            // True only for ScanSuccessful; every network or member failure returns false.
            return Status == CardScanStatus.ScanSuccessful;
        }

        /// <summary>
        /// After 1 second pushes CardScanConfirmationViewModel
        /// </summary>
        public async void BarCodeVerified()
        {
            // Leaves the success status on screen for one second before the confirmation view is
            // pushed. Being async void, the caller cannot await it.
            await Task.Delay(1000);

            Push<CardScanConfirmationViewModel>();
        }
    }
}
