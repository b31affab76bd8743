/*
 * Fills the slide menu list with header rows and link rows. Link items are view type 1 and use the
 * link layout. All other items are type 0, and header items use the header layout.
 * AreAllItemsEnabled returns false, so the list asks IsEnabled for each row, and that answer comes
 * from the base adapter.
 */
using Android.Content;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using ALBEVAN.Common.Core.ViewModels.SlideMenu;

namespace ALBEVAN.Common.Droid.Adapters
{
    public class NavigationAdapter : MvxAdapter
    {
        //=====================================================================
        #region Constructors

        public NavigationAdapter(Context context)
            : base(context)
        {
        }

        public NavigationAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        #endregion Constructors

        //=====================================================================

        #region Public Methods

        public override int GetItemViewType(int position)
        {
            // Headers and any unknown items share type 0, so their views can be recycled for one
            // another.
            var item = this.GetRawItem(position) as NavigationItemViewModel;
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
            if (source is NavigationItemViewModel)
            {
                templateId = Resource.Layout.listitem_navigation_link;
            }
            else if (source is NavigationHeaderViewModel)
            {
                templateId = Resource.Layout.listitem_navigation_header;
            }


            // Any other item type keeps the template id given by the caller.
            return base.GetBindableView(convertView, source, templateId);
        }

        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// False tells the Android list that some rows may be disabled, so it checks IsEnabled for
        /// each position instead of treating every row as enabled.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        #endregion
    }
}
