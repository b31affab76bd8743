/*
 * Base for dialog view models. It holds a title, a message and two buttons whose text, enabled and
 * visible states raise change notifications for binding. The left button sets the shared result to
 * false and pops the dialog. The right button does nothing unless a subclass assigns the protected
 * command field before the getter first reads it. Callers await BooleanResultTask, which polls the
 * static BooleanResult every half second until a button sets it, then returns it and clears it.
 * BooleanResult is static, so all dialogs share it, and each constructor resets it to null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services;

using System.Threading.Tasks;

namespace ALBEVAN.Common.Core.ViewModels.Dialogs
{
    public class BaseDialogViewModel : BaseDialogNavigationViewModel
    {
        protected DataManager _dataManager;
        private Dictionary<string, string> _parameters;
        private string _message = string.Empty;
        private string _title;
        protected CMvxCommand _leftButtonCommand;
        private string _leftButtonText = AppRes.Strings.Cancel;
        private bool _leftButtonEnabled;

        private bool _rightButtonVisible = true;
        protected CMvxCommand _rightButtonCommand;
        private string _rightButtonText = AppRes.Strings.Done;
        private bool _rightButtonEnabled;

        public BaseDialogViewModel()
            : base()
        {
            // Uses the DataManager registered in the container if there is one, otherwise builds a
            // new one.
            if (!Mvx.TryResolve<DataManager>(out _dataManager))
            {
                _dataManager = AppSettings.CreateDataManager();
            }

            // Starts each dialog unanswered, so a value left over from an earlier dialog is not
            // returned to the next waiter.
            BooleanResult = null;
        }


        public Dictionary<string, string> Parameters
        {
            get
            {
                return _parameters;
            }

            set
            {
                // Only the RightButtonVisible key is read here. Only the exact string from
                // false.ToString(), "False", hides the button; any other value leaves it
                // unchanged. A later dictionary without the key does not show the button again.
                if (value != null && value.ContainsKey("RightButtonVisible"))
                {
                    if (value["RightButtonVisible"] == false.ToString())
                    {
                        RightButtonVisible = false;
                    }
                }

                _parameters = value;
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
                // TitleVisible is derived from Title, so it must be notified too.
                RaisePropertyChanged(() => TitleVisible);
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public ICommand LeftButtonCommand
        {
            get
            {
                // The result is set before Pop, so a waiting BooleanResultTask sees false once the
                // dialog closes.
                _leftButtonCommand = _leftButtonCommand ?? new CMvxCommand(() => { BooleanResult = false; Pop(); });
                return _leftButtonCommand;
            }
        }

        public bool LeftButtonEnabled
        {
            get { return _leftButtonEnabled; }
            set
            {
                _leftButtonEnabled = value;
                RaisePropertyChanged(() => LeftButtonEnabled);
            }
        }

        public string LeftButtonText
        {
            get { return _leftButtonText; }
            set
            {
                _leftButtonText = value;
                RaisePropertyChanged(() => LeftButtonText);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public ICommand RightButtonCommand
        {
            get
            {
                // This default does nothing. The getter keeps any existing value, so a subclass's
                // assignment to _rightButtonCommand takes effect only if it happens before the
                // first read.
                _rightButtonCommand = _rightButtonCommand ?? new CMvxCommand(() => { });
                return _rightButtonCommand;
            }
        }

        public bool RightButtonEnabled
        {
            get { return _rightButtonEnabled; }
            set
            {
                _rightButtonEnabled = value;
                RaisePropertyChanged(() => RightButtonEnabled);
            }
        }

        public bool RightButtonVisible
        {
            get { return _rightButtonVisible; }
            set
            {
                _rightButtonVisible = value;
                RaisePropertyChanged(() => RightButtonVisible);
            }
        }

        public string RightButtonText
        {
            get { return _rightButtonText; }
            set
            {
                _rightButtonText = value;
                RaisePropertyChanged(() => RightButtonText);
            }
        }

        public bool TitleVisible
        {
            get
            {
                return !string.IsNullOrEmpty(Title);
            }
        }

        protected static bool? BooleanResult { get; set; }

        public async static Task<bool> BooleanResultTask()
        {
            // The loop runs on the thread pool and checks every 500 ms. It keeps waiting for as
            // long as no button sets BooleanResult.
            await Task.Run(async () => { while (BooleanResult == null) { await Task.Delay(500); } });

            var result = BooleanResult.HasValue ? BooleanResult.Value : false;
            // Clearing the value lets the next dialog start unanswered.
            BooleanResult = null;

            return result;
        }
    }
}
