// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): ShowViewModel/Close/ChangePresentation through the IMvxViewDispatcher.
using System;
using System.Collections.Generic;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.ViewModels
{
    public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
        {
            return ShowViewModel(typeof(TViewModel), parameterValuesObject);
        }

        protected bool ShowViewModel(Type viewModelType, object parameterValuesObject = null)
        {
            var request = new MvxViewModelRequest(viewModelType,
                                                  new MvxBundle(ToParameterValues(parameterValuesObject)));
            IMvxViewDispatcher viewDispatcher;
            return Mvx.TryResolve(out viewDispatcher) && viewDispatcher.ShowViewModel(request);
        }

        protected bool ChangePresentation(MvxPresentationHint hint)
        {
            IMvxViewDispatcher viewDispatcher;
            return Mvx.TryResolve(out viewDispatcher) && viewDispatcher.ChangePresentation(hint);
        }

        protected bool Close(IMvxViewModel viewModel)
        {
            return ChangePresentation(new MvxClosePresentationHint(viewModel));
        }

        /// <summary>
        /// A bundle or string dictionary is used as it is; any other object gives one value per public property.
        /// </summary>
        private static IDictionary<string, string> ToParameterValues(object parameterValuesObject)
        {
            if (parameterValuesObject == null)
            {
                return new Dictionary<string, string>();
            }
            var bundle = parameterValuesObject as IMvxBundle;
            if (bundle != null)
            {
                return bundle.Data;
            }
            var dictionary = parameterValuesObject as IDictionary<string, string>;
            if (dictionary != null)
            {
                return dictionary;
            }
            var values = new Dictionary<string, string>();
            foreach (var property in parameterValuesObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                var value = property.GetValue(parameterValuesObject);
                if (value != null)
                {
                    values[property.Name] = value.ToString();
                }
            }
            return values;
        }
    }
}
