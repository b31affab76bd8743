// Stand-in for Mono.Android (Android.Content.ComponentName): the package and class an intent names.
namespace Android.Content
{
    public sealed class ComponentName : Java.Lang.Object
    {
        /// <summary>
        /// Null names are kept here, whereas Android throws NullPointerException.
        /// </summary>
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; private set; }

        public string ClassName { get; private set; }

        public override string ToString()
        {
            return "ComponentInfo{" + PackageName + "/" + ClassName + "}";
        }
    }
}
