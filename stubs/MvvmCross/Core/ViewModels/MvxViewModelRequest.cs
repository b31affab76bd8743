// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): a request to show a view model.
using System;
using System.Collections.Generic;

namespace Cirrious.MvvmCross.ViewModels
{
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest()
        {
        }

        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle)
        {
            ViewModelType = viewModelType;
            // A null bundle gives an empty dictionary here, while MvvmCross leaves ParameterValues
            // null.
            ParameterValues = (parameterBundle ?? new MvxBundle()).Data;
        }

        public Type ViewModelType { get; set; }

        public IDictionary<string, string> ParameterValues { get; set; }

        public static MvxViewModelRequest GetDefaultRequest(Type viewModelType)
        {
            return new MvxViewModelRequest(viewModelType, null);
        }
    }
}
