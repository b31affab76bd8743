/*
 * A named heading for grouping filter lists. The name is fixed at construction, and the Visible
 * flag, true by default, notifies bound views when it changes.
 */
namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    #region using

    using Cirrious.MvvmCross.ViewModels;
    using ALBEVAN.Common.Core.Entity.DB;
    using ALBEVAN.Common.Core.Enums;
    using ALBEVAN.Common.Core.Models;
    using ALBEVAN.Common.Core.Resources;
    using Newtonsoft.Json;

    #endregion

    public class FilterSectionViewModel : MvxViewModel
    {
        #region Fields

        private string _name;
        /// <summary>
        /// Sections start shown until a caller hides them.
        /// </summary>
        private bool _visible = true;

        #endregion

        #region Constructors

        public FilterSectionViewModel(string name)
        {
            this._name = name;
        }

        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return this._name;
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

        #endregion
    }
}
