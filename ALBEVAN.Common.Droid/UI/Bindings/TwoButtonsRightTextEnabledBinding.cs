/*
 * MvvmCross target binding that assigns the bound string to a TwoButtonsX's RightButtonText.
 * TargetType declares string as the expected source type.
 */
using System;
using Cirrious.MvvmCross.Binding.Droid.Target;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.UI.Bindings
{
    /// <summary>
    /// "RightButtonText": the text of the right button of a TwoButtonsX.
    /// </summary>
    public class TwoButtonsRightTextEnabledBinding : MvxAndroidTargetBinding
    {
        public TwoButtonsRightTextEnabledBinding(TwoButtonsX buttons)
            : base(buttons)
        {
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// The cast lets null through as a null text; a non-string value throws.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            ((TwoButtonsX)target).RightButtonText = (string)value;
        }
    }
}
