// Stand-in for Mono.Android (Android.Views.LayoutInflater): builds views from the app's layout files
// (Resources.ResourceDirectory/layout/<entry name>.axml). Elements name their view class: plain names are
// Android.Widget/Android.Views/Android.Webkit types, dotted names are full class names looked up in all
// loaded assemblies case-insensitively (Java package names are lower case). Each view is created with
// (Context, IAttributeSet); the views read their android: attributes (id, text, visibility, ...) themselves.
// Factory lets a binding layer create the views (and read attributes such as local:MvxBind);
// CreateViewFromTag is the default creation it can call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly object _typesLock = new object();
        private static Dictionary<string, Type> _viewTypes;
        private static int _assemblyCount;

        protected LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        /// <summary>
        /// Creates the view for an element (name, context, attributes); null falls back to CreateViewFromTag.
        /// </summary>
        public Func<string, Context, IAttributeSet, View> Factory { get; set; }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public static LayoutInflater FromContext(Context context)
        {
            return From(context);
        }

        public virtual LayoutInflater CloneInContext(Context newContext)
        {
            return new LayoutInflater(newContext) { Factory = Factory };
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return Inflate(LoadLayout(resource), root, attachToRoot);
        }

        public View Inflate(XmlReader parser, ViewGroup root)
        {
            return Inflate(XElement.Load(parser), root, root != null);
        }

        public View Inflate(XElement element, ViewGroup root, bool attachToRoot)
        {
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                {
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                }
                InflateChildren(element, root);
                return root;
            }
            var attrs = new XmlAttributeSet(element);
            var view = CreateView(element, attrs);
            ViewGroup.LayoutParams layoutParams = null;
            if (root != null)
            {
                layoutParams = root.GenerateLayoutParams(attrs);
                if (!attachToRoot)
                {
                    view.LayoutParameters = layoutParams;
                }
            }
            else
            {
                // With no root the view still gets params built from its layout_width and
                // layout_height, where Android leaves its layout params unset.
                view.LayoutParameters = new ViewGroup.LayoutParams(Context, attrs);
            }
            var group = view as ViewGroup;
            if (group != null)
            {
                InflateChildren(element, group);
            }
            if (root != null && attachToRoot)
            {
                root.AddView(view, layoutParams);
                return root;
            }
            return view;
        }

        /// <summary>The default creation of a view for an element name: its class's (Context, IAttributeSet) constructor.</summary>
        public View CreateViewFromTag(string name, IAttributeSet attrs)
        {
            var type = FindViewType(name);
            if (type == null)
            {
                throw new InflateException("Binary XML file: Error inflating class " + name);
            }
            try
            {
                var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
                if (ctor != null)
                {
                    return (View)ctor.Invoke(new object[] { Context, attrs });
                }
                // A view with only a (Context) constructor is still created here, with just its id
                // read from the attributes; Android's inflater requires the (Context,
                // AttributeSet) constructor and fails without it.
                ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context) }, null);
                if (ctor == null)
                {
                    throw new InflateException("Binary XML file: Error inflating class " + name + ": no (Context, IAttributeSet) constructor");
                }
                var view = (View)ctor.Invoke(new object[] { Context });
                var id = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "id");
                if (id != null)
                {
                    view.Id = XmlAttributeSet.ResolveResourceId(Context, id, "id");
                }
                return view;
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException("Binary XML file: Error inflating class " + name + ": " + e.InnerException.Message, e.InnerException);
            }
        }

        private View CreateView(XElement element, IAttributeSet attrs)
        {
            var name = element.Name.LocalName;
            if (name == "view")
            {
                name = (string)element.Attribute("class");
            }
            View view = null;
            if (Factory != null)
            {
                view = Factory(name, Context, attrs);
            }
            return view ?? CreateViewFromTag(name, attrs);
        }

        private void InflateChildren(XElement parentElement, ViewGroup parent)
        {
            // No view gets an OnFinishInflate call once its children are added, as Android's
            // inflater makes.
            foreach (var element in parentElement.Elements())
            {
                var name = element.Name.LocalName;
                // requestFocus elements are skipped, whereas Android gives focus to the enclosing
                // view.
                if (name == "requestFocus")
                {
                    continue;
                }
                if (name == "include")
                {
                    InflateInclude(element, parent);
                    continue;
                }
                var attrs = new XmlAttributeSet(element);
                var view = CreateView(element, attrs);
                var layoutParams = parent.GenerateLayoutParams(attrs);
                var group = view as ViewGroup;
                if (group != null)
                {
                    InflateChildren(element, group);
                }
                parent.AddView(view, layoutParams);
            }
        }

        private void InflateInclude(XElement element, ViewGroup parent)
        {
            var layout = (string)element.Attribute("layout");
            var resource = XmlAttributeSet.ResolveResourceId(Context, layout, "layout");
            var included = LoadLayout(resource);
            if (included.Name.LocalName == "merge")
            {
                InflateChildren(included, parent);
                return;
            }
            // The layout params come from the included root element only; Android lets
            // layout_width and layout_height on the include tag override them.
            var view = Inflate(included, parent, false);
            var attrs = new XmlAttributeSet(element);
            var id = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "id");
            if (id != null)
            {
                view.Id = XmlAttributeSet.ResolveResourceId(Context, id, "id");
            }
            var visibility = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "visibility");
            if (visibility == "gone")
            {
                view.Visibility = ViewStates.Gone;
            }
            else if (visibility == "invisible")
            {
                view.Visibility = ViewStates.Invisible;
            }
            parent.AddView(view);
        }

        #region Layout files

        private XElement LoadLayout(int resource)
        {
            // Both framework list layouts become the same bare TextView with id text1, without the
            // styling attributes of Android's own layouts.
            if (resource == Android.Resource.Layout.SelectDialogItem || resource == Android.Resource.Layout.SimpleListItem1)
            {
                XNamespace android = XmlAttributeSet.AndroidNamespace;
                return new XElement("TextView",
                    new XAttribute(XNamespace.Xmlns + "android", XmlAttributeSet.AndroidNamespace),
                    new XAttribute(android + "id", "@android:id/text1"),
                    new XAttribute(android + "layout_width", "match_parent"),
                    new XAttribute(android + "layout_height", "wrap_content"));
            }
            var name = Context.Resources.GetResourceEntryName(resource);
            var path = FindLayoutFile(name);
            if (path == null)
            {
                throw new InflateException("Layout file not found: layout/" + name + ".axml in " + Android.Content.Res.Resources.ResourceDirectory);
            }
            return XDocument.Load(path).Root;
        }

        private static string FindLayoutFile(string name)
        {
            var directory = Path.Combine(Android.Content.Res.Resources.ResourceDirectory ?? string.Empty, "layout");
            if (!Directory.Exists(directory))
            {
                return null;
            }
            foreach (var extension in new[] { ".axml", ".xml" })
            {
                var path = Path.Combine(directory, name + extension);
                if (File.Exists(path))
                {
                    return path;
                }
            }
            return Directory.GetFiles(directory).FirstOrDefault(f =>
                string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region View classes

        private static Type FindViewType(string name)
        {
            if (name.IndexOf('.') < 0)
            {
                foreach (var prefix in new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." })
                {
                    var type = typeof(View).Assembly.GetType(prefix + name);
                    if (type != null)
                    {
                        return type;
                    }
                }
                return null;
            }
            var key = name.Replace('$', '+');
            lock (_typesLock)
            {
                Type found;
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (_viewTypes == null || (!_viewTypes.TryGetValue(key, out found) && assemblies.Length != _assemblyCount))
                {
                    _viewTypes = IndexViewTypes(assemblies);
                    _assemblyCount = assemblies.Length;
                }
                return _viewTypes.TryGetValue(key, out found) ? found : null;
            }
        }

        private static Dictionary<string, Type> IndexViewTypes(Assembly[] assemblies)
        {
            var types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (var assembly in assemblies.Where(a => !a.IsDynamic))
            {
                Type[] exported;
                try
                {
                    exported = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    exported = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in exported)
                {
                    if (type.FullName != null && !type.IsAbstract && typeof(View).IsAssignableFrom(type) && !types.ContainsKey(type.FullName))
                    {
                        types.Add(type.FullName, type);
                    }
                }
            }
            return types;
        }

        #endregion
    }
}
