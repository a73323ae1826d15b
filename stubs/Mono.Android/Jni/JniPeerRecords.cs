// Stand-in for the Java VM behind Java.Interop: there is no JVM, so each Java object is a record.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// The table of Java objects. A JNI handle is a number that names a record (its Java class name, its
    /// fields by "name.signature", and for strings, maps, lists and arrays their content); several handles
    /// may name one record, as local and global references do. Fields hold records, not handles.
    /// Public only for tests: <see cref="GetField"/>.
    /// </summary>
    public static class JniPeerRecords
    {
        internal sealed class Record
        {
            public string Class;
            public object Value;
            public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
            public WeakReference<IJavaObject> Peer;
        }

        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, Record> handles = new Dictionary<IntPtr, Record>();
        static readonly Dictionary<string, Record> classes = new Dictionary<string, Record>();
        static readonly ConcurrentDictionary<string, Type> peerTypes = new ConcurrentDictionary<string, Type>();
        static readonly ConcurrentDictionary<Type, string> javaNames = new ConcurrentDictionary<Type, string>();
        static long last;

        /// <summary>
        /// Test hook: the value the Java field <paramref name="javaFieldName"/> ("name.signature", e.g.
        /// "duration.I") of the object behind <paramref name="handle"/> holds: a boxed primitive, a string
        /// for a Java string, the content of a map/list/array, else the object's managed peer. Throws
        /// KeyNotFoundException when nothing was ever stored under that name.
        /// </summary>
        public static object GetField(IntPtr handle, string javaFieldName)
        {
            object value;
            lock (gate)
                value = Get(handle).Fields[javaFieldName];
            return value is Record r ? r.Value ?? Java.Lang.Object.GetObject<Java.Lang.Object>(NewHandle(r), JniHandleOwnership.TransferLocalRef) : value;
        }

        internal static IntPtr NewObject(string javaClass, object value = null)
            => NewHandle(new Record { Class = javaClass, Value = value });

        internal static IntPtr NewHandle(Record record)
        {
            lock (gate) {
                var handle = (IntPtr) (++last);
                handles[handle] = record;
                return handle;
            }
        }

        internal static Record Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
                return handles.TryGetValue(handle, out var record) ? record
                    : throw new ArgumentException("No Java object has the JNI handle 0x" + handle.ToString("x") + ".", nameof(handle));
        }

        internal static void Delete(IntPtr handle)
        {
            lock (gate)
                handles.Remove(handle);
        }

        /// <summary>The record of the java.lang.Class object for a class; its Value is the class name.</summary>
        internal static Record ClassOf(string javaClass)
        {
            lock (gate) {
                if (!classes.TryGetValue(javaClass, out var record))
                    classes[javaClass] = record = new Record { Class = "java/lang/Class", Value = javaClass };
                return record;
            }
        }

        internal static object Load(IntPtr handle, string field)
        {
            lock (gate)
                return Get(handle).Fields.TryGetValue(field, out var value) ? value : null;
        }

        internal static void Store(IntPtr handle, string field, object value)
        {
            lock (gate)
                Get(handle).Fields[field] = value;
        }

        internal static JniObjectReference LoadObject(IntPtr handle, string field)
            => Load(handle, field) is Record r ? new JniObjectReference(NewHandle(r)) : default;

        internal static void StoreObject(IntPtr handle, string field, JniObjectReference value)
            => Store(handle, field, Get(value.Handle));

        /// <summary>
        /// Binds a managed peer to the record behind <paramref name="handle"/> and returns the handle the peer
        /// keeps: the given one when ownership is transferred, else a new reference of its own.
        /// </summary>
        internal static IntPtr Adopt(IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
        {
            var record = Get(handle);
            if (record == null)
                return IntPtr.Zero;
            lock (gate)
                record.Peer = new WeakReference<IJavaObject>(peer);
            return transfer == JniHandleOwnership.DoNotTransfer ? NewHandle(record) : handle;
        }

        /// <summary>Drops a disposed peer's handle and its binding to the record.</summary>
        internal static void Release(IJavaObject peer, IntPtr handle)
        {
            var record = Get(handle);
            if (record == null)
                return;
            lock (gate) {
                if (record.Peer != null && record.Peer.TryGetTarget(out var bound) && bound == peer)
                    record.Peer = null;
                handles.Remove(handle);
            }
        }

        internal static IJavaObject PeerOf(Record record)
        {
            lock (gate)
                return record.Peer != null && record.Peer.TryGetTarget(out var peer) ? peer : null;
        }

        internal static void RegisterType(string javaClass, Type managedType)
            => peerTypes.TryAdd(javaClass, managedType);

        /// <summary>The managed type to wrap a record in when asked for <paramref name="wanted"/>.</summary>
        internal static Type PeerType(Type wanted, string javaClass)
        {
            if (peerTypes.TryGetValue(javaClass, out var type) && wanted.IsAssignableFrom(type) && !type.IsAbstract)
                return type;
            if (!wanted.IsInterface && !wanted.IsAbstract)
                return wanted;
            return wanted.Assembly.GetType(wanted.FullName + "Invoker")
                ?? throw new InvalidCastException("No managed type wraps Java class " + javaClass + " as " + wanted.FullName + ".");
        }

        /// <summary>The Java class a managed type stands for: the nearest [Register] name up its base chain.</summary>
        internal static string JavaName(Type type)
            => javaNames.GetOrAdd(type, t => {
                for (; t != null; t = t.BaseType)
                    if (t.GetCustomAttribute<RegisterAttribute>(false) is { } register)
                        return register.Name;
                return "java/lang/Object";
            });

        /// <summary>Whether the object is of the class or of a managed type registered as it or as one of its subtypes.</summary>
        internal static bool IsInstanceOf(Record record, string javaClass)
        {
            if (record.Class == javaClass)
                return true;
            var type = PeerOf(record)?.GetType();
            if (type == null && !peerTypes.TryGetValue(record.Class, out type))
                return false;
            foreach (var t in type.GetInterfaces())
                if (t.GetCustomAttribute<RegisterAttribute>(false)?.Name == javaClass)
                    return true;
            for (; type != null; type = type.BaseType)
                if (type.GetCustomAttribute<RegisterAttribute>(false)?.Name == javaClass)
                    return true;
            return false;
        }

        /// <summary>A Java call: written to stdout as "JNI: class.member signature"; the caller returns the default.</summary>
        internal static void Trace(string javaClass, string encodedMember)
        {
            int dot = encodedMember.IndexOf('.');
            Console.WriteLine("JNI: " + javaClass + "." + encodedMember.Substring(0, dot) + " " + encodedMember.Substring(dot + 1));
        }
    }
}
