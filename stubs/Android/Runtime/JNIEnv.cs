// Stand-in for Android.Runtime.JNIEnv: a table of handles standing for Java objects, classes and
// member ids, through which the binding's calls reach the Java-side stand-ins.
//
// A handle stands for one object for the life of the process: a Java-side object (an instance of
// a class of a "*.Java.dll" beside Mono.Android.dll, the APK's classes.dex), a Java string (a C#
// string), a java.util.ArrayList (a List), a managed peer (a Java.Lang.Object such as a Context),
// a Java class or a member id. A Java class is found by the [Register("java/name")] of a Java-side
// type; its members are found by their Java name (the C# name the Java side gives them) and their
// JNI signature, computed from the C# types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;

namespace Android.Runtime
{
    public static partial class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> s_dHandles = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> s_dObjectHandles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<IntPtr, IJavaObject> s_dPeers = new Dictionary<IntPtr, IJavaObject>();
        static readonly Dictionary<string, JavaClass> s_dClasses = new Dictionary<string, JavaClass>();
        static Dictionary<string, Type> s_dJavaTypes;
        static long s_lNextHandle = 0x1000;

        /// <summary>
        /// A Java class: its name and the C# type that answers for it (null for a class no
        /// stand-in has, such as the Java peer class of a managed type).
        /// </summary>
        class JavaClass
        {
            public string Name;
            public Type Type;
        }

        /// <summary>
        /// The Java object of a managed type before its managed peer is bound to it.
        /// </summary>
        class PeerSlot
        {
        }

        /// <summary>
        /// The handle of an object of either side: the same object always has the same handle.
        /// </summary>
        internal static IntPtr NewHandle(object iTarget)
        {
            if (iTarget == null)
                return IntPtr.Zero;
            lock (s_dHandles)
            {
                IntPtr pHandle;
                if (!s_dObjectHandles.TryGetValue(iTarget, out pHandle))
                {
                    pHandle = new IntPtr(++s_lNextHandle);
                    s_dHandles[pHandle] = iTarget;
                    s_dObjectHandles[iTarget] = pHandle;
                }
                return pHandle;
            }
        }

        internal static IntPtr NewPeerHandle(Java.Lang.Object iPeer)
        {
            IntPtr pHandle = NewHandle(iPeer);
            BindPeer(pHandle, iPeer);
            return pHandle;
        }

        /// <summary>
        /// Makes a managed object the peer of the Java object behind the handle; when that Java
        /// object is the one of a managed type, the peer is that object.
        /// </summary>
        internal static void BindPeer(IntPtr iHandle, IJavaObject iPeer)
        {
            lock (s_dHandles)
            {
                object oTarget = s_dHandles[iHandle];
                if (oTarget is PeerSlot)
                {
                    s_dObjectHandles.Remove(oTarget);
                    s_dHandles[iHandle] = iPeer;
                    s_dObjectHandles[iPeer] = iHandle;
                }
                s_dPeers[iHandle] = iPeer;
            }
        }

        /// <summary>
        /// The managed object for the handle, as the managed type asked: its peer when it has one
        /// of that type, otherwise a new wrapper of the type (or of its Invoker, for an interface
        /// or abstract class), made through its (IntPtr, JniHandleOwnership) constructor and kept
        /// as the handle's peer.
        /// </summary>
        internal static object GetPeer(IntPtr iHandle, Type iType)
        {
            if (iHandle == IntPtr.Zero)
                return null;
            lock (s_dHandles)
            {
                IJavaObject clPeer;
                if (s_dPeers.TryGetValue(iHandle, out clPeer) && iType.IsInstanceOfType(clPeer))
                    return clPeer;
                object oTarget = s_dHandles[iHandle];
                if (iType.IsInstanceOfType(oTarget))
                    return oTarget;

                Type tWrapper = iType.IsInterface || iType.IsAbstract ? iType.Assembly.GetType(iType.FullName + "Invoker", true) : iType;
                return Activator.CreateInstance(tWrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                                                new object[] { iHandle, JniHandleOwnership.DoNotTransfer }, null);
            }
        }

        /// <summary>
        /// What the handle stands for.
        /// </summary>
        internal static object Target(IntPtr iHandle)
        {
            if (iHandle == IntPtr.Zero)
                return null;
            lock (s_dHandles)
                return s_dHandles[iHandle];
        }

        /// <summary>
        /// The handle of a value a Java-side member gives back: a managed peer keeps its own.
        /// </summary>
        static IntPtr ToHandle(object iJava)
        {
            IJavaObject clPeer = iJava as IJavaObject;
            return clPeer != null ? clPeer.Handle : NewHandle(iJava);
        }

        /// <summary>
        /// A Java value as the managed type asks it: strings, primitives and peers as they are,
        /// Java objects through a wrapper.
        /// </summary>
        internal static object ToManaged(object iJava, Type iType)
        {
            if (iJava == null || iType.IsInstanceOfType(iJava))
                return iJava;
            return GetPeer(ToHandle(iJava), iType);
        }

        /// <summary>
        /// A managed value as Java sees it: a wrapper or peer stands for what its handle does.
        /// </summary>
        internal static object ToJava(object iManaged)
        {
            IJavaObject clObject = iManaged as IJavaObject;
            return clObject != null ? Target(clObject.Handle) : iManaged;
        }

        // Classes

        public static IntPtr FindClass(string iClassName)
        {
            return ClassHandle(iClassName, null);
        }

        public static IntPtr FindClass(string iClassName, ref IntPtr iCachedJniClassHandle)
        {
            if (iCachedJniClassHandle == IntPtr.Zero)
                iCachedJniClassHandle = FindClass(iClassName);
            return iCachedJniClassHandle;
        }

        public static IntPtr GetObjectClass(IntPtr iObject)
        {
            Type tObject = Target(iObject).GetType();
            return ClassHandle(JavaName(tObject), tObject);
        }

        public static string GetClassNameFromInstance(IntPtr iObject)
        {
            return JavaName(Target(iObject).GetType()).Replace('/', '.');
        }

        /// <summary>
        /// True when the object's class, a superclass or an interface has the class's name.
        /// </summary>
        public static bool IsInstanceOf(IntPtr iObject, IntPtr iClass)
        {
            string sName = ((JavaClass)Target(iClass)).Name;
            Type tObject = Target(iObject).GetType();
            for (Type t = tObject; t != null; t = t.BaseType)
                if (JavaName(t) == sName)
                    return true;
            return tObject.GetInterfaces().Any(t => JavaName(t) == sName);
        }

        /// <summary>
        /// The handle of the Java class by its name: the Java-side type registered with it, or
        /// the type given (the managed type of an object), or none.
        /// </summary>
        static IntPtr ClassHandle(string iName, Type iType)
        {
            lock (s_dHandles)
            {
                JavaClass clClass;
                if (!s_dClasses.TryGetValue(iName, out clClass))
                {
                    clClass = new JavaClass { Name = iName, Type = JavaType(iName) };
                    s_dClasses[iName] = clClass;
                }
                if (clClass.Type == null)
                    clClass.Type = iType;
                return NewHandle(clClass);
            }
        }

        /// <summary>
        /// The Java-side type registered with the name. On first use every "*.Java.dll" in the
        /// folder of Mono.Android.dll is loaded into the app's load context and its types are
        /// indexed by their [Register] name.
        /// </summary>
        static Type JavaType(string iName)
        {
            if (s_dJavaTypes == null)
            {
                s_dJavaTypes = new Dictionary<string, Type>();
                Assembly clrAndroid = typeof(JNIEnv).Assembly;
                AssemblyLoadContext clrContext = AssemblyLoadContext.GetLoadContext(clrAndroid);
                foreach (string sPath in Directory.GetFiles(Path.GetDirectoryName(clrAndroid.Location), "*.Java.dll"))
                {
                    string sName = Path.GetFileNameWithoutExtension(sPath);
                    Assembly clrJava = clrContext.Assemblies.FirstOrDefault(a => a.GetName().Name == sName) ?? clrContext.LoadFromAssemblyPath(sPath);
                    foreach (Type t in clrJava.GetTypes())
                    {
                        RegisterAttribute clRegister = t.GetCustomAttribute<RegisterAttribute>(false);
                        if (clRegister != null)
                            s_dJavaTypes[clRegister.Name] = t;
                    }
                }
            }
            Type tJava;
            s_dJavaTypes.TryGetValue(iName, out tJava);
            return tJava;
        }

        /// <summary>
        /// The Java name of a C# type: its [Register] name, else its namespace in lower case with
        /// its name (android/content/Context), as Xamarin names them.
        /// </summary>
        static string JavaName(Type iType)
        {
            if (iType == typeof(string))
                return "java/lang/String";
            if (iType == typeof(object))
                return "java/lang/Object";
            if (iType.IsGenericType && iType.GetGenericTypeDefinition() == typeof(List<>))
                return "java/util/ArrayList";
            RegisterAttribute clRegister = iType.GetCustomAttribute<RegisterAttribute>(false);
            if (clRegister != null)
                return clRegister.Name;
            if (iType.IsNested)
                return JavaName(iType.DeclaringType) + "$" + iType.Name;
            return (iType.Namespace ?? string.Empty).ToLowerInvariant().Replace('.', '/') + "/" + iType.Name;
        }

        /// <summary>
        /// The JNI type descriptor of a C# type.
        /// </summary>
        static string Descriptor(Type iType)
        {
            if (iType == typeof(void)) return "V";
            if (iType == typeof(bool)) return "Z";
            if (iType == typeof(sbyte)) return "B";
            if (iType == typeof(char)) return "C";
            if (iType == typeof(short)) return "S";
            if (iType == typeof(int)) return "I";
            if (iType == typeof(long)) return "J";
            if (iType == typeof(float)) return "F";
            if (iType == typeof(double)) return "D";
            if (iType.IsArray)
                return "[" + Descriptor(iType.GetElementType());
            return "L" + JavaName(iType) + ";";
        }

        static string Signature(MethodBase iMethod)
        {
            string sParameters = string.Concat(iMethod.GetParameters().Select(p => Descriptor(p.ParameterType)));
            MethodInfo clrMethod = iMethod as MethodInfo;
            return "(" + sParameters + ")" + Descriptor(clrMethod != null ? clrMethod.ReturnType : typeof(void));
        }

        // Member ids

        public static IntPtr GetMethodID(IntPtr iClass, string iName, string iSignature)
        {
            return MemberId(iClass, iName, iSignature, false);
        }

        public static IntPtr GetStaticMethodID(IntPtr iClass, string iName, string iSignature)
        {
            return MemberId(iClass, iName, iSignature, true);
        }

        public static IntPtr GetStaticFieldID(IntPtr iClass, string iName, string iSignature)
        {
            JavaClass clClass = (JavaClass)Target(iClass);
            FieldInfo clrField = clClass.Type == null ? null : clClass.Type.GetField(iName, BindingFlags.Public | BindingFlags.Static);
            if (clrField == null || Descriptor(clrField.FieldType) != iSignature)
                throw new MissingFieldException(clClass.Name, iName + " " + iSignature);
            return NewHandle(clrField);
        }

        static IntPtr MemberId(IntPtr iClass, string iName, string iSignature, bool iStatic)
        {
            JavaClass clClass = (JavaClass)Target(iClass);
            BindingFlags eFlags = BindingFlags.Public | (iStatic ? BindingFlags.Static : BindingFlags.Instance);
            IEnumerable<MethodBase> lMethods = clClass.Type == null ? Enumerable.Empty<MethodBase>()
                : iName == "<init>" ? clClass.Type.GetConstructors(eFlags) : clClass.Type.GetMethods(eFlags).Where(m => m.Name == iName);
            MethodBase clrMethod = lMethods.FirstOrDefault(m => Signature(m) == iSignature);
            if (clrMethod == null)
                throw new MissingMethodException(clClass.Name, iName + iSignature);
            return NewHandle(clrMethod);
        }

        // Calls

        /// <summary>
        /// Calls the Java-side member with the arguments, each JValue read as its parameter's
        /// type asks, as JNI does.
        /// </summary>
        static object Invoke(IntPtr iObject, IntPtr iMethod, JValue[] iArgs)
        {
            MethodBase clrMethod = (MethodBase)Target(iMethod);
            ParameterInfo[] arParameters = clrMethod.GetParameters();
            object[] arArgs = new object[arParameters.Length];
            for (int i = 0; i < arArgs.Length; i++)
                arArgs[i] = iArgs[i].ToObject(arParameters[i].ParameterType);
            try
            {
                if (clrMethod is ConstructorInfo)
                    return ((ConstructorInfo)clrMethod).Invoke(arArgs);
                return clrMethod.Invoke(clrMethod.IsStatic ? null : Target(iObject), arArgs);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static void CallVoidMethod(IntPtr iObject, IntPtr iMethod, params JValue[] iArgs)
        {
            Invoke(iObject, iMethod, iArgs);
        }

        public static int CallIntMethod(IntPtr iObject, IntPtr iMethod, params JValue[] iArgs)
        {
            return (int)Invoke(iObject, iMethod, iArgs);
        }

        public static bool CallBooleanMethod(IntPtr iObject, IntPtr iMethod, params JValue[] iArgs)
        {
            return (bool)Invoke(iObject, iMethod, iArgs);
        }

        public static IntPtr CallObjectMethod(IntPtr iObject, IntPtr iMethod, params JValue[] iArgs)
        {
            return ToHandle(Invoke(iObject, iMethod, iArgs));
        }

        // No Java-side class has a subclass, so a nonvirtual call runs the same body.

        public static void CallNonvirtualVoidMethod(IntPtr iObject, IntPtr iClass, IntPtr iMethod, params JValue[] iArgs)
        {
            Invoke(iObject, iMethod, iArgs);
        }

        public static int CallNonvirtualIntMethod(IntPtr iObject, IntPtr iClass, IntPtr iMethod, params JValue[] iArgs)
        {
            return (int)Invoke(iObject, iMethod, iArgs);
        }

        public static bool CallNonvirtualBooleanMethod(IntPtr iObject, IntPtr iClass, IntPtr iMethod, params JValue[] iArgs)
        {
            return (bool)Invoke(iObject, iMethod, iArgs);
        }

        public static IntPtr CallNonvirtualObjectMethod(IntPtr iObject, IntPtr iClass, IntPtr iMethod, params JValue[] iArgs)
        {
            return ToHandle(Invoke(iObject, iMethod, iArgs));
        }

        public static void CallStaticVoidMethod(IntPtr iClass, IntPtr iMethod, params JValue[] iArgs)
        {
            Invoke(IntPtr.Zero, iMethod, iArgs);
        }

        public static IntPtr CallStaticObjectMethod(IntPtr iClass, IntPtr iMethod, params JValue[] iArgs)
        {
            return ToHandle(Invoke(IntPtr.Zero, iMethod, iArgs));
        }

        // Static fields

        public static int GetStaticIntField(IntPtr iClass, IntPtr iField)
        {
            return (int)((FieldInfo)Target(iField)).GetValue(null);
        }

        public static IntPtr GetStaticObjectField(IntPtr iClass, IntPtr iField)
        {
            return ToHandle(((FieldInfo)Target(iField)).GetValue(null));
        }

        public static void SetStaticField(IntPtr iClass, IntPtr iField, int iValue)
        {
            ((FieldInfo)Target(iField)).SetValue(null, iValue);
        }

        // Strings and arrays

        public static string GetString(IntPtr iString, JniHandleOwnership iTransfer)
        {
            return (string)Target(iString);
        }

        public static IntPtr NewString(string iText)
        {
            return NewHandle(iText);
        }

        public static Array GetArray(IntPtr iArray, JniHandleOwnership iTransfer, Type iElementType)
        {
            Array arJava = (Array)Target(iArray);
            if (arJava == null)
                return null;
            Array arManaged = Array.CreateInstance(iElementType, arJava.Length);
            for (int i = 0; i < arJava.Length; i++)
                arManaged.SetValue(ToManaged(arJava.GetValue(i), iElementType), i);
            return arManaged;
        }

        // References: a handle stands for its object for the life of the process, so a new
        // reference is the same handle and deleting one leaves the object known.

        public static IntPtr NewGlobalRef(IntPtr iObject)
        {
            return iObject;
        }

        public static void DeleteGlobalRef(IntPtr iObject)
        {
        }

        public static void DeleteLocalRef(IntPtr iObject)
        {
        }

        // Instances

        /// <summary>
        /// A new object of a Java-side class, made by the constructor given.
        /// </summary>
        public static IntPtr StartCreateInstance(IntPtr iClass, IntPtr iConstructor, params JValue[] iArgs)
        {
            return NewHandle(Invoke(IntPtr.Zero, iConstructor, iArgs));
        }

        /// <summary>
        /// A new object of the named class: of its Java-side type when there is one, otherwise
        /// the Java object of a managed type, whose peer the managed constructor binds.
        /// </summary>
        public static IntPtr StartCreateInstance(string iClassName, string iSignature, params JValue[] iArgs)
        {
            IntPtr pClass = FindClass(iClassName);
            if (((JavaClass)Target(pClass)).Type == null)
                return NewHandle(new PeerSlot());
            return StartCreateInstance(pClass, GetMethodID(pClass, "<init>", iSignature), iArgs);
        }

        /// <summary>
        /// The Java object of a managed subclass: the managed object itself, bound by SetHandle.
        /// </summary>
        public static IntPtr StartCreateInstance(Type iType, string iSignature, params JValue[] iArgs)
        {
            return NewHandle(new PeerSlot());
        }

        // StartCreateInstance made the whole object, so there is nothing left to finish.

        public static void FinishCreateInstance(IntPtr iInstance, string iSignature, params JValue[] iArgs)
        {
        }

        public static void FinishCreateInstance(IntPtr iInstance, IntPtr iClass, IntPtr iConstructor, params JValue[] iArgs)
        {
        }
    }
}
