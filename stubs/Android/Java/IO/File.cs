// Stand-in for Mono.Android's Java.IO.File (not served here): a path on the device's file system.
using System;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        private readonly string _path;

        public File(string pathname)
        {
            // The path is kept as given, while Java's File normalizes it (dropping a trailing
            // separator, for example), so ToString can differ.
            _path = pathname;
        }

        public static string Separator
        {
            get { return "/"; }
        }

        public bool Exists()
        {
            return System.IO.File.Exists(_path) || System.IO.Directory.Exists(_path);
        }

        public bool Delete()
        {
            if (System.IO.File.Exists(_path))
            {
                System.IO.File.Delete(_path);
                return true;
            }
            if (System.IO.Directory.Exists(_path) && System.IO.Directory.GetFileSystemEntries(_path).Length == 0)
            {
                System.IO.Directory.Delete(_path);
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            return _path;
        }
    }
}
