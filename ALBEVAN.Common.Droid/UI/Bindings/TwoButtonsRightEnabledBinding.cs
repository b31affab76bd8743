/*
 * MvvmCross target binding that assigns the bound value to a TwoButtonsX's RightButtonEnabled.
 * TargetType declares bool as the expected source type.
 */
using System;
using Cirrious.MvvmCross.Binding.Droid.Target;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.UI.Bindings
{
    /// <summary>
    /// "RightEnabled": enables or disables the right button of a TwoButtonsX.
    /// </summary>
    public class TwoButtonsRightEnabledBinding : MvxAndroidTargetBinding
    {
        public TwoButtonsRightEnabledBinding(TwoButtonsX buttons)
            : base(buttons)
        {
        }

        public override Type TargetType
        {
            get { return typeof(bool); }
        }

        /// <summary>
        /// The direct unboxing cast needs a bool; a null or non-bool value throws.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            ((TwoButtonsX)target).RightButtonEnabled = (bool)value;
        }
    }
}
