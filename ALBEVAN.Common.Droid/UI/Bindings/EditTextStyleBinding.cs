/*
 * MvvmCross target binding that casts each bound value to XStyle and assigns it to the EditTextX's
 * Style property. TargetType declares XStyle as the expected source type.
 */
using System;
using Cirrious.MvvmCross.Binding.Droid.Target;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.UI.Bindings
{
    /// <summary>
    /// "Style": applies the bound XStyle to an EditTextX.
    /// </summary>
    public class EditTextStyleBinding : MvxAndroidTargetBinding
    {
        public EditTextStyleBinding(EditTextX editText)
            : base(editText)
        {
        }

        public override Type TargetType
        {
            get { return typeof(XStyle); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            ((EditTextX)target).Style = (XStyle)value;
        }
    }
}
