// A plain stand-in for an Android device (not an emulator; just enough to start the app and use it from a terminal):
// it starts the clubs' web API stand-in unless given --api URL, points the app's server settings at it, launches the
// manifest's MAIN/LAUNCHER activity through the Android stand-in, prints the screen once the app is idle, then reads
// one command a line from standard input and prints the screen after each.
// Usage: dotnet run --project stubs/Device [-- --api URL] [--locale NAME] (the phone's language and region; default en-US)
// Commands: screen | tap ID | type ID TEXT | item ID N (a list's row or a pager's page) | swipe ID [N] | back | scan CODE | location LAT LONG | location on|off | wait MS | quit
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using ALBEVAN.Common.Core;
using ApiServer;

namespace Device
{
    public static class Program
    {
        private const int IdleMs = 10000;

        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public static int Main(string[] args)
        {
            return Run(args, Console.In, Console.Out);
        }

        /// <summary>Runs the device: the app reads its input from input and shows its screens on output.</summary>
        public static int Run(string[] args, TextReader input, TextWriter output)
        {
            string api = null;
            var locale = "en-US";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--api" && i + 1 < args.Length)
                {
                    api = args[++i].TrimEnd('/');
                }
                else if (args[i] == "--locale" && i + 1 < args.Length)
                {
                    locale = args[++i];
                }
            }

            ClubApiServer server = null;
            if (api == null)
            {
                server = new ClubApiServer();
                server.Start();
                api = server.BaseUrl;
            }

            try
            {
                AppSettings.Baselturl = api;
                AppSettings.Baseplanurl = api;
                AppSettings.Baseworkouturl = api;
                AppSettings.FormStackUrl = api;
                WebRequest.RegisterPrefix(MediaHost.Prefix, new MediaHost(api));

                // The phone's language and region: English (United States) unless --locale names another, whatever the terminal's locale.
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(locale);

                // The app's documents folder, which a device always has (.NET names it only when it exists).
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify));

                var screen = new Screen(output);
                AndroidHost.Start(MainLauncher());
                WaitIdle(server);
                screen.Print();

                string line;
                while ((line = input.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    output.WriteLine("> " + line);
                    var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    if (parts[0] == "quit")
                    {
                        break;
                    }
                    try
                    {
                        Execute(parts, screen, output);
                    }
                    catch (Exception ex)
                    {
                        output.WriteLine("error: " + (ex.InnerException ?? ex).Message);
                    }
                    WaitIdle(server);
                    screen.Print();
                }
                output.Flush();
                return 0;
            }
            finally
            {
                if (server != null)
                {
                    server.Stop();
                }
            }
        }

        private static void Execute(string[] parts, Screen screen, TextWriter output)
        {
            switch (parts[0])
            {
                case "screen":
                    break;
                case "tap":
                    Need(parts, 2, "tap ID [N]");
                    var index = parts.Length > 2 ? int.Parse(parts[2], CultureInfo.InvariantCulture) : 0;
                    AndroidHost.RunOnUiThreadAndWait(() =>
                    {
                        // As a touch does: a view that takes no clicks leaves the tap to the nearest parent that does (lists take rows by item).
                        var tapped = screen.Find(parts[1], index);
                        while (!tapped.PerformClick() && !tapped.HasOnClickListeners && !tapped.Clickable && tapped.Parent is View && !(tapped.Parent is AdapterView))
                        {
                            tapped = (View)tapped.Parent;
                        }
                    });
                    break;
                case "type":
                    Need(parts, 2, "type ID TEXT");
                    var text = parts.Length > 2 ? parts[2] : string.Empty;
                    AndroidHost.RunOnUiThreadAndWait(() =>
                    {
                        var view = screen.Find(parts[1]);
                        if (view is SearchView)
                        {
                            ((SearchView)view).SetQuery(text, false);
                        }
                        else if (view is EditText)
                        {
                            ((EditText)view).Text = text;
                        }
                        else
                        {
                            throw new InvalidOperationException("#" + parts[1] + " is not an edit field");
                        }
                    });
                    break;
                case "item":
                    Need(parts, 3, "item ID N");
                    var position = int.Parse(parts[2], CultureInfo.InvariantCulture);
                    AndroidHost.RunOnUiThreadAndWait(() =>
                    {
                        // A pager's pages are its rows: a swipe brings page N into view.
                        var pager = screen.Find(parts[1]) as ViewPager;
                        if (pager != null)
                        {
                            // An out-of-range page is an error here, where Android's
                            // SetCurrentItem clamps it to the first or last page.
                            if (pager.Adapter == null || position < 0 || position >= pager.Adapter.Count)
                            {
                                throw new InvalidOperationException("#" + parts[1] + " has no page " + position);
                            }
                            pager.SetCurrentItem(position, true);
                            return;
                        }
                        var list = screen.Find(parts[1]) as AdapterView;
                        if (list == null)
                        {
                            throw new InvalidOperationException("#" + parts[1] + " is not a list");
                        }
                        // N counts the rows now laid out (GetChildAt), so it matches the adapter
                        // position only while the list shows its first item at the top; on a
                        // device a tapped row's position also counts the rows scrolled away.
                        if (position < 0 || position >= list.ChildCount || !Screen.Shows(list.GetChildAt(position)))
                        {
                            throw new InvalidOperationException("#" + parts[1] + " shows no row " + position);
                        }
                        var adapter = list is AbsListView ? ((AbsListView)list).Adapter : null;
                        if (adapter == null || adapter.IsEnabled(position))
                        {
                            // The row's id is passed as its position here, where Android passes
                            // the adapter's GetItemId for that row.
                            list.PerformItemClick(list.GetChildAt(position), position, position);
                        }
                    });
                    break;
                case "swipe":
                    Need(parts, 2, "swipe ID [N]");
                    var swiped = parts.Length > 2 ? int.Parse(parts[2], CultureInfo.InvariantCulture) : 0;
                    AndroidHost.RunOnUiThreadAndWait(() =>
                    {
                        // A swipe to the left on a view: the pager holding it shows its next page.
                        var view = screen.Find(parts[1], swiped).Parent;
                        while (view != null && !(view is ViewPager))
                        {
                            view = ((Android.Views.View)view).Parent;
                        }
                        if (view == null)
                        {
                            throw new InvalidOperationException("#" + parts[1] + " is not in a pager");
                        }
                        ((ViewPager)view).SetCurrentItem(((ViewPager)view).CurrentItem + 1, true);
                    });
                    break;
                case "back":
                    AndroidHost.PressBack();
                    break;
                case "scan":
                    Need(parts, 2, "scan CODE");
                    if (AndroidHost.RunOnUiThreadAndWait(() => JavaScanner.Scan(parts[1])) == 0)
                    {
                        output.WriteLine("scan: no scanner is open");
                    }
                    break;
                case "location":
                    if (parts.Length == 2 && (parts[1] == "on" || parts[1] == "off"))
                    {
                        SetLocationEnabled(parts[1] == "on");
                        break;
                    }
                    Need(parts, 3, "location LAT LONG");
                    SetLocation(double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture));
                    break;
                case "wait":
                    Need(parts, 2, "wait MS");
                    Thread.Sleep(int.Parse(parts[1], CultureInfo.InvariantCulture));
                    break;
                default:
                    throw new InvalidOperationException("unknown command; commands: screen, tap ID [N], type ID TEXT, item ID N, swipe ID [N], back, scan CODE, location LAT LONG, location on|off, wait MS, quit");
            }
        }

        private static void Need(string[] parts, int count, string usage)
        {
            if (parts.Length < count)
            {
                throw new InvalidOperationException("usage: " + usage);
            }
        }

        /// <summary>The device's location setting: its GPS and network providers switched on or off.</summary>
        private static void SetLocationEnabled(bool enabled)
        {
            var manager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
            foreach (var provider in new[] { LocationManager.GpsProvider, LocationManager.NetworkProvider })
            {
                manager.SetTestProviderEnabled(provider, enabled);
            }
        }

        /// <summary>The device's position, as its GPS and network providers and Google Play services' fused location report it.</summary>
        private static void SetLocation(double latitude, double longitude)
        {
            var manager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
            foreach (var provider in new[] { LocationManager.GpsProvider, LocationManager.NetworkProvider })
            {
                manager.SetTestProviderLocation(provider, new Location(provider)
                {
                    Latitude = latitude,
                    Longitude = longitude,
                    Accuracy = 10,
                    Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                });
            }
            AndroidHost.RunOnUiThreadAndWait(() => PlayServicesLocation.Droid.PlayServicesLocationWatcher.SetDevicePosition(latitude, longitude));
        }

        /// <summary>Waits until the UI thread is idle and the API server answers no request.</summary>
        private static void WaitIdle(ClubApiServer server)
        {
            var deadline = Environment.TickCount64 + IdleMs;
            while (Environment.TickCount64 < deadline)
            {
                if (!AndroidHost.WaitIdle(50))
                {
                    // The camera open for a barcode waits for the user: the app is idle once its UI thread and the server are.
                    if (JavaScanner.Scanning && AndroidHost.WaitUiIdle(0) && (server == null || server.RequestsInFlight == 0))
                    {
                        return;
                    }
                    continue;
                }
                if (server != null && server.RequestsInFlight > 0)
                {
                    Thread.Sleep(20);
                    continue;
                }
                Thread.Sleep(50);
                if (AndroidHost.WaitIdle(0) && (server == null || server.RequestsInFlight == 0))
                {
                    return;
                }
            }
        }

        /// <summary>The manifest's MAIN/LAUNCHER activity, looked up among the app's classes as Android does by its name.</summary>
        private static Type MainLauncher()
        {
            var manifest = XDocument.Load(AndroidHost.ManifestPath).Root;
            var package = (string)manifest.Attribute("package");
            var activity = manifest.Descendants("activity").First(a => a.Descendants("intent-filter").Any(f =>
                f.Elements("action").Any(e => (string)e.Attribute(AndroidNs + "name") == Intent.ActionMain)
                && f.Elements("category").Any(e => (string)e.Attribute(AndroidNs + "name") == "android.intent.category.LAUNCHER")));
            var name = (string)activity.Attribute(AndroidNs + "name");
            // Only a leading dot makes the name package-relative here; Android also reads a name
            // with no dot at all as a class in the package.
            if (name.StartsWith(".", StringComparison.Ordinal))
            {
                name = package + name;
            }
            // The app's own assemblies (named ALBEVAN.*) are installed beside the device.
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "ALBEVAN.*.dll"))
            {
                try
                {
                    Assembly.Load(AssemblyName.GetAssemblyName(file));
                }
                catch (FileNotFoundException)
                {
                    // not an assembly of the app (another program's file in the same folder)
                }
            }
            var type = AppDomain.CurrentDomain.GetAssemblies()
                                .SelectMany(Types)
                                .FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase) && typeof(Activity).IsAssignableFrom(t));
            if (type == null)
            {
                throw new InvalidOperationException("The manifest's launcher activity " + name + " is not in the app");
            }
            return type;
        }

        private static Type[] Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
