// Stand-in for Mono.Android's Android.Runtime.JNIEnv (not served here): JNI over the table of handles.
// Every call from .NET into Java is recorded (JNIEnv.Calls: class, method, signature, target handle, arguments).
// Strings and arrays really live on the Java side behind their handles; a Java object of a class the
// stand-in implements (the scanner SDK's picker and overlay, see JavaScanner) answers its methods, any other
// call gets the default result (0, false, IntPtr.Zero). A Java peer of a .NET object (a callable wrapper) is
// called back through the connector of the [Register] method, as Java calls into .NET.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Android.Runtime
{
    /// <summary>A call from .NET into Java, as JNIEnv recorded it.</summary>
    public sealed class JniCall
    {
        internal JniCall(string className, string methodName, string signature, IntPtr target, object[] arguments)
        {
            ClassName = className;
            MethodName = methodName;
            Signature = signature;
            Target = target;
            Arguments = arguments;
        }

        public string ClassName { get; private set; }

        public string MethodName { get; private set; }

        public string Signature { get; private set; }

        public IntPtr Target { get; private set; }

        /// <summary>The arguments: primitives boxed, Java strings as their text, other objects as handles.</summary>
        public object[] Arguments { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}.{1}{2} on 0x{3:x} ({4})", ClassName, MethodName, Signature, Target.ToInt64(), string.Join(", ", Arguments));
        }
    }

    public static class JNIEnv
    {
        private sealed class JavaMember
        {
            public string ClassName;
            public string Name;
            public string Signature;
        }

        private static readonly object _lock = new object();
        private static readonly List<JniCall> _calls = new List<JniCall>();
        private static readonly Dictionary<IntPtr, JavaInstance> _objects = new Dictionary<IntPtr, JavaInstance>();
        private static readonly Dictionary<IntPtr, IntPtr> _refs = new Dictionary<IntPtr, IntPtr>();
        private static readonly HashSet<IntPtr> _locals = new HashSet<IntPtr>();
        private static readonly Dictionary<string, IntPtr> _classes = new Dictionary<string, IntPtr>();
        private static readonly Dictionary<string, JavaClassDef> _definitions = new Dictionary<string, JavaClassDef>();
        private static readonly Dictionary<IntPtr, JavaMember> _members = new Dictionary<IntPtr, JavaMember>();
        private static readonly Dictionary<string, IntPtr> _memberIds = new Dictionary<string, IntPtr>();
        private static readonly Dictionary<string, IntPtr> _staticFields = new Dictionary<string, IntPtr>();
        private static readonly Dictionary<string, Delegate> _connectors = new Dictionary<string, Delegate>();
        [ThreadStatic]
        private static HashSet<string> _callingBack;

        static JNIEnv()
        {
            JavaScanner.DefineClasses();
        }

        /// <summary>The calls .NET made into Java so far, oldest first.</summary>
        public static IReadOnlyList<JniCall> Calls
        {
            get
            {
                lock (_lock)
                {
                    return _calls.ToArray();
                }
            }
        }

        #region Classes

        public static IntPtr FindClass(string classname)
        {
            lock (_lock)
            {
                IntPtr handle;
                // In this stub, any class name gets a class handle the first time it is asked for.
                // The real FindClass fails when no class of that name can be loaded.
                if (!_classes.TryGetValue(classname, out handle))
                {
                    handle = JavaHandles.NewHandle();
                    _objects[handle] = new JavaClass(classname);
                    _classes[classname] = handle;
                }
                return handle;
            }
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
            {
                cachedJniClassHandle = FindClass(className);
            }
            return cachedJniClassHandle;
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            var name = ClassNameOf(jobject);
            if (name == null)
            {
                return IntPtr.Zero;
            }
            var primary = FindClass(name);
            lock (_lock)
            {
                return NewRef(primary);
            }
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            var target = ClassRefName(clazz);
            // In this stub, a null object gives false. JNI's IsInstanceOf gives true for a null
            // object with any class.
            if (obj == IntPtr.Zero || target == null)
            {
                return false;
            }
            var self = Resolve(obj);
            JavaInstance instance;
            lock (_lock)
            {
                _objects.TryGetValue(self, out instance);
            }
            if (instance != null && IsAssignable(instance.ClassName, target))
            {
                return true;
            }
            var peer = JavaHandles.Lookup(self);
            return peer != null && IsManagedInstance(peer.GetType(), target);
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            var name = ClassNameOf(jobject);
            return name == null ? null : name.Replace('/', '.');
        }

        #endregion

        #region References

        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            if (jobject == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            lock (_lock)
            {
                return NewRef(Resolve(jobject));
            }
        }

        /// <summary>
        /// Global and local deletes take the same path in this stub, so either call removes a
        /// reference of either kind. JNI keeps local and global references apart.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr jobject)
        {
            DeleteRef(jobject);
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            DeleteRef(jobject);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            // This stub returns the object's own handle. Mono.Android returns a new local
            // reference to the object instead. A later DeleteLocalRef on this handle finds it in
            // neither table here, so it does nothing.
            return value == null ? IntPtr.Zero : value.Handle;
        }

        #endregion

        #region Strings and arrays

        public static IntPtr NewString(string text)
        {
            if (text == null)
            {
                return IntPtr.Zero;
            }
            return NewLocal(new JavaString(text));
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
            {
                return null;
            }
            string text = null;
            var self = Resolve(value);
            JavaInstance instance;
            lock (_lock)
            {
                _objects.TryGetValue(self, out instance);
            }
            if (instance is JavaString)
            {
                text = ((JavaString)instance).Value;
            }
            else
            {
                var peer = JavaHandles.Lookup(self);
                text = peer == null ? null : peer.ToString();
            }
            if (transfer == JniHandleOwnership.TransferLocalRef)
            {
                DeleteLocalRef(value);
            }
            return text;
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
            {
                return IntPtr.Zero;
            }
            return NewLocal(new JavaArray(CloneArray(array)));
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var items = ArrayItems(array_ptr);
            if (items == null)
            {
                return null;
            }
            var result = Array.CreateInstance(element_type, items.Length);
            for (int i = 0; i < items.Length; i++)
            {
                result.SetValue(CloneValue(items.GetValue(i)), i);
            }
            if (transfer == JniHandleOwnership.TransferLocalRef)
            {
                DeleteLocalRef(array_ptr);
            }
            return result;
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var items = ArrayItems(src);
            if (items == null || dest == null)
            {
                return;
            }
            for (int i = 0; i < items.Length && i < dest.Length; i++)
            {
                dest[i] = (T)CloneValue(items.GetValue(i));
            }
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            var items = ArrayItems(dest);
            if (items == null || src == null)
            {
                return;
            }
            for (int i = 0; i < items.Length && i < src.Length; i++)
            {
                items.SetValue(CloneValue(src[i]), i);
            }
        }

        #endregion

        #region Members and fields

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            // In this stub, any name and signature get an id, even for a method the class lacks.
            // The real GetMethodID throws when the class has no such method.
            return MemberId("method", kls, name, signature);
        }

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string signature)
        {
            // As with GetMethodID, any name and signature get an id in this stub. The real
            // GetStaticMethodID throws for a static method the class lacks.
            return MemberId("static", jclass, name, signature);
        }

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig)
        {
            // In this stub, any field name gets an id. The real GetStaticFieldID throws when the
            // class has no such static field.
            return MemberId("field", jclass, name, sig);
        }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
        {
            lock (_lock)
            {
                JavaMember field;
                IntPtr value;
                if (!_members.TryGetValue(jfieldID, out field) || !_staticFields.TryGetValue(field.ClassName + "." + field.Name, out value))
                {
                    return IntPtr.Zero;
                }
                return NewRef(value);
            }
        }

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val)
        {
            lock (_lock)
            {
                JavaMember field;
                if (!_members.TryGetValue(jfieldID, out field))
                {
                    return;
                }
                var value = Resolve(val);
                _calls.Add(new JniCall(field.ClassName, field.Name, field.Signature, jclass, Describe(new object[] { value })));
                if (value == IntPtr.Zero)
                {
                    _staticFields.Remove(field.ClassName + "." + field.Name);
                    return;
                }
                // Java keeps the object now: it no longer goes with the caller's local reference.
                _locals.Remove(value);
                _staticFields[field.ClassName + "." + field.Name] = value;
            }
        }

        #endregion

        #region Creating instances

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
        {
            return Allocate(jniClassName, jniClassName.StartsWith("mono/", StringComparison.Ordinal));
        }

        public static unsafe IntPtr StartCreateInstance(string jniClassName, string signature, JValue* constructorParameters)
        {
            return Allocate(jniClassName, jniClassName.StartsWith("mono/", StringComparison.Ordinal));
        }

        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] constructorParameters)
        {
            // A .NET subclass of a bound class: its callable wrapper is an object of the nearest bound class.
            var own = type.GetCustomAttribute<RegisterAttribute>(false);
            string name = null;
            for (var t = type; t != null && name == null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                name = register == null ? null : register.Name;
            }
            return Allocate(name ?? "java/lang/Object", own == null || !own.DoNotGenerateAcw);
        }

        public static unsafe IntPtr StartCreateInstance(Type type, string signature, JValue* constructorParameters)
        {
            return StartCreateInstance(type, signature);
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            return Allocate(ClassRefName(jclass), false);
        }

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return Allocate(ClassRefName(jclass), false);
        }

        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters)
        {
            Construct(instance, signature, constructorParameters);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, string signature, JValue* constructorParameters)
        {
            Construct(instance, signature, Values(signature, constructorParameters));
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            Construct(instance, SignatureOf(constructorId), constructorParameters);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            var signature = SignatureOf(constructorId);
            Construct(instance, signature, Values(signature, constructorParameters));
        }

        #endregion

        #region Calls

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            Call(jobject, jmethod, parms, false);
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), false);
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            return Result<IntPtr>(Call(jobject, jmethod, parms, false));
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Result<IntPtr>(Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), false));
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            return Result<int>(Call(jobject, jmethod, parms, false));
        }

        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Result<int>(Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), false));
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            return Result<bool>(Call(jobject, jmethod, parms, false));
        }

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Result<bool>(Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), false));
        }

        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            return Result<float>(Call(jobject, jmethod, parms, false));
        }

        public static unsafe float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Result<float>(Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), false));
        }

        /// <summary>
        /// The class argument is ignored in this stub, as in every nonvirtual call below. The
        /// target object's own answer is used, and a .NET peer is never called back. JNI instead
        /// runs the implementation declared in the class given.
        /// </summary>
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            Call(jobject, jmethod, parms, true);
        }

        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), true);
        }

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return Result<IntPtr>(Call(jobject, jmethod, parms, true));
        }

        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Result<IntPtr>(Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), true));
        }

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return Result<int>(Call(jobject, jmethod, parms, true));
        }

        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Result<int>(Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), true));
        }

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return Result<bool>(Call(jobject, jmethod, parms, true));
        }

        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Result<bool>(Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), true));
        }

        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return Result<float>(Call(jobject, jmethod, parms, true));
        }

        public static unsafe float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Result<float>(Call(jobject, jmethod, Values(SignatureOf(jmethod), parms), true));
        }

        /// <summary>
        /// In this stub, a static call goes to the object behind the class handle, marked
        /// nonvirtual. That object either answers or the default result comes back, and no .NET
        /// peer is ever called. JNI runs the class's static method.
        /// </summary>
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return Result<IntPtr>(Call(jclass, jmethod, parms, true));
        }

        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Result<IntPtr>(Call(jclass, jmethod, Values(SignatureOf(jmethod), parms), true));
        }

        #endregion

        #region The Java side

        /// <summary>Makes a Java class known to the stand-in (its hierarchy and its objects' behaviour).</summary>
        internal static void DefineClass(JavaClassDef definition)
        {
            lock (_lock)
            {
                _definitions[definition.Name] = definition;
            }
        }

        /// <summary>A new Java object, kept by Java (not a local reference).</summary>
        internal static IntPtr NewObject(JavaInstance instance)
        {
            lock (_lock)
            {
                var handle = JavaHandles.NewHandle();
                _objects[handle] = instance;
                return handle;
            }
        }

        /// <summary>Java calls a method of an object: a Java object answers, a .NET object is called through its connector.</summary>
        internal static object CallFromJava(IntPtr target, string name, string signature, params object[] args)
        {
            var self = Resolve(target);
            JavaInstance instance;
            lock (_lock)
            {
                _objects.TryGetValue(self, out instance);
            }
            return Dispatch(self, instance, name, signature, args, false);
        }

        /// <summary>The .NET peer of a handle; for a Java object without one, the peer is made (the interface's invoker, or the class).</summary>
        internal static IJavaObject GetPeer(IntPtr handle, Type type)
        {
            var self = Resolve(handle);
            var found = JavaHandles.Lookup(self);
            if (found != null)
            {
                return found;
            }
            lock (_lock)
            {
                if (!_objects.ContainsKey(self))
                {
                    return null;
                }
            }
            var peerType = type;
            if (type.IsInterface)
            {
                var register = type.GetCustomAttribute<RegisterAttribute>(false);
                peerType = register == null || string.IsNullOrEmpty(register.Connector) ? null : FindType(register.Connector, type.Assembly);
            }
            else if (type.IsAbstract)
            {
                peerType = type.Assembly.GetType(type.FullName + "Invoker");
            }
            if (peerType == null)
            {
                return null;
            }
            try
            {
                return (IJavaObject)Activator.CreateInstance(peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new object[] { self, JniHandleOwnership.DoNotTransfer }, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static IntPtr Resolve(IntPtr handle)
        {
            lock (_lock)
            {
                IntPtr primary;
                return _refs.TryGetValue(handle, out primary) ? primary : handle;
            }
        }

        private static IntPtr NewRef(IntPtr primary)
        {
            var handle = JavaHandles.NewHandle();
            _refs[handle] = primary;
            return handle;
        }

        private static IntPtr NewLocal(JavaInstance instance)
        {
            lock (_lock)
            {
                var handle = JavaHandles.NewHandle();
                _objects[handle] = instance;
                _locals.Add(handle);
                return handle;
            }
        }

        private static void DeleteRef(IntPtr handle)
        {
            lock (_lock)
            {
                if (_refs.Remove(handle))
                {
                    return;
                }
                if (_locals.Remove(handle))
                {
                    _objects.Remove(handle);
                }
            }
        }

        private static string ClassRefName(IntPtr clazz)
        {
            lock (_lock)
            {
                JavaInstance instance;
                _objects.TryGetValue(Resolve(clazz), out instance);
                var jclass = instance as JavaClass;
                return jclass == null ? null : jclass.Name;
            }
        }

        private static string ClassNameOf(IntPtr jobject)
        {
            var self = Resolve(jobject);
            lock (_lock)
            {
                JavaInstance instance;
                if (_objects.TryGetValue(self, out instance))
                {
                    return instance.ClassName;
                }
            }
            var peer = JavaHandles.Lookup(self);
            return peer == null ? null : JavaNameOf(peer.GetType());
        }

        /// <summary>The Java class of a .NET type: its own [Register] name, else its callable wrapper's name.</summary>
        private static string JavaNameOf(Type type)
        {
            var own = type.GetCustomAttribute<RegisterAttribute>(false);
            if (own != null)
            {
                return own.Name;
            }
            if (typeof(Java.Lang.Object).IsAssignableFrom(type) && type.Namespace != null)
            {
                return type.Namespace.ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
            }
            for (var t = type.BaseType; t != null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null)
                {
                    return register.Name;
                }
            }
            return "java/lang/Object";
        }

        private static bool IsAssignable(string className, string target)
        {
            if (className == target || target == "java/lang/Object")
            {
                return true;
            }
            JavaClassDef definition;
            lock (_lock)
            {
                if (className == null || !_definitions.TryGetValue(className, out definition))
                {
                    return false;
                }
            }
            foreach (var name in definition.Interfaces)
            {
                if (IsAssignable(name, target))
                {
                    return true;
                }
            }
            return definition.Super != null && IsAssignable(definition.Super, target);
        }

        private static bool IsManagedInstance(Type type, string target)
        {
            if (target == "java/lang/Object" || JavaNameOf(type) == target)
            {
                return true;
            }
            for (var t = type; t != null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null && IsAssignable(register.Name, target))
                {
                    return true;
                }
            }
            foreach (var i in type.GetInterfaces())
            {
                var register = i.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null && register.Name == target)
                {
                    return true;
                }
            }
            return false;
        }

        private static IntPtr MemberId(string kind, IntPtr kls, string name, string signature)
        {
            var className = ClassRefName(kls);
            lock (_lock)
            {
                var key = kind + ":" + className + "." + name + signature;
                IntPtr id;
                if (!_memberIds.TryGetValue(key, out id))
                {
                    id = JavaHandles.NewHandle();
                    _memberIds[key] = id;
                    _members[id] = new JavaMember { ClassName = className, Name = name, Signature = signature };
                }
                return id;
            }
        }

        private static string SignatureOf(IntPtr member)
        {
            lock (_lock)
            {
                JavaMember found;
                return _members.TryGetValue(member, out found) ? found.Signature : "()V";
            }
        }

        private static IntPtr Allocate(string className, bool callableWrapper)
        {
            if (className == null)
            {
                return IntPtr.Zero;
            }
            JavaClassDef definition;
            lock (_lock)
            {
                _definitions.TryGetValue(className, out definition);
            }
            var instance = definition == null ? new JavaInstance(className) : definition.Create(className);
            instance.CallableWrapper = callableWrapper;
            return NewObject(instance);
        }

        private static void Construct(IntPtr instance, string signature, JValue[] values)
        {
            var self = Resolve(instance);
            JavaInstance target;
            object[] args;
            lock (_lock)
            {
                _objects.TryGetValue(self, out target);
                args = ToArguments(signature, values);
                _calls.Add(new JniCall(target == null ? ClassNameOf(self) : target.ClassName, "<init>", signature, instance, Describe(args)));
            }
            object ignored;
            if (target != null)
            {
                target.Invoke(self, "<init>", signature, args, out ignored);
            }
        }

        private static object Call(IntPtr target, IntPtr methodId, JValue[] values, bool nonvirtual)
        {
            JavaMember member;
            JavaInstance instance;
            object[] args;
            var self = Resolve(target);
            lock (_lock)
            {
                if (!_members.TryGetValue(methodId, out member))
                {
                    return null;
                }
                args = ToArguments(member.Signature, values);
                _calls.Add(new JniCall(member.ClassName, member.Name, member.Signature, target, Describe(args)));
                _objects.TryGetValue(self, out instance);
            }
            return Dispatch(self, instance, member.Name, member.Signature, args, nonvirtual);
        }

        private static object Dispatch(IntPtr self, JavaInstance instance, string name, string signature, object[] args, bool nonvirtual)
        {
            object result;
            if (instance != null && instance.Invoke(self, name, signature, args, out result))
            {
                return result;
            }
            if (nonvirtual || (instance != null && !instance.CallableWrapper))
            {
                return null;
            }
            var peer = JavaHandles.Lookup(self);
            return peer == null ? null : CallBack(peer, self, name, signature, args);
        }

        /// <summary>Java calls a .NET object: through the connector its [Register] method names.</summary>
        private static object CallBack(IJavaObject peer, IntPtr self, string name, string signature, object[] args)
        {
            var key = self.ToString() + name + signature;
            if (_callingBack == null)
            {
                _callingBack = new HashSet<string>();
            }
            if (!_callingBack.Add(key))
            {
                // A .NET method that calls the same Java method on itself: Java has no other implementation here.
                return null;
            }
            try
            {
                var callback = FindConnector(peer.GetType(), name, signature);
                if (callback == null)
                {
                    return null;
                }
                var parameters = callback.Method.GetParameters();
                var values = new object[parameters.Length];
                values[0] = IntPtr.Zero;
                values[1] = self;
                for (int i = 2; i < values.Length; i++)
                {
                    values[i] = Coerce(i - 2 < args.Length ? args[i - 2] : null, parameters[i].ParameterType);
                }
                try
                {
                    return callback.DynamicInvoke(values);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
            }
            finally
            {
                _callingBack.Remove(key);
            }
        }

        private static Delegate FindConnector(Type type, string name, string signature)
        {
            var key = type.AssemblyQualifiedName + "|" + name + signature;
            lock (_lock)
            {
                Delegate cached;
                if (_connectors.TryGetValue(key, out cached))
                {
                    return cached;
                }
            }
            Delegate found = null;
            var flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; t != null && found == null; t = t.BaseType)
            {
                found = FindConnector(t, t.GetMethods(flags), t.GetProperties(flags), name, signature);
            }
            foreach (var i in type.GetInterfaces())
            {
                if (found == null)
                {
                    found = FindConnector(i, i.GetMethods(), i.GetProperties(), name, signature);
                }
            }
            lock (_lock)
            {
                _connectors[key] = found;
            }
            return found;
        }

        private static Delegate FindConnector(Type declaring, MethodInfo[] methods, PropertyInfo[] properties, string name, string signature)
        {
            var members = new List<MemberInfo>(methods);
            members.AddRange(properties);
            foreach (var member in members)
            {
                var register = member.GetCustomAttribute<RegisterAttribute>(false);
                if (register == null || register.Name != name || register.Signature != signature || string.IsNullOrEmpty(register.Connector))
                {
                    continue;
                }
                var parts = register.Connector.Split(new[] { ':' }, 2);
                var owner = parts.Length > 1 ? FindType(parts[1], declaring.Assembly) : declaring;
                var getHandler = owner == null ? null : owner.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (getHandler != null)
                {
                    return getHandler.Invoke(null, null) as Delegate;
                }
            }
            return null;
        }

        /// <summary>A type named "Namespace.Type[/Nested], Assembly": in that assembly, else in the one given, else in any loaded one.</summary>
        private static Type FindType(string assemblyQualifiedName, Assembly near)
        {
            var name = assemblyQualifiedName.Replace('/', '+');
            Type found = null;
            try
            {
                found = Type.GetType(name, false);
            }
            catch (Exception)
            {
            }
            if (found != null)
            {
                return found;
            }
            var typeName = name.Split(',')[0].Trim();
            found = near.GetType(typeName);
            if (found != null)
            {
                return found;
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                found = assembly.GetType(typeName);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static object Coerce(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            return Convert.ChangeType(value, type);
        }

        private static T Result<T>(object value)
        {
            return value is T ? (T)value : default(T);
        }

        private static Array ArrayItems(IntPtr array)
        {
            if (array == IntPtr.Zero)
            {
                return null;
            }
            var self = Resolve(array);
            lock (_lock)
            {
                JavaInstance instance;
                _objects.TryGetValue(self, out instance);
                var javaArray = instance as JavaArray;
                return javaArray == null ? null : javaArray.Items;
            }
        }

        private static Array CloneArray(Array array)
        {
            var copy = (Array)array.Clone();
            for (int i = 0; i < copy.Length; i++)
            {
                var inner = copy.GetValue(i) as Array;
                if (inner != null)
                {
                    copy.SetValue(CloneArray(inner), i);
                }
            }
            return copy;
        }

        private static object CloneValue(object value)
        {
            var array = value as Array;
            return array == null ? value : CloneArray(array);
        }

        /// <summary>The kinds of the parameters of a JNI signature: Z B C S I J F D, or L for any object or array.</summary>
        private static List<char> ParameterKinds(string signature)
        {
            var kinds = new List<char>();
            if (signature == null)
            {
                return kinds;
            }
            int i = signature.IndexOf('(') + 1;
            while (i > 0 && i < signature.Length && signature[i] != ')')
            {
                var c = signature[i];
                if (c == '[')
                {
                    while (signature[i] == '[')
                    {
                        i++;
                    }
                    if (signature[i] == 'L')
                    {
                        i = signature.IndexOf(';', i);
                    }
                    kinds.Add('L');
                }
                else if (c == 'L')
                {
                    i = signature.IndexOf(';', i);
                    kinds.Add('L');
                }
                else
                {
                    kinds.Add(c);
                }
                i++;
            }
            return kinds;
        }

        private static unsafe JValue[] Values(string signature, JValue* parms)
        {
            var count = ParameterKinds(signature).Count;
            var values = new JValue[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = parms[i];
            }
            return values;
        }

        private static object[] ToArguments(string signature, JValue[] values)
        {
            var kinds = ParameterKinds(signature);
            var count = values == null ? 0 : Math.Min(kinds.Count, values.Length);
            var args = new object[count];
            for (int i = 0; i < count; i++)
            {
                var v = values[i];
                switch (kinds[i])
                {
                    case 'Z': args[i] = v.z; break;
                    case 'B': args[i] = v.b; break;
                    case 'C': args[i] = v.c; break;
                    case 'S': args[i] = v.s; break;
                    case 'I': args[i] = v.i; break;
                    case 'J': args[i] = v.j; break;
                    case 'F': args[i] = v.f; break;
                    case 'D': args[i] = v.d; break;
                    default: args[i] = v.l; break;
                }
            }
            return args;
        }

        private static object[] Describe(object[] args)
        {
            var described = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                described[i] = args[i];
                if (args[i] is IntPtr)
                {
                    JavaInstance instance;
                    IntPtr primary;
                    var handle = _refs.TryGetValue((IntPtr)args[i], out primary) ? primary : (IntPtr)args[i];
                    if (_objects.TryGetValue(handle, out instance) && instance is JavaString)
                    {
                        described[i] = ((JavaString)instance).Value;
                    }
                }
            }
            return described;
        }

        #endregion
    }
}
