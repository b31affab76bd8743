// Stand-in for Mono.Android (Android.OS.Bundle): a key/value map that keeps what was put into it;
// a getter of another type than the stored value answers the default, as Android does.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>
    /// Keeps every value in an in-memory dictionary, and the typed getters answer the default for a
    /// missing key or another stored type; unlike Android, which accepts a null key, a get or put
    /// with a null key throws ArgumentNullException here, and nothing is ever parcelled.
    /// </summary>
    public sealed class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle b)
        {
            if (b != null)
            {
                PutAll(b);
            }
        }

        public object Get(string key)
        {
            object value;
            return _values.TryGetValue(key, out value) ? value : null;
        }

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle._values)
            {
                _values[pair.Key] = pair.Value;
            }
        }

        public void PutString(string key, string value)
        {
            _values[key] = value;
        }

        public string GetString(string key)
        {
            return Get(key) as string;
        }

        public string GetString(string key, string defaultValue)
        {
            return Get(key) as string ?? defaultValue;
        }

        public void PutInt(string key, int value)
        {
            _values[key] = value;
        }

        public int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public int GetInt(string key, int defaultValue)
        {
            var value = Get(key);
            return value is int ? (int)value : defaultValue;
        }

        public void PutLong(string key, long value)
        {
            _values[key] = value;
        }

        public long GetLong(string key, long defaultValue)
        {
            var value = Get(key);
            return value is long ? (long)value : defaultValue;
        }

        public void PutDouble(string key, double value)
        {
            _values[key] = value;
        }

        public void PutBoolean(string key, bool value)
        {
            _values[key] = value;
        }

        public bool GetBoolean(string key)
        {
            return GetBoolean(key, false);
        }

        public bool GetBoolean(string key, bool defaultValue)
        {
            var value = Get(key);
            return value is bool ? (bool)value : defaultValue;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var pair in _values)
            {
                parts.Add(pair.Key + "=" + pair.Value);
            }
            return "Bundle[{" + string.Join(", ", parts) + "}]";
        }
    }
}
