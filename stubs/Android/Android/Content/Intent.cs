// Stand-in for Mono.Android (Android.Content.Intent): an action or an activity class, data, type, flags
// and extras that keep their values; AndroidHost starts what it names.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionEdit = "android.intent.action.EDIT";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ExtraText = "android.intent.extra.TEXT";

        private Bundle _extras;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            SetClass(packageContext, type);
        }

        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Type = o.Type;
            Package = o.Package;
            Component = o.Component;
            ComponentType = o.ComponentType;
            Flags = o.Flags;
            if (o._extras != null)
            {
                _extras = new Bundle(o._extras);
            }
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string DataString
        {
            get { return Data == null ? null : Data.ToString(); }
        }

        public string Type { get; set; }

        public string Package { get; set; }

        public ComponentName Component { get; set; }

        public ActivityFlags Flags { get; set; }

        /// <summary>The activity class the intent names (set by the (Context, Type) constructor and SetClass).</summary>
        internal Type ComponentType { get; private set; }

        public Intent SetClass(Context packageContext, Type type)
        {
            ComponentType = type;
            // A null context or type leaves the package or class name null here, whereas Android
            // throws on a null context or class.
            Component = new ComponentName(packageContext == null ? null : packageContext.PackageName, type == null ? null : type.FullName);
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            Data = null;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        private Intent Put(string name, object value)
        {
            if (_extras == null)
            {
                _extras = new Bundle();
            }
            switch (value)
            {
                case string s: _extras.PutString(name, s); break;
                case int i: _extras.PutInt(name, i); break;
                case long l: _extras.PutLong(name, l); break;
                case bool b: _extras.PutBoolean(name, b); break;
                case double d: _extras.PutDouble(name, d); break;
            }
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            return Put(name, value);
        }

        public Intent PutExtra(string name, int value)
        {
            return Put(name, value);
        }

        public Intent PutExtra(string name, long value)
        {
            return Put(name, value);
        }

        public Intent PutExtra(string name, bool value)
        {
            return Put(name, value);
        }

        public Intent PutExtra(string name, double value)
        {
            return Put(name, value);
        }

        public string GetStringExtra(string name)
        {
            return _extras == null ? null : _extras.GetString(name);
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return _extras == null ? defaultValue : _extras.GetInt(name, defaultValue);
        }

        public long GetLongExtra(string name, long defaultValue)
        {
            return _extras == null ? defaultValue : _extras.GetLong(name, defaultValue);
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null)
            {
                parts.Add("act=" + Action);
            }
            if (Data != null)
            {
                parts.Add("dat=" + Data);
            }
            if (Type != null)
            {
                parts.Add("typ=" + Type);
            }
            if (Flags != 0)
            {
                parts.Add("flg=0x" + ((int)Flags).ToString("x"));
            }
            if (Package != null)
            {
                parts.Add("pkg=" + Package);
            }
            if (Component != null)
            {
                // The class is always written in full here, whereas Android shortens a class that
                // begins with its package name to a leading dot.
                parts.Add("cmp=" + Component.PackageName + "/" + Component.ClassName);
            }
            if (_extras != null)
            {
                parts.Add("(has extras)");
            }
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }
}
