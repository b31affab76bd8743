/*
 * Shows schedule results as event rows mixed with header rows. ScheduleEventViewModel items are
 * view type 1. They are enabled through the base adapter and use one of two event layouts, chosen
 * by the running Android version. Every other item is type 0, is disabled, and uses the results
 * header layout.
 */
using Android.Content;
using Android.OS;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using ALBEVAN.Common.Core.ViewModels;

namespace ALBEVAN.Common.Droid.Adapters
{
    public class ScheduleResultAdapter : MvxAdapter
    { //=====================================================================
        #region Constructors

        public ScheduleResultAdapter(Context context)
            : base(context)
        {
        }

        public ScheduleResultAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        #endregion Constructors

        //=====================================================================

        #region Public Methods

        public override bool IsEnabled(int position)
        {
            var item = this.GetRawItem(position);
            // The exact type comparison means only ScheduleEventViewModel itself, not a subclass,
            // reaches the base check. Calling GetType on a null item throws.
            if (item.GetType() != typeof (ScheduleEventViewModel))
            {
                return false;
            }
            return base.IsEnabled(position);
        }

        public override int GetItemViewType(int position)
        {

            // Items that are not BaseScheduleEvent, and schedule events other than
            // ScheduleEventViewModel, both fall to type 0.
            var item = GetRawItem(position) as BaseScheduleEvent;
            if (item == null)
            {
                return 0;
            }

            if (item is ScheduleEventViewModel)
            {
                return 1;
            }


            return 0;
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
            if (source is ScheduleEventViewModel)
            {
                // GingerbreadMr1 is API level 10. API 11 and newer get the current event layout,
                // and API 10 and older get the older one.
                int sdkInInt = (int)Build.VERSION.SdkInt;
                if (sdkInInt > (int)BuildVersionCodes.GingerbreadMr1)
                    templateId = Resource.Layout.listitem_schedule_result;
                else
                    templateId = Resource.Layout.listitem_schedule_result_old;
            }
            else
            {
                // Every non-event item, whatever its type, uses the header layout.
                templateId = Resource.Layout.listitem_schedule_results_header;
            }

            return base.GetBindableView(convertView, source, templateId);
        }

        #endregion Protected Methods

    }
}
