// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Views.MvxAndroidViewsContainer): which view shows which
// view model (views are activities). Pairs come from the setup's view lookup; otherwise a view names its view model with a [ViewModel(typeof(X))]
// attribute (any attribute with a ViewModelType property) or by name (XxxView shows XxxViewModel).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
    /// <summary>
    /// Registered pairs are looked up first, and views found by scanning the view assemblies are
    /// matched to view models through GetViewModelType.
    /// </summary>
    public class MvxAndroidViewsContainer
    {
        private readonly Dictionary<Type, Type> _viewsByViewModel = new Dictionary<Type, Type>();
        private readonly List<Assembly> _viewAssemblies = new List<Assembly>();
        private readonly List<Assembly> _viewModelAssemblies = new List<Assembly>();

        public void AddViewAssemblies(IEnumerable<Assembly> assemblies)
        {
            _viewAssemblies.AddRange(assemblies.Where(a => !_viewAssemblies.Contains(a)));
        }

        public void AddViewModelAssemblies(IEnumerable<Assembly> assemblies)
        {
            _viewModelAssemblies.AddRange(assemblies.Where(a => !_viewModelAssemblies.Contains(a)));
        }

        public void Add(Type viewModelType, Type viewType)
        {
            _viewsByViewModel[viewModelType] = viewType;
        }

        /// <summary>Pairs every view of the view assemblies with the view model it names.</summary>
        public void AddAll()
        {
            foreach (var viewType in _viewAssemblies.SelectMany(SafeGetTypes).Where(IsView))
            {
                var viewModelType = GetViewModelType(viewType);
                if (viewModelType != null && !_viewsByViewModel.ContainsKey(viewModelType))
                {
                    Add(viewModelType, viewType);
                }
            }
        }

        /// <summary>
        /// A view model with no registered view falls back to a scan of the view assemblies and
        /// gives null when nothing matches, where MvvmCross's container throws
        /// KeyNotFoundException.
        /// </summary>
        public Type GetViewType(Type viewModelType)
        {
            Type viewType;
            if (_viewsByViewModel.TryGetValue(viewModelType, out viewType))
            {
                return viewType;
            }
            return _viewAssemblies.SelectMany(SafeGetTypes).Where(IsView).FirstOrDefault(t => GetViewModelType(t) == viewModelType);
        }

        public Type GetViewModelType(Type viewType)
        {
            foreach (var attribute in viewType.GetCustomAttributes(true))
            {
                var property = attribute.GetType().GetProperty("ViewModelType");
                if (property != null && property.PropertyType == typeof(Type))
                {
                    return (Type)property.GetValue(attribute, null);
                }
            }
            var name = viewType.Name + "Model";
            var assemblies = _viewModelAssemblies.Count > 0 ? _viewModelAssemblies : AppDomain.CurrentDomain.GetAssemblies().ToList();
            return assemblies.SelectMany(SafeGetTypes)
                             .FirstOrDefault(t => t.Name == name && !t.IsAbstract && typeof(IMvxViewModel).IsAssignableFrom(t));
        }

        private static bool IsView(Type type)
        {
            return !type.IsAbstract && typeof(IMvxView).IsAssignableFrom(type) && typeof(Activity).IsAssignableFrom(type);
        }

        private static IEnumerable<Type> SafeGetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
