// Stand-in of Java.Interop.JniPeerMembers and JniType: the members of a bound Java class, called by
// "name.signature" id. A virtual call goes to the object's own Java class, unless the peer is a
// managed subclass of the binding (its base call), which goes to the bound class's method.
using System;
using Jvm;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        readonly string jniPeerTypeName;
        JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            this.jniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public JniType JniPeerType => jniPeerType ??= JavaVM.FromManaged(() => new JniType(jniPeerTypeName));

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        JavaClass Class => JniPeerType.Class;

        static object Target(IJavaPeerable self) => JavaVM.Deref(self.PeerReference.Handle);

        /// <summary>Where a call starts: the object's class, or the bound class for a base call.</summary>
        static JavaClass Start(IJavaPeerable self, bool virtualCall)
        {
            var target = Target(self);
            if (virtualCall || !(self is Java.Lang.Object peer) || peer.PeerThresholdType == self.GetType())
                return JavaVM.ClassOf(target);
            return self.JniPeerMembers.Class;
        }

        static JniObjectReference Reference(object value) => new JniObjectReference(JavaVM.NewRef(value));

        /// <summary>
        /// Only void, object, bool, int and long calls exist here; Java.Interop's
        /// JniInstanceMethods also has byte, char, short, float and double ones.
        /// </summary>
        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

            /// <summary>
            /// A new Java object for a new peer: of the bound class, or for a managed subclass, of
            /// that subclass's Java side.
            /// </summary>
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var args = JavaVM.Arguments(constructorSignature, parameters);
                return JavaVM.FromManaged(() =>
                {
                    var cls = declaringType == members.ManagedPeerType ? members.Class : JavaVM.ClassFor(declaringType);
                    return Reference(JavaVM.New(cls, constructorSignature, args));
                });
            }

            /// <summary>
            /// Empty, because StartCreateInstance here already runs the Java constructor; in
            /// Java.Interop this method can run the constructor on an object that was allocated
            /// without one.
            /// </summary>
            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            unsafe object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters, bool virtualCall)
            {
                var args = JavaVM.Arguments(encodedMember.Substring(encodedMember.IndexOf('.') + 1), parameters);
                return JavaVM.FromManaged(() => JavaVM.Invoke(Target(self), Start(self, virtualCall), encodedMember, args));
            }

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                Invoke(encodedMember, self, parameters, false);

            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                Reference(Invoke(encodedMember, self, parameters, false));

            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                (bool)Invoke(encodedMember, self, parameters, false);

            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                (int)Invoke(encodedMember, self, parameters, false);

            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                (long)Invoke(encodedMember, self, parameters, false);

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                Invoke(encodedMember, self, parameters, true);

            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                Reference(Invoke(encodedMember, self, parameters, true));

            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                (bool)Invoke(encodedMember, self, parameters, true);

            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                (int)Invoke(encodedMember, self, parameters, true);

            public unsafe long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                (long)Invoke(encodedMember, self, parameters, true);
        }

        /// <summary>
        /// Only void, object and bool static calls exist here, fewer than Java.Interop's
        /// JniStaticMethods, which covers every Java return type.
        /// </summary>
        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members) { this.members = members; }

            unsafe object Invoke(string encodedMember, JniArgumentValue* parameters)
            {
                var args = JavaVM.Arguments(encodedMember.Substring(encodedMember.IndexOf('.') + 1), parameters);
                return JavaVM.FromManaged(() => JavaVM.Invoke(null, members.Class, encodedMember, args));
            }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) =>
                Reference(Invoke(encodedMember, parameters));

            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) =>
                (bool)Invoke(encodedMember, parameters);
        }

        /// <summary>
        /// Gets and sets only bool, int, long and object fields, unlike Java.Interop's
        /// JniInstanceFields, which also handles byte, char, short, float and double.
        /// </summary>
        public sealed class JniInstanceFields
        {
            readonly JniPeerMembers members;

            internal JniInstanceFields(JniPeerMembers members) { this.members = members; }

            object Get(string encodedMember, IJavaPeerable self) =>
                JavaVM.FromManaged(() => JavaVM.GetField(Target(self), members.Class, encodedMember));

            void Set(string encodedMember, IJavaPeerable self, object value) =>
                JavaVM.FromManaged(() => { JavaVM.SetField(Target(self), members.Class, encodedMember, value); return 0; });

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => Reference(Get(encodedMember, self));

            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => (bool)Get(encodedMember, self);

            public int GetInt32Value(string encodedMember, IJavaPeerable self) => (int)Get(encodedMember, self);

            public long GetInt64Value(string encodedMember, IJavaPeerable self) => (long)Get(encodedMember, self);

            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, long value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) =>
                Set(encodedMember, self, JavaVM.Deref(value.Handle));
        }

        /// <summary>
        /// Only object values can be read here; Java.Interop's JniStaticFields also reads primitive
        /// fields and sets static fields.
        /// </summary>
        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members) { this.members = members; }

            public JniObjectReference GetObjectValue(string encodedMember) =>
                Reference(JavaVM.FromManaged(() => JavaVM.GetField(null, members.Class, encodedMember)));
        }
    }

    public sealed class JniType
    {
        public JniType(string classname)
        {
            Class = JavaVM.FindClass(classname) ?? throw JavaVM.NoClass(classname);
            PeerReference = new JniObjectReference(JavaVM.NewRef(Class));
        }

        internal JavaClass Class { get; }

        public JniObjectReference PeerReference { get; }
    }
}
