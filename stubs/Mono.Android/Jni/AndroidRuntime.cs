// Stand-in for Mono.Android's JNI bridge in Android.Runtime (JNIEnv, JValue, JavaDictionary, JavaList, Register) over JniPeerRecords.
using System;
using System.Collections;
using System.Collections.Concurrent;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method
        | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }

    public partial class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>No Java code calls back here, so the marshalling wrapper is the delegate itself.</summary>
    public static partial class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>One argument of a JNIEnv call; only carried, as no Java code runs.</summary>
    public partial struct JValue
    {
        readonly long value;

        public JValue(bool value) => this.value = value ? 1 : 0;

        public JValue(int value) => this.value = value;

        public JValue(IntPtr value) => this.value = (long) value;
    }

    /// <summary>
    /// JNI on the record table: a handle names a record (see JniPeerRecords); strings, classes and arrays are
    /// records too. CallVoidMethod writes "JNI: class.name signature" to stdout.
    /// </summary>
    public static partial class JNIEnv
    {
        static readonly ConcurrentDictionary<IntPtr, (string Class, string Member)> methods = new ConcurrentDictionary<IntPtr, (string, string)>();
        static long lastMethod;

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return null;
            var text = JniPeerRecords.Get(value).Value as string;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniPeerRecords.Delete(value);
            return text;
        }

        public static IntPtr NewString(string text)
            => text == null ? IntPtr.Zero : JniPeerRecords.NewObject("java/lang/String", text);

        public static void DeleteLocalRef(IntPtr handle) => JniPeerRecords.Delete(handle);

        public static IntPtr NewGlobalRef(IntPtr jobject)
            => jobject == IntPtr.Zero ? IntPtr.Zero : JniPeerRecords.NewHandle(JniPeerRecords.Get(jobject));

        public static void DeleteGlobalRef(IntPtr jobject) => JniPeerRecords.Delete(jobject);

        public static IntPtr ToLocalJniHandle(IJavaObject value)
            => value == null ? IntPtr.Zero : NewGlobalRef(value.Handle);

        public static IntPtr GetObjectClass(IntPtr jobject)
            => JniPeerRecords.NewHandle(JniPeerRecords.ClassOf(JniPeerRecords.Get(jobject).Class));

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
            => JniPeerRecords.IsInstanceOf(JniPeerRecords.Get(obj), (string) JniPeerRecords.Get(clazz).Value);

        public static string GetClassNameFromInstance(IntPtr jobject)
            => JniPeerRecords.Get(jobject).Class.Replace('/', '.');

        /// <summary>
        /// Each call gets a new id, even for the same method, and an unknown name is not rejected;
        /// JNI gives one fixed id per method and throws for a method the class lacks.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            var id = (IntPtr) System.Threading.Interlocked.Increment(ref lastMethod);
            methods[id] = ((string) JniPeerRecords.Get(kls).Value, name + "." + signature);
            return id;
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            // The object and the arguments are ignored, and no Java code runs.
            var method = methods[jmethod];
            JniPeerRecords.Trace(method.Class, method.Member);
        }

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
            => JniPeerRecords.NewObject(jniClassName);

        /// <summary>
        /// Empty, so no Java constructor runs and its arguments are dropped; the new record's
        /// fields start empty, where real JNI runs the constructor.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        /// <summary>
        /// Even a primitive T gets an object-array class: for int, JavaName finds no [Register] up
        /// the chain int, ValueType, Object, so the class is "[Ljava/lang/Object;", where JNI makes
        /// an "[I" array.
        /// </summary>
        public static IntPtr NewArray<T>(T[] array)
            => array == null ? IntPtr.Zero : JniPeerRecords.NewObject("[L" + JniPeerRecords.JavaName(typeof(T)) + ";", array.Clone());

        public static void CopyArray<T>(IntPtr src, T[] dest)
            => Array.Copy((Array) JniPeerRecords.Get(src).Value, dest, dest.Length);
    }

    /// <summary>A java.util.Map: its record holds the entries; FromJniHandle gives that live table.</summary>
    public partial class JavaDictionary
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var map = (IDictionary) JniPeerRecords.Get(handle).Value;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniPeerRecords.Delete(handle);
            return map;
        }

        /// <summary>A new java.util.HashMap holding a copy of the entries.</summary>
        public static IntPtr ToLocalJniHandle(IDictionary dictionary)
            => dictionary == null ? IntPtr.Zero : JniPeerRecords.NewObject("java/util/HashMap", new Hashtable(dictionary));
    }

    /// <summary>A java.util.List: its record holds the items; FromJniHandle gives that live list.</summary>
    public partial class JavaList
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var list = (IList) JniPeerRecords.Get(handle).Value;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniPeerRecords.Delete(handle);
            return list;
        }

        /// <summary>A new java.util.ArrayList holding a copy of the items.</summary>
        public static IntPtr ToLocalJniHandle(IList list)
            => list == null ? IntPtr.Zero : JniPeerRecords.NewObject("java/util/ArrayList", new ArrayList(list));
    }
}
