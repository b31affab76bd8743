/*
 * MvvmCross target binding that converts each bound XColor to an Android colour through the
 * GetColor extension and sets it as the TextViewX's text colour. TargetType XColor declares the
 * expected source type.
 */
using System;
using Cirrious.MvvmCross.Binding.Droid.Target;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid.Extentions;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.UI.Bindings
{
    /// <summary>
    /// "MvxColor": sets a TextViewX's text colour from the bound XColor.
    /// </summary>
    public class TextViewColorBinding : MvxAndroidTargetBinding
    {
        public TextViewColorBinding(TextViewX textView)
            : base(textView)
        {
        }

        public override Type TargetType
        {
            get { return typeof(XColor); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            ((TextViewX)target).SetTextColor(((XColor)value).GetColor());
        }
    }
}
