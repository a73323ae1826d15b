// Stand-in for Java.Interop (JNI references, argument values, peer members) over the record table of JniPeerRecords.
using System;

namespace Java.Interop
{
    public enum JniObjectReferenceType
    {
        /// <summary>
        /// Invalid is the only value, so every reference here has that type; Java.Interop also
        /// defines Local, Global and WeakGlobal.
        /// </summary>
        Invalid = 0,
    }

    public partial struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
            Type = type;
        }

        public IntPtr Handle { get; }

        public JniObjectReferenceType Type { get; }
    }

    /// <summary>One argument of a Java call; the calls reach no Java code, so the value is only carried.</summary>
    public partial struct JniArgumentValue
    {
        readonly long value;

        public JniArgumentValue(bool value) => this.value = value ? 1 : 0;

        public JniArgumentValue(int value) => this.value = value;

        public JniArgumentValue(long value) => this.value = value;

        public JniArgumentValue(IntPtr value) => this.value = (long) value;
    }

    public partial interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }

        JniPeerMembers JniPeerMembers { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed partial class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    /// <summary>A Java class; its PeerReference is a handle to the class's java.lang.Class record (which also holds the static fields).</summary>
    public sealed partial class JniType
    {
        public JniType(string classname)
        {
            Name = classname;
            // Any class name is accepted, and each JniType gets a handle of its own; Java.Interop
            // looks the class up in the VM and throws for one it lacks.
            PeerReference = new JniObjectReference(JniPeerRecords.NewHandle(JniPeerRecords.ClassOf(classname)));
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }

    /// <summary>
    /// The members of one Java class. Fields are kept in the records under their encoded member
    /// "name.signature"; a method call writes "JNI: class.name signature" to stdout and returns the default.
    /// </summary>
    public partial class JniPeerMembers
    {
        JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerRecords.RegisterType(jniPeerTypeName, managedPeerType);
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields();
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType => jniPeerType ??= new JniType(JniPeerTypeName);

        public JniInstanceMethods InstanceMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniStaticFields StaticFields { get; }

        public sealed partial class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members) => this.members = members;

            /// <summary>Creates a record of the Java class that <paramref name="declaringType"/> is registered as.</summary>
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
                => new JniObjectReference(JniPeerRecords.NewObject(JniPeerRecords.JavaName(declaringType)));

            /// <summary>
            /// Empty: no Java constructor runs and the parameters are dropped, where Java.Interop
            /// invokes the constructor on the new object here.
            /// </summary>
            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            /// <summary>
            /// The target object and its arguments are ignored; only the class and the member reach
            /// stdout.
            /// </summary>
            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => JniPeerRecords.Trace(members.JniPeerTypeName, encodedMember);

            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Call<bool>(encodedMember);

            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Call<int>(encodedMember);

            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Call<long>(encodedMember);

            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Call<JniObjectReference>(encodedMember);

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => JniPeerRecords.Trace(members.JniPeerTypeName, encodedMember);

            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Call<int>(encodedMember);

            public unsafe long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Call<long>(encodedMember);

            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Call<JniObjectReference>(encodedMember);

            T Call<T>(string encodedMember)
            {
                JniPeerRecords.Trace(members.JniPeerTypeName, encodedMember);
                return default;
            }
        }

        public sealed partial class JniInstanceFields
        {
            internal JniInstanceFields()
            {
            }

            /// <summary>
            /// Any encodedMember is accepted and reads false until set; in Java.Interop, looking up
            /// a field the class does not declare throws.
            /// </summary>
            public bool GetBooleanValue(string encodedMember, IJavaPeerable self)
                => JniPeerRecords.Load(self.PeerReference.Handle, encodedMember) is bool value && value;

            public int GetInt32Value(string encodedMember, IJavaPeerable self)
                => JniPeerRecords.Load(self.PeerReference.Handle, encodedMember) is int value ? value : 0;

            public long GetInt64Value(string encodedMember, IJavaPeerable self)
                => JniPeerRecords.Load(self.PeerReference.Handle, encodedMember) is long value ? value : 0;

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
                => JniPeerRecords.LoadObject(self.PeerReference.Handle, encodedMember);

            public void SetValue(string encodedMember, IJavaPeerable self, bool value)
                => JniPeerRecords.Store(self.PeerReference.Handle, encodedMember, value);

            public void SetValue(string encodedMember, IJavaPeerable self, int value)
                => JniPeerRecords.Store(self.PeerReference.Handle, encodedMember, value);

            public void SetValue(string encodedMember, IJavaPeerable self, long value)
                => JniPeerRecords.Store(self.PeerReference.Handle, encodedMember, value);

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
                => JniPeerRecords.StoreObject(self.PeerReference.Handle, encodedMember, value);
        }

        public sealed partial class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members) => this.members = members;

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
                => JniPeerRecords.Trace(members.JniPeerTypeName, encodedMember);

            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JniPeerRecords.Trace(members.JniPeerTypeName, encodedMember);
                return false;
            }

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JniPeerRecords.Trace(members.JniPeerTypeName, encodedMember);
                return default;
            }
        }

        /// <summary>Static fields live in the fields of the class's java.lang.Class record.</summary>
        public sealed partial class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members) => this.members = members;

            IntPtr Class => members.JniPeerType.PeerReference.Handle;

            public int GetInt32Value(string encodedMember)
                => JniPeerRecords.Load(Class, encodedMember) is int value ? value : 0;

            public long GetInt64Value(string encodedMember)
                => JniPeerRecords.Load(Class, encodedMember) is long value ? value : 0;

            public JniObjectReference GetObjectValue(string encodedMember)
                => JniPeerRecords.LoadObject(Class, encodedMember);

            public void SetValue(string encodedMember, JniObjectReference value)
                => JniPeerRecords.StoreObject(Class, encodedMember, value);
        }
    }
}
