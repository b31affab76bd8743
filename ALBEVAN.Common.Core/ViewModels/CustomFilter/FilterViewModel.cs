/*
 * One item shown under a filter header, with its id, name, optional description and a
 * remove-button visibility flag. The item does not handle its own actions. Its Delete and Select
 * commands are supplied by the owning header and act on that header's collection and on the shared
 * search.
 */
namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    using System.ComponentModel;
    using System.Windows.Input;
    using Cirrious.MvvmCross.ViewModels;
    using ALBEVAN.Common.Core.Resources;
    using Newtonsoft.Json;

    public class FilterViewModel : MvxViewModel
    {
        bool isRemoveButtonHidden;

        #region Constructors

        public FilterViewModel(ICommand deleteCommand, ICommand selectCommand) 
        {
            // Commands come from the owning header, so deleting this item edits that header's list
            // rather than anything the item holds.
            this.Delete = deleteCommand;
            this.Select = selectCommand;
        }

        #endregion

        #region Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
        
        public bool IsRemoveButtonHidden
        {
            get
            {
                return isRemoveButtonHidden;
            }
            set
            {
                // Raises change notification so the remove button updates when the header
                // recalculates it after a deletion.
                isRemoveButtonHidden = value;

                this.RaisePropertyChanged(() => this.IsRemoveButtonHidden);
            }
        }

        [JsonIgnore]
        public FilterViewModel ViewModel 
        {
            get
            {
                // Returns the instance itself, giving bindings the item as a value, such as the
                // FilterViewModel parameter that the header's Delete expects.
                return this;
            }
        }

        [JsonIgnore]
        public ICommand Delete { get; set; }

        [JsonIgnore]
        public ICommand Select { get; set; }

        public string RemoveImage
        {
            get { return AppRes.Images.Remove; }
        }

        #endregion

    }
}
