/*
 * Gives managed code access to the Java class com/twilio/chat/Message and its nested Media,
 * Options, Type and UpdateReason classes through JNI. Each wrapper keeps one static
 * JniPeerMembers, keyed by its exact Java class name. Every property or method calls into Java by
 * a "name.signature" key. Returned local references are handed to GetObject, JNIEnv.GetString or
 * JNIEnv.GetArray with TransferLocalRef, so the wrapper takes them over and frees them. String and
 * stream arguments become JNI local references that are deleted in finally blocks.
 * Message.InvokeOptions starts an Options object, and its With* calls each return the next Options
 * for chaining.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat
{
    [Register("com/twilio/chat/Message", DoNotGenerateAcw = true)]
    public sealed class Message : Java.Lang.Object, IDisposable
    {
        /// <summary>
        /// Caches the class and method lookups for every call on Message. The string must match the
        /// Java binary class name exactly, because each later "name.signature" key is resolved
        /// against it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/chat/Message", typeof(Message));

        /// <summary>
        /// Raw JNI class handle taken from the shared _members table, so it is looked up once and
        /// not per call.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object the member table of this wrapper, so instance calls
        /// resolve against com/twilio/chat/Message rather than java/lang/Object.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this wrapper's Java class and managed type to
        /// the base class, which compares them with the runtime type of the instance.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object. transfer tells the base constructor
        /// whether to take over, copy or leave alone the incoming reference.
        /// </summary>
        internal Message(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public unsafe JsonAttributes Attributes
        {
            [Register("getAttributes", "()Lcom/twilio/chat/Attributes;", "")]
            get
            {
                // InvokeAbstractObjectMethod makes a virtual call with no arguments (null args)
                // and returns a JNI local reference.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getAttributes.()Lcom/twilio/chat/Attributes;", this, null);
                // TransferLocalRef lets GetObject adopt the local reference and release it once
                // the managed peer exists. A Java null comes back as IntPtr.Zero and maps to a C#
                // null.
                return GetObject<JsonAttributes>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string Author
        {
            [Register("getAuthor", "()Ljava/lang/String;", "")]
            get
            {
                // Same call pattern as Attributes, but the result is a java.lang.String rather
                // than a wrapped object.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getAuthor.()Ljava/lang/String;", this, null);
                // JNIEnv.GetString copies the Java characters into a new .NET string and deletes
                // the local reference, so the returned string does not depend on the Java object.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Channel Channel
        {
            [Register("getChannel", "()Lcom/twilio/chat/Channel;", "")]
            get
            {
                // The channel comes back as a Channel peer built from the returned reference, not
                // from ChannelSid, so the two properties make separate JNI calls.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getChannel.()Lcom/twilio/chat/Channel;", this, null);
                return GetObject<Channel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string ChannelSid
        {
            [Register("getChannelSid", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getChannelSid.()Ljava/lang/String;", this, null);
                // Only the identifier text is copied here. Use Channel when the object itself is
                // needed.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string DateCreated
        {
            [Register("getDateCreated", "()Ljava/lang/String;", "")]
            get
            {
                // Returns the creation time exactly as the Java getter formats it, as text.
                // DateCreatedAsDate gives the same moment as a java.util.Date.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getDateCreated.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Java.Util.Date DateCreatedAsDate
        {
            [Register("getDateCreatedAsDate", "()Ljava/util/Date;", "")]
            get
            {
                // The result is wrapped as a Java.Util.Date peer, not converted to
                // System.DateTime, so callers read it through the Java Date API.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getDateCreatedAsDate.()Ljava/util/Date;", this, null);
                return GetObject<Java.Util.Date>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe bool HasMedia
        {
            [Register("hasMedia", "()Z", "")]
            get
            {
                // A primitive boolean ("()Z") is returned by value, so there is no reference to
                // adopt or release, unlike the object getters.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod("hasMedia.()Z", this, null);
            }
        }

        public unsafe Message.MessageMedia Media
        {
            [Register("getMedia", "()Lcom/twilio/chat/Message$Media;", "")]
            get
            {
                // The "$" in Message$Media is the JNI name for the nested Java class that
                // MessageMedia wraps. A null result from Java yields null here.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getMedia.()Lcom/twilio/chat/Message$Media;", this, null);
                return GetObject<Message.MessageMedia>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Member Member
        {
            [Register("getMember", "()Lcom/twilio/chat/Member;", "")]
            get
            {
                // Member comes back as a peer object. MemberSid returns only its identifier as a
                // copied string.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getMember.()Lcom/twilio/chat/Member;", this, null);
                return GetObject<Member>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string MemberSid
        {
            [Register("getMemberSid", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getMemberSid.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string MessageBody
        {
            [Register("getMessageBody", "()Ljava/lang/String;", "")]
            get
            {
                // Each read is a fresh JNI call and string copy. Cache the value locally if you
                // read it in a loop.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getMessageBody.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe long MessageIndex
        {
            [Register("getMessageIndex", "()J", "")]
            get
            {
                // The Java "J" (long) maps directly to a 64-bit C# long, so no narrowing or
                // conversion happens.
                return _members.InstanceMethods.InvokeAbstractInt64Method("getMessageIndex.()J", this, null);
            }
        }

        public unsafe Messages Messages
        {
            [Register("getMessages", "()Lcom/twilio/chat/Messages;", "")]
            get
            {
                // Gives the Messages object linked to this message, wrapped as a managed peer.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getMessages.()Lcom/twilio/chat/Messages;", this, null);
                return GetObject<Messages>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string Sid
        {
            [Register("getSid", "()Ljava/lang/String;", "")]
            get
            {
                // The identifier is copied into a .NET string, and the Java local reference is
                // released by GetString.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getSid.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Message.MessageType Type
        {
            [Register("getType", "()Lcom/twilio/chat/Message$Type;", "")]
            get
            {
                // Returns the peer for one of the Java enum constants, such as MessageType.Text or
                // MessageType.Media.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getType.()Lcom/twilio/chat/Message$Type;", this, null);
                return GetObject<Message.MessageType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Because the class lists IDisposable again, a using block or a cast to IDisposable
        /// reaches this method, while a call through a Java.Lang.Object reference reaches the base
        /// Dispose instead.
        /// </summary>
        [Register("dispose", "()V", "")]
        public new unsafe void Dispose()
        {
            // The only step is the Java dispose() call. The managed peer and its handle are not
            // released here.
            _members.InstanceMethods.InvokeAbstractVoidMethod("dispose.()V", this, null);
        }

        [Register("options", "()Lcom/twilio/chat/Message$Options;", "")]
        public static unsafe Message.Options InvokeOptions()
        {
            // Static call on the Java class, with no instance and no arguments. The result is an
            // Options object to configure with the With* methods.
            var result = _members.StaticMethods.InvokeObjectMethod("options.()Lcom/twilio/chat/Message$Options;", null);
            return GetObject<Message.Options>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("setAttributes", "(Lcom/twilio/chat/Attributes;Lcom/twilio/chat/StatusListener;)V", "")]
        public unsafe void SetAttributes(JsonAttributes attributes, StatusListener listener)
        {
            // stackalloc puts the two JNI arguments on the stack for this call only. Their order
            // must match the signature: attributes first, then listener.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // A null managed object is passed as IntPtr.Zero, which Java sees as null. A non-null
            // Handle is only borrowed for the call and is not released.
            args[0] = new JniArgumentValue(attributes == null ? IntPtr.Zero : attributes.Handle);
            args[1] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            // Returns nothing. Any result the Java method reports goes through listener.
            _members.InstanceMethods.InvokeAbstractVoidMethod("setAttributes.(Lcom/twilio/chat/Attributes;Lcom/twilio/chat/StatusListener;)V", this, args);
        }

        [Register("updateMessageBody", "(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", "")]
        public unsafe void UpdateMessageBody(string body, StatusListener listener)
        {
            // NewString creates a JNI local reference that this method owns. A null body becomes a
            // Java null.
            IntPtr nativeBody = JNIEnv.NewString(body);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeBody);
                args[1] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
                // The body reference is passed first and the listener second, in the order of the
                // registered signature.
                _members.InstanceMethods.InvokeAbstractVoidMethod("updateMessageBody.(Ljava/lang/String;Lcom/twilio/chat/StatusListener;)V", this, args);
            }
            finally
            {
                // Runs even if the Java call throws. Without it, each call would leave a local
                // reference behind, and many calls in one native frame could fill the JNI local
                // reference table.
                JNIEnv.DeleteLocalRef(nativeBody);
            }
        }

        /// <summary>
        /// Wraps the nested Java class Message$Media. It is reached through Message.Media and
        /// exposes the file details and a download call.
        /// </summary>
        [Register("com/twilio/chat/Message$Media", DoNotGenerateAcw = true)]
        public sealed class MessageMedia : Java.Lang.Object
        {
            /// <summary>
            /// This is a separate member table from the outer Message one. Here "getSid" and
            /// "getType" resolve against Message$Media, not against Message.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/chat/Message$Media", typeof(Message.MessageMedia));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Like the outer constructor, this only wraps a Java reference that already exists.
            /// Callers get instances from Message.Media.
            /// </summary>
            internal MessageMedia(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public unsafe string FileName
            {
                [Register("getFileName", "()Ljava/lang/String;", "")]
                get
                {
                    // The file name is copied into a .NET string. A Java null maps to null.
                    var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getFileName.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe string Sid
            {
                [Register("getSid", "()Ljava/lang/String;", "")]
                get
                {
                    // Same key text as Message.Sid, but it is looked up on the Media class, so it
                    // returns the media identifier.
                    var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getSid.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe long Size
            {
                [Register("getSize", "()J", "")]
                get
                {
                    // The size comes back as a primitive 64-bit long, with no reference handling.
                    return _members.InstanceMethods.InvokeAbstractInt64Method("getSize.()J", this, null);
                }
            }

            public unsafe string Type
            {
                [Register("getType", "()Ljava/lang/String;", "")]
                get
                {
                    // Here getType returns a plain Java String, unlike Message.Type, which returns
                    // the MessageType enum peer.
                    var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getType.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("download", "(Ljava/io/OutputStream;Lcom/twilio/chat/StatusListener;Lcom/twilio/chat/ProgressListener;)V", "")]
            public unsafe void Download(System.IO.Stream stream, StatusListener status, ProgressListener progress)
            {
                // OutputStreamAdapter turns the .NET Stream into a local reference to a Java
                // OutputStream that Java can write into. This method owns that reference and frees
                // it below.
                IntPtr nativeStream = OutputStreamAdapter.ToLocalJniHandle(stream);
                try
                {
                    // Three arguments in signature order: the output stream, the status listener,
                    // then the progress listener. Null listeners are sent as Java null.
                    JniArgumentValue* args = stackalloc JniArgumentValue[3];
                    args[0] = new JniArgumentValue(nativeStream);
                    args[1] = new JniArgumentValue(status == null ? IntPtr.Zero : status.Handle);
                    args[2] = new JniArgumentValue(progress == null ? IntPtr.Zero : progress.Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod("download.(Ljava/io/OutputStream;Lcom/twilio/chat/StatusListener;Lcom/twilio/chat/ProgressListener;)V", this, args);
                }
                finally
                {
                    // Deletes only the adapter's local reference. The caller's System.IO.Stream is
                    // not closed or disposed here.
                    JNIEnv.DeleteLocalRef(nativeStream);
                }
            }
        }

        /// <summary>
        /// Builder for a new message's settings. Start it with Message.InvokeOptions, then call
        /// WithBody, WithAttributes, WithMedia and the rest in turn.
        /// </summary>
        [Register("com/twilio/chat/Message$Options", DoNotGenerateAcw = true)]
        public sealed class Options : Java.Lang.Object
        {
            /// <summary>
            /// Lookups here are against Message$Options, so the With* keys must match that class's
            /// signatures exactly.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/chat/Message$Options", typeof(Message.Options));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an Options reference returned by Java. There is no public constructor, so
            /// instances come from InvokeOptions or from a With* call.
            /// </summary>
            internal Options(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register("checkInvariant", "()V", "")]
            private unsafe void CheckInvariant()
            {
                _members.InstanceMethods.InvokeAbstractVoidMethod("checkInvariant.()V", this, null);
            }

            /// <summary>
            /// Each With* method returns the Options object that Java hands back. Chain on that
            /// returned value rather than on the receiver.
            /// </summary>
            [Register("withAttributes", "(Lcom/twilio/chat/Attributes;)Lcom/twilio/chat/Message$Options;", "")]
            public unsafe Message.Options WithAttributes(JsonAttributes attributes)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null attributes argument is passed as a Java null. A non-null Handle is
                // borrowed for the call and not released.
                args[0] = new JniArgumentValue(attributes == null ? IntPtr.Zero : attributes.Handle);
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withAttributes.(Lcom/twilio/chat/Attributes;)Lcom/twilio/chat/Message$Options;", this, args);
                return GetObject<Message.Options>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("withBody", "(Ljava/lang/String;)Lcom/twilio/chat/Message$Options;", "")]
            public unsafe Message.Options WithBody(string body)
            {
                // The body string becomes a local reference for this call only. A null body
                // becomes a Java null.
                IntPtr nativeBody = JNIEnv.NewString(body);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeBody);
                    var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withBody.(Ljava/lang/String;)Lcom/twilio/chat/Message$Options;", this, args);
                    // The return inside try still runs the finally block, so the body reference is
                    // deleted after GetObject adopts the result.
                    return GetObject<Message.Options>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeBody);
                }
            }

            [Register("withMedia", "(Ljava/io/InputStream;Ljava/lang/String;)Lcom/twilio/chat/Message$Options;", "")]
            public unsafe Message.Options WithMedia(System.IO.Stream @in, string mimeType)
            {
                // Creates two local references, an InputStream adapter over the .NET stream and
                // the MIME type string. Both are passed in that order and both are deleted in
                // finally.
                IntPtr nativeStream = InputStreamAdapter.ToLocalJniHandle(@in);
                IntPtr nativeMimeType = JNIEnv.NewString(mimeType);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeStream);
                    args[1] = new JniArgumentValue(nativeMimeType);
                    var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withMedia.(Ljava/io/InputStream;Ljava/lang/String;)Lcom/twilio/chat/Message$Options;", this, args);
                    return GetObject<Message.Options>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deletes the two references in reverse order of creation, though JNI does not
                    // require any order. The caller's Stream is not disposed.
                    JNIEnv.DeleteLocalRef(nativeStream);
                    JNIEnv.DeleteLocalRef(nativeMimeType);
                }
            }

            [Register("withMediaFileName", "(Ljava/lang/String;)Lcom/twilio/chat/Message$Options;", "")]
            public unsafe Message.Options WithMediaFileName(string filename)
            {
                // Same single-string pattern as WithBody: one local reference is created, passed,
                // then deleted in finally.
                IntPtr nativeFilename = JNIEnv.NewString(filename);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeFilename);
                    var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withMediaFileName.(Ljava/lang/String;)Lcom/twilio/chat/Message$Options;", this, args);
                    return GetObject<Message.Options>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeFilename);
                }
            }

            [Register("withMediaProgressListener", "(Lcom/twilio/chat/ProgressListener;)Lcom/twilio/chat/Message$Options;", "")]
            public unsafe Message.Options WithMediaProgressListener(ProgressListener listener)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The listener's handle is borrowed, not copied. Keep the managed listener alive
                // for as long as Java may call it back.
                args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("withMediaProgressListener.(Lcom/twilio/chat/ProgressListener;)Lcom/twilio/chat/Message$Options;", this, args);
                return GetObject<Message.Options>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Managed face of the Java enum Message$Type. Constants are read from Java static fields
        /// each time and are not cached in C#.
        /// </summary>
        [Register("com/twilio/chat/Message$Type", DoNotGenerateAcw = true)]
        public sealed class MessageType : Java.Lang.Enum
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/chat/Message$Type", typeof(Message.MessageType));

            [Register("MEDIA")]
            public static Message.MessageType Media
            {
                get
                {
                    // GetObjectValue reads the static field by the key "NAME.descriptor". The
                    // descriptor must be the enum's own type, or the field lookup fails.
                    var result = _members.StaticFields.GetObjectValue("MEDIA.Lcom/twilio/chat/Message$Type;");
                    return GetObject<Message.MessageType>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("TEXT")]
            public static Message.MessageType Text
            {
                get
                {
                    // Same read as Media, for the TEXT constant.
                    var result = _members.StaticFields.GetObjectValue("TEXT.Lcom/twilio/chat/Message$Type;");
                    return GetObject<Message.MessageType>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// JNI class handle for Message$Type, taken from its own member table.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The runtime uses this to wrap a constant that Java returns. Code does not create new
            /// enum values this way.
            /// </summary>
            internal MessageType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public unsafe int Value
            {
                [Register("getValue", "()I", "")]
                get
                {
                    // Returns the int that the Java getValue() gives for this constant. FromInt
                    // maps such an int back to a constant.
                    return _members.InstanceMethods.InvokeAbstractInt32Method("getValue.()I", this, null);
                }
            }

            [Register("fromInt", "(I)Lcom/twilio/chat/Message$Type;", "")]
            public static unsafe Message.MessageType FromInt(int value)
            {
                // A single int argument is passed by value, so no reference is created or deleted.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                // Static call, with no instance. What an unmatched int produces is up to the Java
                // fromInt method.
                var result = _members.StaticMethods.InvokeObjectMethod("fromInt.(I)Lcom/twilio/chat/Message$Type;", args);
                return GetObject<Message.MessageType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Message$Type;", "")]
            public static unsafe Message.MessageType ValueOf(string name)
            {
                // valueOf is the standard Java enum lookup by exact constant name, for example
                // "TEXT". An unknown name raises IllegalArgumentException on the Java side.
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeName);
                    var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Message$Type;", args);
                    return GetObject<Message.MessageType>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Frees the name's local reference whether the lookup succeeds or throws.
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            [Register("values", "()[Lcom/twilio/chat/Message$Type;", "")]
            public static unsafe Message.MessageType[] Values()
            {
                // values() returns the constants in declaration order, as a new Java array on each
                // call.
                var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/twilio/chat/Message$Type;", null);
                // JNIEnv.GetArray builds a managed array of peers from the Java array and releases
                // the array's local reference, so later changes to the array do not reach Java.
                return (Message.MessageType[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(Message.MessageType));
            }
        }

        /// <summary>
        /// Managed face of the Java enum Message$UpdateReason, which has the constants ATTRIBUTES
        /// and BODY. It follows the same access pattern as MessageType.
        /// </summary>
        [Register("com/twilio/chat/Message$UpdateReason", DoNotGenerateAcw = true)]
        public sealed class UpdateReason : Java.Lang.Enum
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/twilio/chat/Message$UpdateReason", typeof(Message.UpdateReason));

            [Register("ATTRIBUTES")]
            public static Message.UpdateReason Attributes
            {
                get
                {
                    // Reads the ATTRIBUTES static field by its name and descriptor key, then
                    // adopts the returned local reference.
                    var result = _members.StaticFields.GetObjectValue("ATTRIBUTES.Lcom/twilio/chat/Message$UpdateReason;");
                    return GetObject<Message.UpdateReason>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("BODY")]
            public static Message.UpdateReason Body
            {
                get
                {
                    // Same static field read, for the BODY constant.
                    var result = _members.StaticFields.GetObjectValue("BODY.Lcom/twilio/chat/Message$UpdateReason;");
                    return GetObject<Message.UpdateReason>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal UpdateReason(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public unsafe int Value
            {
                [Register("getValue", "()I", "")]
                get
                {
                    // Gives the Java int code for this reason. FromInt does the reverse mapping.
                    return _members.InstanceMethods.InvokeAbstractInt32Method("getValue.()I", this, null);
                }
            }

            [Register("fromInt", "(I)Lcom/twilio/chat/Message$UpdateReason;", "")]
            public static unsafe Message.UpdateReason FromInt(int value)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                // Static Java call that takes one int and returns the matching reason, wrapped as
                // a peer.
                var result = _members.StaticMethods.InvokeObjectMethod("fromInt.(I)Lcom/twilio/chat/Message$UpdateReason;", args);
                return GetObject<Message.UpdateReason>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Message$UpdateReason;", "")]
            public static unsafe Message.UpdateReason ValueOf(string name)
            {
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeName);
                    // Standard Java enum lookup by exact constant name, such as "BODY". An unknown
                    // or null name makes Java throw.
                    var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Message$UpdateReason;", args);
                    return GetObject<Message.UpdateReason>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            [Register("values", "()[Lcom/twilio/chat/Message$UpdateReason;", "")]
            public static unsafe Message.UpdateReason[] Values()
            {
                var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/twilio/chat/Message$UpdateReason;", null);
                // Copies the Java array of reasons into a managed UpdateReason[] in declaration
                // order, for example ATTRIBUTES, BODY.
                return (Message.UpdateReason[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(Message.UpdateReason));
            }
        }
    }
}
