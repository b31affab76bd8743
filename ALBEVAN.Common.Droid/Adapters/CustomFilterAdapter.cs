/*
 * Turns filter header view models into list rows that each hold a nested list of filters, and
 * keeps that nested list's height matched to its contents. GetBindableView ignores the template it
 * is given and inflates the header layout. It then hooks the header model so the inner list is
 * resized straight away, whenever the Filters collection changes, and whenever the Filters
 * property is replaced. Each row's position is used as its view type, within a declared count of
 * five.
 */
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.Adapters
{
    public class CustomFilterAdapter : MvxAdapter
    {
        //=====================================================================
        #region Constructors

        public CustomFilterAdapter(Context context) : base(context)
        {
        }

        public CustomFilterAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        #endregion Constructors

        //=====================================================================
        #region Public Methods

        public override bool IsEnabled(int position)
        {
            return true;
        }

        public override int GetItemViewType(int position)
        {
            return position;
        }

        public override int ViewTypeCount
        {
            get { return 5; }
        }

        #endregion Public Methods

        //=====================================================================
        #region Protected Methods

        protected override Android.Views.View GetBindableView(Android.Views.View convertView, object source,
            int templateId)
        {
            // A recycled view is returned as is, so the height subscriptions below are added only
            // when a view is first inflated.
            if (convertView != null)
            {
                return convertView;
            }
            // The incoming template is overwritten, so every item uses the header layout whatever
            // its type.
            templateId = Resource.Layout.listitem_custom_filter_header;
            var view = base.GetBindableView(convertView, source, templateId);

            // This nested list inside the header layout is the one whose height is managed below.
            var listView = view.FindViewById<MvxListView>(Resource.Id.filters);
            var model = source as FilterHeaderViewModel;
            if (model != null)
            {
                SubscribeToHeightChange(model, listView);
                // Replacing the Filters property brings in a new collection, which needs its own
                // resize and its own CollectionChanged subscription.
                model.PropertyChanged += (sender, args) =>
                {
                    if (args.PropertyName == "Filters")
                    {
                        SubscribeToHeightChange(model, listView);
                    }
                };
            }
            return view;
        }

        #endregion Protected Methods

        //=====================================================================
        #region Private Methods

        private void SubscribeToHeightChange(FilterHeaderViewModel model, MvxListView listView)
        {
            // Sizes the inner list to its current items now and again on each CollectionChanged,
            // so the outer row grows or shrinks as filters are added or removed.
            ListViewHeightHelper.SetListViewHeightBasedOnChildren(listView);
            model.Filters.CollectionChanged += (sender, args) => { ListViewHeightHelper.SetListViewHeightBasedOnChildren(listView); };
        }

        #endregion Private Methods
    }
}
