// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): builds a view model for a request (IoC construction, Init, ReloadState, Start).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore;

namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            CallBundleMethods(viewModel, "Init", new MvxBundle(request.ParameterValues));
            if (savedState != null)
            {
                CallBundleMethods(viewModel, "ReloadState", savedState);
            }
            viewModel.Start();
            return viewModel;
        }

        /// <summary>
        /// Calls each public method of that name: first those taking nothing or the bundle itself,
        /// then the others with their parameters filled by name from the bundle.
        /// </summary>
        private static void CallBundleMethods(IMvxViewModel viewModel, string methodName, IMvxBundle bundle)
        {
            var methods = viewModel.GetType()
                                   .GetMethods(BindingFlags.Public | BindingFlags.Instance)
                                   .Where(m => m.Name == methodName && !m.IsAbstract && !m.IsGenericMethodDefinition)
                                   .OrderBy(m => IsBundleMethod(m) ? 0 : 1)
                                   .ToList();
            foreach (var method in methods)
            {
                var parameters = method.GetParameters();
                if (parameters.Length == 1 && parameters[0].ParameterType == typeof(IMvxBundle))
                {
                    method.Invoke(viewModel, new object[] { bundle });
                    continue;
                }
                // A parameter of a class type other than string gets null here unless the bundle
                // has a key with its own name, while MvvmCross fills a single such parameter
                // object from the bundle's values by property name.
                var arguments = parameters.Select(p => GetArgument(p, bundle.Data)).ToArray();
                method.Invoke(viewModel, arguments);
            }
        }

        private static bool IsBundleMethod(MethodInfo method)
        {
            var parameters = method.GetParameters();
            return parameters.Length == 0 || (parameters.Length == 1 && parameters[0].ParameterType == typeof(IMvxBundle));
        }

        private static object GetArgument(ParameterInfo parameter, IDictionary<string, string> data)
        {
            string text;
            if (data.TryGetValue(parameter.Name, out text))
            {
                return Parse(text, parameter.ParameterType);
            }
            if (parameter.HasDefaultValue)
            {
                return parameter.DefaultValue;
            }
            return parameter.ParameterType.IsValueType ? Activator.CreateInstance(parameter.ParameterType) : null;
        }

        private static object Parse(string text, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                type = underlying;
            }
            if (type == typeof(string))
            {
                return text;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text, true);
            }
            if (type == typeof(Guid))
            {
                return Guid.Parse(text);
            }
            return Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
        }
    }
}
