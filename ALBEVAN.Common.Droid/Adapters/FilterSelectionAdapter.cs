/*
 * Shows filter sections and filter parameters in one list, with a layout for each item type.
 * Section items are view type 1 and use the section layout. All other items are type 0, and
 * parameter items use the parameter layout. Only parameter items can be enabled, and only while
 * their Enabled flag is set, so section rows never respond to taps.
 */
using Android.Content;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;

namespace ALBEVAN.Common.Droid.Adapters
{
    public class FilterSelectionAdapter : MvxAdapter
    {
        //=====================================================================
        #region Constructors

        public FilterSelectionAdapter(Context context)
            : base(context)
        {

        }

        public FilterSelectionAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        { }

        #endregion Constructors

        //=====================================================================

        #region Public Methods

        public override bool IsEnabled(int position)
        {
            // Anything that is not a parameter, such as a section header or a null item, is
            // reported disabled.
            var item = this.GetRawItem(position) as FilterParameterViewModel;
            if (item != null)
            {
                return item.Enabled;
            }

            return false;
        }

        public override int GetItemViewType(int position)
        {

            // The two view types keep section and parameter rows in separate recycling pools, so a
            // recycled view matches the layout chosen in GetBindableView.
            var item = this.GetRawItem(position) as FilterSectionViewModel;
            if (item == null) return 0;
            return 1;
        }

        public override int ViewTypeCount
        {
            get { return 2; }
        }

        #endregion Public Methods

        //=====================================================================
        #region Protected Methods

        protected override Android.Views.View GetBindableView(Android.Views.View convertView, object source,
        int templateId)
        {
            if (source is FilterSectionViewModel)
            {
                templateId = Resource.Layout.listitem_filter_section;
            }
            else if (source is FilterParameterViewModel)
            {
                templateId = Resource.Layout.listitem_filter_parameter;
            }
            // Items of neither type keep the template id passed in by the caller.
            return base.GetBindableView(convertView, source, templateId);
        }
        #endregion Protected Methods
    }
}
