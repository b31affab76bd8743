// Stand-in for Mono.Android (Android.Content.Res.AssetManager): files from the app's Assets folder beside Resources.
using System.IO;

namespace Android.Content.Res
{
    public sealed class AssetManager : Java.Lang.Object
    {
        private static AssetManager _appAssets;

        internal static AssetManager AppAssets
        {
            get { return _appAssets ?? (_appAssets = new AssetManager()); }
        }

        private AssetManager()
        {
        }

        public Stream Open(string fileName)
        {
            var resources = Resources.ResourceDirectory;
            var folder = resources == null ? "Assets" : Path.Combine(Path.GetDirectoryName(resources.TrimEnd('/', '\\')), "Assets");
            // Reads a disk folder beside Resources; a missing file throws System.IO's exception.
            return File.OpenRead(Path.Combine(folder, fileName));
        }
    }
}
