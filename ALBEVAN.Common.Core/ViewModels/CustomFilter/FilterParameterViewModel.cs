/*
 * Wraps one IFilterParameter for a selection list, adding selection, visibility and enabled state.
 * It also picks the styles for the name and the count. The model's class count decides whether the
 * item can be enabled at all. Changes to Selected or Enabled also announce the style properties
 * that depend on them.
 */
namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    #region using

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Input;
    using Cirrious.MvvmCross.ViewModels;
    using ALBEVAN.Common.Core;
    using ALBEVAN.Common.Core.Entity.DB;
    using ALBEVAN.Common.Core.Enums;
    using ALBEVAN.Common.Core.Extensions;
    using ALBEVAN.Common.Core.Models;
    using ALBEVAN.Common.Core.Resources;
    using Newtonsoft.Json;

    #endregion

    public class FilterParameterViewModel : MvxViewModel
    {
        #region Fields

        private IFilterParameter _model;
        private bool _displayCount;
        private bool _selected;
        private bool _enabled;
        private bool _visible = true;

        #endregion

        #region Constructors

        public FilterParameterViewModel(IFilterParameter model, bool displayCount = true)
        {
            this._model = model;
            // Enabled starts as whether the model has any classes, so a Count of 0 gives a
            // disabled item.
            this._enabled = this._model.Count > 0;

            this._displayCount = displayCount;
        }

        #endregion

        #region Model Properties

        public int Id
        {
            get { return this._model.Id; }
        }

        public string Name
        {
            get { return this._model.Name; }
        }

        public string Description
        {
            get { return this._model.Description; }
        }

        public string Section
        {
            get { return this._model.Section; }
        }

        public bool WithSection
        {
            get
            {
                return !string.IsNullOrEmpty(this.Section);
            }
        }

        public string Count
        {
            get
            {
                // Display text for the count: 5 gives "(5)", and it is empty when displayCount was
                // false. ClassesCount gives the raw number.
                return this._displayCount ? string.Format("({0})", this._model.Count) : string.Empty;
            }
        }

        public int ClassesCount
        {
            get { return this._model.Count; }
        }

        #endregion

        #region Additional Properties

        public bool Selected
        {
            get
            {
                return this._selected;
            }
            set
            {
                this._selected = value;
                this.RaisePropertyChanged(() => this.Selected);
                // The styles depend on Selected, so their change is announced too.
                this.RaisePropertyChanged(() => this.NameStyle);
                this.RaisePropertyChanged(() => this.CountStyle);
            }
        }

        public bool Visible
        {
            get
            {
                return this._visible;
            }
            set
            {
                this._visible = value;
                this.RaisePropertyChanged(() => this.Visible);
            }
        }

        [JsonIgnore]
        public ICommand ItemClickedCommand { get; set; }

        #endregion

        #region Styles

        public bool Enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                // A zero-count model stays disabled whatever is assigned. Disabling clears a
                // selection through Selected so that its notifications fire.
                this._enabled = value && this._model.Count > 0;

                if (!this._enabled && this._selected)
                {
                    this.Selected = false;
                }

                this.RaisePropertyChanged(() => this.Enabled);
                this.RaisePropertyChanged(() => this.NameStyle);
                this.RaisePropertyChanged(() => this.CountStyle);
            }
        }

        public XStyle NameStyle
        {
            get
            {
                // Disabled wins over selected, and selected wins over the default style;
                // CountStyle follows the same order with its own default.
                if (!this.Enabled)
                {
                    return AppRes.Styles.FilterParameterDisabled;
                }

                if (this.Selected)
                {
                    return AppRes.Styles.FilterParameterSelected;
                }

                return AppRes.Styles.FilterParameterDefault;
            }
        }

        public XStyle CountStyle
        {
            get
            {
                if (!this.Enabled)
                {
                    return AppRes.Styles.FilterParameterDisabled;
                }

                if (this.Selected)
                {
                    return AppRes.Styles.FilterParameterSelected;
                }

                return AppRes.Styles.FilterParameterCount;
            }
        }

        #endregion

        public IFilterParameter Model
        {
            get
            {
                return this._model;
            }
        }
    }
}
