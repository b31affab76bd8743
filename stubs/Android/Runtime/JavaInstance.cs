// Stand-in for the Java side behind Mono.Android's JNI (not served here): the objects that live in "Java".
// A JavaInstance is what a handle made by StartCreateInstance, NewString, NewArray or FindClass refers to;
// a class the stand-in knows (JavaClassDef, e.g. the scanner SDK's picker) answers the methods it implements.
using System;

namespace Android.Runtime
{
    internal class JavaInstance
    {
        public JavaInstance(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; private set; }

        /// <summary>
        /// True for a callable wrapper (the Java peer of a .NET object): Java calls the methods it does
        /// not implement back into .NET.
        /// </summary>
        public bool CallableWrapper { get; set; }

        /// <summary>
        /// Runs a Java method of this object; false if this class does not implement it.
        /// Object arguments and results are handles, primitives are boxed.
        /// </summary>
        public virtual bool Invoke(IntPtr self, string name, string signature, object[] args, out object result)
        {
            result = null;
            return false;
        }
    }

    internal sealed class JavaString : JavaInstance
    {
        public JavaString(string value) : base("java/lang/String")
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    internal sealed class JavaArray : JavaInstance
    {
        public JavaArray(Array items) : base("[" + items.GetType().GetElementType().Name)
        {
            Items = items;
        }

        public Array Items { get; private set; }
    }

    internal sealed class JavaClass : JavaInstance
    {
        public JavaClass(string name) : base("java/lang/Class")
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>A Java class the stand-in implements: its place in the hierarchy and how to make one.</summary>
    internal sealed class JavaClassDef
    {
        public JavaClassDef(string name, string super, string[] interfaces, Func<string, JavaInstance> create)
        {
            Name = name;
            Super = super;
            Interfaces = interfaces;
            Create = create;
        }

        public string Name { get; private set; }

        public string Super { get; private set; }

        public string[] Interfaces { get; private set; }

        public Func<string, JavaInstance> Create { get; private set; }
    }
}
