// Stand-in for Mono.Android (Android.Content.PM.PackageManager): the app's package from AndroidManifest.xml
// and the few apps the stand-in device has installed, which answer implicit intents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        MatchDefaultOnly = 0x10000,
    }

    public class PackageManager : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        private static readonly DeviceApp[] _deviceApps =
        {
            new DeviceApp("com.android.mms", "Messaging", Intent.ActionSendto, "sms", null),
            new DeviceApp("com.android.mms", "Messaging", Intent.ActionSendto, "smsto", null),
            new DeviceApp("com.android.mms", "Messaging", Intent.ActionSend, null, "text/"),
            new DeviceApp("com.android.email", "Email", Intent.ActionSend, null, "text/"),
            new DeviceApp("com.android.email", "Email", Intent.ActionSendto, "mailto", null),
            new DeviceApp("com.android.chrome", "Chrome", Intent.ActionView, "http", null),
            new DeviceApp("com.android.chrome", "Chrome", Intent.ActionView, "https", null),
            new DeviceApp("com.google.android.apps.maps", "Maps", Intent.ActionView, "geo", null),
            new DeviceApp("com.android.dialer", "Phone", Intent.ActionDial, "tel", null),
            new DeviceApp("com.android.dialer", "Phone", Intent.ActionView, "tel", null),
            new DeviceApp("com.android.dialer", "Phone", Intent.ActionCall, "tel", null),
            new DeviceApp("com.android.calendar", "Calendar", Intent.ActionEdit, null, "vnd.android.cursor.item/event"),
            new DeviceApp("com.android.gallery3d", "Video player", Intent.ActionView, null, "video/"),
            new DeviceApp("com.android.settings", "Settings", "android.settings.", null, null),
        };

        private string _loadedPath;
        private XElement _manifest;

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name)
                : base(name)
            {
            }
        }

        internal string ManifestPackage
        {
            get
            {
                var manifest = Manifest;
                // With no manifest file, the package is this fixed name. On Android, a context
                // always reports its installed package's name.
                return manifest == null ? "app.package" : (string)manifest.Attribute("package");
            }
        }

        private XElement Manifest
        {
            get
            {
                var path = Android.App.AndroidHost.ManifestPath;
                if (path != _loadedPath)
                {
                    _loadedPath = path;
                    _manifest = path != null && File.Exists(path) ? XDocument.Load(path).Root : null;
                }
                return _manifest;
            }
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = Manifest;
            // Only the app's own package is known. Any other name throws NameNotFoundException,
            // even the device apps listed above, while Android answers for every installed
            // package.
            if (packageName != ManifestPackage)
            {
                throw new NameNotFoundException(packageName);
            }
            int versionCode;
            // If versionCode is missing or not a number, TryParse leaves 0.
            int.TryParse(manifest == null ? null : (string)manifest.Attribute(AndroidNs + "versionCode"), out versionCode);
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = manifest == null ? null : Android.Util.XmlAttributeSet.ResolveText(null, (string)manifest.Attribute(AndroidNs + "versionName")),
                VersionCode = versionCode,
            };
        }

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            var found = new List<ResolveInfo>();
            foreach (var app in _deviceApps)
            {
                // This keeps at most one result per package, so the three Phone entries give a
                // single result for a tel: dial intent. Android lists each matching activity. Both
                // flags are ignored.
                if (app.Handles(intent) && !found.Any(r => r.ActivityInfo.PackageName == app.Package))
                {
                    found.Add(new ResolveInfo(app.Package, app.Label));
                }
            }
            return found;
        }

        private class DeviceApp
        {
            public readonly string Package;
            public readonly string Label;
            private readonly string _action;
            private readonly string _scheme;
            private readonly string _mimePrefix;

            public DeviceApp(string package, string label, string action, string scheme, string mimePrefix)
            {
                Package = package;
                Label = label;
                _action = action;
                _scheme = scheme;
                _mimePrefix = mimePrefix;
            }

            public bool Handles(Intent intent)
            {
                if (intent.Action == null || (intent.Package != null && intent.Package != Package))
                {
                    return false;
                }
                // An action ending in a dot matches every action with that prefix, such as any
                // settings screen. Android's intent filters compare actions exactly.
                if (_action.EndsWith(".", StringComparison.Ordinal))
                {
                    return intent.Action.StartsWith(_action, StringComparison.Ordinal);
                }
                if (intent.Action != _action)
                {
                    return false;
                }
                if (_scheme != null && (intent.Data == null || intent.Data.Scheme != _scheme))
                {
                    return false;
                }
                return _mimePrefix == null || (intent.Type != null && intent.Type.StartsWith(_mimePrefix, StringComparison.Ordinal));
            }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }

        public int VersionCode { get; set; }
    }

    public class ActivityInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string Name { get; set; }
    }

    public class ResolveInfo : Java.Lang.Object
    {
        private readonly string _label;

        internal ResolveInfo(string packageName, string label)
        {
            _label = label;
            // The activity name is always the package name followed by ".MainActivity", not an
            // activity read from that app.
            ActivityInfo = new ActivityInfo { PackageName = packageName, Name = packageName + ".MainActivity" };
        }

        public ActivityInfo ActivityInfo { get; private set; }

        public string LoadLabel(PackageManager pm)
        {
            return _label;
        }

        public Android.Graphics.Drawables.Drawable LoadIcon(PackageManager pm)
        {
            // This always returns a blank drawable rather than the app's icon.
            return Android.Content.Res.Resources.BlankDrawable();
        }
    }
}
