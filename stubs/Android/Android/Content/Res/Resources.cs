// Stand-in for Mono.Android (Android.Content.Res.Resources): the app's resource table, read by reflection from the
// app's generated Resource class (and Android.Resource for the framework's), strings from Resources/values/*.xml,
// and the display's metrics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics.Drawables;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private static readonly object _lock = new object();
        private static Type _resourceClass;
        private static string _resourceDirectory;
        private static Resources _appResources;
        private static Table _table;
        private static Dictionary<string, string> _strings;

        public class NotFoundException : Exception
        {
            public NotFoundException(string message)
                : base(message)
            {
            }
        }

        /// <summary>The app's Resources folder (layout/, values/); default: found upwards from the program's folder.</summary>
        public static string ResourceDirectory
        {
            get
            {
                lock (_lock)
                {
                    if (_resourceDirectory == null)
                    {
                        _resourceDirectory = FindResourceDirectory();
                    }
                    return _resourceDirectory;
                }
            }
            set
            {
                lock (_lock)
                {
                    _resourceDirectory = value;
                    _strings = null;
                }
            }
        }

        internal static Resources AppResources
        {
            get
            {
                lock (_lock)
                {
                    return _appResources ?? (_appResources = new Resources());
                }
            }
        }

        public Android.Util.DisplayMetrics DisplayMetrics
        {
            get { return new Android.Util.DisplayMetrics(); }
        }

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (string.IsNullOrEmpty(name))
            {
                return 0;
            }
            name = name.TrimStart('@').Replace("+", string.Empty);
            var colon = name.IndexOf(':');
            if (colon >= 0)
            {
                defPackage = name.Substring(0, colon);
                name = name.Substring(colon + 1);
            }
            var slash = name.IndexOf('/');
            if (slash >= 0)
            {
                defType = name.Substring(0, slash);
                name = name.Substring(slash + 1);
            }
            var framework = defPackage == "android";
            int id;
            return GetTable().Ids.TryGetValue(Key(framework, defType, name.Replace('.', '_')), out id) ? id : 0;
        }

        public string GetResourceEntryName(int resid)
        {
            return GetEntry(resid).Name;
        }

        public Drawable GetDrawable(int id)
        {
            GetEntry(id);
            // Every known id gives a 1×1 blank bitmap here, whereas Android decodes the resource's
            // actual image; an unknown id still throws NotFoundException, as on Android.
            return BlankDrawable();
        }

        public string GetString(int id)
        {
            var name = GetEntry(id).Name;
            string value;
            // Any known id, whatever its type, is looked up by entry name in the values XML files,
            // and a name missing there comes back as the name itself, whereas Android returns the
            // string compiled for that id.
            return GetStrings().TryGetValue(name, out value) ? value : name;
        }

        internal bool TryGetEntryName(int resid, out string name)
        {
            Entry entry;
            var found = GetTable().Entries.TryGetValue(resid, out entry);
            name = found ? entry.Name : null;
            return found;
        }

        /// <summary>Missing art is a blank placeholder: every drawable decodes to a blank bitmap.</summary>
        internal static Drawable BlankDrawable()
        {
            return new BitmapDrawable(AppResources, Android.Graphics.Bitmap.CreateBitmap(1, 1, Android.Graphics.Bitmap.Config.Argb8888));
        }

        private Entry GetEntry(int resid)
        {
            Entry entry;
            if (!GetTable().Entries.TryGetValue(resid, out entry))
            {
                throw new NotFoundException("Resource ID #0x" + resid.ToString("x"));
            }
            return entry;
        }

        private static string Key(bool framework, string type, string name)
        {
            return (framework ? "android:" : string.Empty) + type + "/" + name;
        }

        private static Table GetTable()
        {
            lock (_lock)
            {
                if (_table != null)
                {
                    return _table;
                }
                var table = new Table();
                var frameworkClass = typeof(Resources).Assembly.GetType("Android.Resource");
                if (frameworkClass != null)
                {
                    table.Add(frameworkClass, true);
                }
                table.Add(true, "id", "content", Android.App.Activity.ContentId);
                table.Add(true, "id", "title", Android.App.AlertDialog.TitleId);
                table.Add(true, "id", "message", Android.App.AlertDialog.MessageId);
                table.Add(true, "id", "button1", Android.App.AlertDialog.ButtonPositiveId);
                table.Add(true, "id", "button2", Android.App.AlertDialog.ButtonNegativeId);
                table.Add(true, "id", "button3", Android.App.AlertDialog.ButtonNeutralId);
                var appClass = _resourceClass ?? FindResourceClass();
                if (appClass == null)
                {
                    return table;
                }
                table.Add(appClass, false);
                _table = table;
                return table;
            }
        }

        private static Type FindResourceClass()
        {
            var found = FindResourceClass(AppDomain.CurrentDomain.GetAssemblies());
            if (found != null)
            {
                return found;
            }
            // The app's code reads Resource constants inlined, so the assembly that holds the class may not be loaded yet.
            var seen = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
            var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            var loaded = new List<Assembly>();
            while (queue.Count > 0)
            {
                foreach (var reference in queue.Dequeue().GetReferencedAssemblies())
                {
                    if (reference.Name.StartsWith("System", StringComparison.Ordinal) || reference.Name.StartsWith("Microsoft", StringComparison.Ordinal) || !seen.Add(reference.Name))
                    {
                        continue;
                    }
                    try
                    {
                        var assembly = Assembly.Load(reference);
                        loaded.Add(assembly);
                        queue.Enqueue(assembly);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return FindResourceClass(loaded);
        }

        private static Type FindResourceClass(IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types)
                {
                    if (type.Name == "Resource" && type.FullName != "Android.Resource" && !type.IsNested
                        && type.GetNestedType("Layout") != null && type.GetNestedType("Id") != null)
                    {
                        return type;
                    }
                }
            }
            return null;
        }

        private static string FindResourceDirectory()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null)
            {
                var candidate = Path.Combine(dir.FullName, "ALBEVAN.Yoga.Droid", "Resources");
                if (Directory.Exists(candidate))
                {
                    return candidate;
                }
                dir = dir.Parent;
            }
            return null;
        }

        private static Dictionary<string, string> GetStrings()
        {
            lock (_lock)
            {
                if (_strings != null)
                {
                    return _strings;
                }
                var strings = new Dictionary<string, string>();
                var values = ResourceDirectory == null ? null : Path.Combine(ResourceDirectory, "values");
                if (values != null && Directory.Exists(values))
                {
                    foreach (var file in Directory.GetFiles(values, "*.xml"))
                    {
                        foreach (var element in XDocument.Load(file).Descendants("string"))
                        {
                            // Only the \' and \n escapes are undone here, whereas Android's
                            // resource compiler also handles others such as \" and \t and
                            // collapses runs of whitespace.
                            strings[(string)element.Attribute("name")] = element.Value.Replace("\\'", "'").Replace("\\n", "\n");
                        }
                    }
                }
                _strings = strings;
                return strings;
            }
        }

        private class Entry
        {
            public string Type;
            public string Name;
            public bool Framework;
        }

        private class Table
        {
            public readonly Dictionary<int, Entry> Entries = new Dictionary<int, Entry>();
            public readonly Dictionary<string, int> Ids = new Dictionary<string, int>();

            public void Add(Type resourceClass, bool framework)
            {
                for (var type = resourceClass; type != null && type != typeof(object); type = type.BaseType)
                {
                    foreach (var nested in type.GetNestedTypes(BindingFlags.Public))
                    {
                        if (nested.Name == "Styleable")
                        {
                            continue;
                        }
                        var typeName = TypeName(nested.Name);
                        foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            if (field.FieldType != typeof(int))
                            {
                                continue;
                            }
                            // Framework field names are turned into lower snake case, so a field
                            // TextColor is entered as text_color, whereas Android names that
                            // attribute textColor.
                            var name = framework ? System.Text.RegularExpressions.Regex.Replace(field.Name, "(?<=.)([A-Z])", "_$1").ToLowerInvariant() : field.Name;
                            Add(framework, typeName, name, (int)field.GetValue(null));
                        }
                    }
                }
            }

            public void Add(bool framework, string typeName, string name, int id)
            {
                var key = Key(framework, typeName, name);
                if (!Ids.ContainsKey(key) && !Entries.ContainsKey(id))
                {
                    Ids[key] = id;
                    Entries[id] = new Entry { Type = typeName, Name = name, Framework = framework };
                }
            }

            private static string TypeName(string nestedName)
            {
                switch (nestedName)
                {
                    case "Animation": return "anim";
                    case "Attribute": return "attr";
                    case "Boolean": return "bool";
                    case "Dimension": return "dimen";
                    default: return nestedName.ToLowerInvariant();
                }
            }
        }
    }
}
