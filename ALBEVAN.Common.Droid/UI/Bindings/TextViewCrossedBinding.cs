using System;
using Cirrious.MvvmCross.Binding.Droid.Target;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.UI.Bindings
{
    /// <summary>
    /// "Crossed": strikes a TextViewX's text through while the bound value is true.
    /// </summary>
    public class TextViewCrossedBinding : MvxAndroidTargetBinding
    {
        public TextViewCrossedBinding(TextViewX textView)
            : base(textView)
        {
        }

        public override Type TargetType
        {
            get { return typeof(bool); }
        }

        /// <summary>
        /// The value is unboxed to bool, so a null or non-bool source throws instead of clearing
        /// the strike-through.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            ((TextViewX)target).Crossed = (bool)value;
        }
    }
}
