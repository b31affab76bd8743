using System;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.Target;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.UI.Bindings
{
    /// <summary>
    /// "DataContext": hands the bound object to an MvxLinearLayoutX, which passes it to its ClickCommand.
    /// </summary>
    public class LayoutDataContextBinding : MvxAndroidTargetBinding
    {
        public LayoutDataContextBinding(LinearLayout layout)
            : base(layout)
        {
        }

        public override Type TargetType
        {
            // Any object may be bound, and it is stored unchanged.
            get { return typeof(object); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            // Only an MvxLinearLayoutX stores the value; any other LinearLayout passed to the
            // constructor ignores it.
            var layout = target as MvxLinearLayoutX;
            if (layout != null)
            {
                layout.DataContext = value;
            }
        }
    }
}
