/*
 * Attribute that tags a class with a view model Type; AllowMultiple lets one class carry several.
 */
using System;

namespace ALBEVAN.Common.Droid.Helpers
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ViewModel : Attribute
    {
        public ViewModel(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; set; }
    }
}
