/*
 * Lets managed code drive a Java channel-list object, its nested fluent builder and two Java enums
 * through JNI, with every member forwarding to a Java method or static field. Each type keeps one
 * static JniPeerMembers table that is bound to its Java class and resolves method and field IDs
 * from the "name.signature" keys held in the __id constants. Calls that take strings first create
 * a Java string and delete that local reference in a finally block, while object arguments pass
 * their Handle, or a Java null when the argument is null. Results come back either as wrapped Java
 * objects that take over the returned local reference, or later through a CallbackListener
 * argument. ChannelBuilder also exposes handler delegates so Java can reach managed overrides of
 * its With methods and Build.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']"
    [global::Android.Runtime.Register ("com/twilio/chat/Channels", DoNotGenerateAcw=true)]
    public sealed class Channels : global::Java.Lang.Object {
        /// <summary>
        /// Hands out the JNI class handle that _members resolved for this Java class; the new
        /// modifier hides the inherited class_ref, so code reading Channels.class_ref gets this
        /// class and not the base Java.Lang.Object class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// One table shared by every instance: it ties the Java class name to typeof(Channels), and
        /// each member below looks up its method or field ID through it by __id, so the class name
        /// here must match the one in the Register attribute above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channels", typeof (Channels));

        /// <summary>
        /// Returning the shared table lets the inherited Java.Lang.Object code route its own JNI
        /// calls through this class's lookups as well.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The base class compares these with the instance's real class and type to tell an exact
        /// Channels peer from a managed subclass when it dispatches calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Pairs with ThresholdClass: the managed type the table was built for, which is
        /// typeof(Channels).
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; transfer says whether the wrapper takes
        /// ownership of that reference or leaves it to the caller. Being internal, it keeps managed
        /// callers from creating a Channels themselves, so instances only arrive as wrappers of
        /// objects handed back from Java.
        /// </summary>
        internal Channels (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        public unsafe global::System.Collections.Generic.IList<global::Com.Twilio.Chat.Channel> SubscribedChannels {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='getSubscribedChannels' and count(parameter)=0]"
            [Register ("getSubscribedChannels", "()Ljava/util/List;", "")]
            get {
                // The key is the Java method name, a dot, then its JNI signature: here no
                // parameters and a java.util.List result; _members uses it to find and cache the
                // method ID.
                const string __id = "getSubscribedChannels.()Ljava/util/List;";
                // The null argument pointer matches the empty parameter list;
                // InvokeAbstractObjectMethod always dispatches virtually on the Java object.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // TransferLocalRef gives the returned local reference to the JavaList wrapper, so
                // this getter deletes nothing itself; each read calls the Java getter again, as
                // nothing is cached on the managed side.
                return global::Android.Runtime.JavaList<global::Com.Twilio.Chat.Channel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='channelBuilder' and count(parameter)=0]"
        [Register ("channelBuilder", "()Lcom/twilio/chat/Channels$ChannelBuilder;", "")]
        public unsafe global::Com.Twilio.Chat.Channels.ChannelBuilder InvokeChannelBuilder ()
        {
            // Key for the no-argument channelBuilder method that returns the nested builder type.
            const string __id = "channelBuilder.()Lcom/twilio/chat/Channels$ChannelBuilder;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            // A zero handle, meaning Java returned null, yields null here; otherwise the wrapper
            // takes over the local reference, and the builder's With methods and Build then act on
            // that Java builder.
            return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.ChannelBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='createChannel' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.Channel.ChannelType'] and parameter[3][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.Channel&gt;']]"
        [Register ("createChannel", "(Ljava/lang/String;Lcom/twilio/chat/Channel$ChannelType;Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void CreateChannel (string friendlyName, global::Com.Twilio.Chat.Channel.ChannelType type, global::Com.Twilio.Chat.CallbackListener<global::Com.Twilio.Chat.Channel> listener)
        {
            // Key for createChannel with a String, a ChannelType and a CallbackListener; the
            // signature's V return means nothing comes back on this call.
            const string __id = "createChannel.(Ljava/lang/String;Lcom/twilio/chat/Channel$ChannelType;Lcom/twilio/chat/CallbackListener;)V";
            // JniArgumentValue can only carry handles and primitives, so the managed string is
            // first copied into a new Java string whose local reference must be released below.
            IntPtr native_friendlyName = JNIEnv.NewString (friendlyName);
            // The try starts right after the string exists, so the finally frees it even if
            // building the arguments or the Java call throws.
            try {
                // Three slots, filled in the order of the Java signature; stackalloc memory lives
                // until the method returns, so it stays valid for the whole call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_friendlyName);
                // A null type is sent as a Java null; otherwise the cast to Java.Lang.Object
                // reaches the Handle of the wrapped Java enum constant.
                __args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
                // The created channel, or a failure, reaches the caller only through this
                // listener; passing null sends Java a null listener.
                __args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
                // A Java exception thrown here surfaces as a managed exception, and the finally
                // below still runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Local references stay alive until control returns to Java, and a thread can hold
                // only a limited number, so leaving each call's string reference behind would
                // build up across repeated calls.
                JNIEnv.DeleteLocalRef (native_friendlyName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='dispose' and count(parameter)=0]"
        [Register ("dispose", "()V", "")]
        public unsafe void Dispose ()
        {
            // Key for the Java no-argument dispose method.
            const string __id = "dispose.()V";
            // This method hides the inherited Dispose rather than overriding it: a call through a
            // Channels-typed reference reaches this Java method, while a call through IDisposable,
            // as in a using statement, reaches the inherited Dispose instead.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='getChannel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.Channel&gt;']]"
        [Register ("getChannel", "(Ljava/lang/String;Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void GetChannel (string channelSidOrUniqueName, global::Com.Twilio.Chat.CallbackListener<global::Com.Twilio.Chat.Channel> listener)
        {
            // Key for getChannel with a String and a CallbackListener; the Java method returns
            // nothing.
            const string __id = "getChannel.(Ljava/lang/String;Lcom/twilio/chat/CallbackListener;)V";
            // The lookup text is copied into a Java string; which of a SID or a unique name it
            // matches is decided on the Java side.
            IntPtr native_channelSidOrUniqueName = JNIEnv.NewString (channelSidOrUniqueName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_channelSidOrUniqueName);
                // The channel is delivered through the listener, not as a return value.
                __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Freed after the call whether or not it threw, like the string in CreateChannel.
                JNIEnv.DeleteLocalRef (native_channelSidOrUniqueName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='getMembersByIdentity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getMembersByIdentity", "(Ljava/lang/String;)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Twilio.Chat.Member> GetMembersByIdentity (string p0)
        {
            // Key for getMembersByIdentity, taking one String and returning a java.util.List.
            const string __id = "getMembersByIdentity.(Ljava/lang/String;)Ljava/util/List;";
            // p0 is the identity text; as with the other string parameters it becomes a Java local
            // reference that the finally deletes.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Unlike GetChannel this call returns its answer directly.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                // The list is wrapped inside the try, before the finally deletes the argument
                // string, so the result never depends on that string reference.
                return global::Android.Runtime.JavaList<global::Com.Twilio.Chat.Member>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='getPublicChannelsList' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.Paginator&lt;com.twilio.chat.ChannelDescriptor&gt;&gt;']]"
        [Register ("getPublicChannelsList", "(Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void GetPublicChannelsList (global::Com.Twilio.Chat.CallbackListener<global::Com.Twilio.Chat.Paginator<global::Com.Twilio.Chat.ChannelDescriptor>> listener)
        {
            // Key for getPublicChannelsList, which takes only a listener and returns nothing.
            const string __id = "getPublicChannelsList.(Lcom/twilio/chat/CallbackListener;)V";
            // No string argument means no local reference to free, so this method needs no
            // try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The paginator of channel descriptors arrives through this listener; a null listener
            // is passed to Java as null.
            __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='getSubscribedChannelsSortedBy' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Channels.SortCriterion'] and parameter[2][@type='com.twilio.chat.Channels.SortOrder']]"
        [Register ("getSubscribedChannelsSortedBy", "(Lcom/twilio/chat/Channels$SortCriterion;Lcom/twilio/chat/Channels$SortOrder;)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Twilio.Chat.Channel> GetSubscribedChannelsSortedBy (global::Com.Twilio.Chat.Channels.SortCriterion p0, global::Com.Twilio.Chat.Channels.SortOrder p1)
        {
            // Key for getSubscribedChannelsSortedBy, taking a SortCriterion and a SortOrder and
            // returning a java.util.List.
            const string __id = "getSubscribedChannelsSortedBy.(Lcom/twilio/chat/Channels$SortCriterion;Lcom/twilio/chat/Channels$SortOrder;)Ljava/util/List;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // p0 is the sort criterion: a null becomes a Java null, otherwise the wrapped enum
            // constant's handle is sent, for example SortCriterion.LastMessage.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // p1 is the sort order, handled the same way, for example SortOrder.Descending.
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            // The returned list wrapper takes over the local reference; each call asks Java again.
            return global::Android.Runtime.JavaList<global::Com.Twilio.Chat.Channel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels']/method[@name='getUserChannelsList' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.Paginator&lt;com.twilio.chat.ChannelDescriptor&gt;&gt;']]"
        [Register ("getUserChannelsList", "(Lcom/twilio/chat/CallbackListener;)V", "")]
        public unsafe void GetUserChannelsList (global::Com.Twilio.Chat.CallbackListener<global::Com.Twilio.Chat.Paginator<global::Com.Twilio.Chat.ChannelDescriptor>> listener)
        {
            // Key for getUserChannelsList; same shape as getPublicChannelsList.
            const string __id = "getUserChannelsList.(Lcom/twilio/chat/CallbackListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Results arrive only through the listener, so this method has nothing to return or
            // free.
            __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.ChannelBuilder']"
        [global::Android.Runtime.Register ("com/twilio/chat/Channels$ChannelBuilder", DoNotGenerateAcw=true)]
        public class ChannelBuilder : global::Java.Lang.Object {
            /// <summary>
            /// JNI class handle of the nested Java builder class, resolved through this class's own
            /// _members.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// A separate table for the builder's Java class, so its method IDs are resolved apart
            /// from those of the outer class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channels$ChannelBuilder", typeof (ChannelBuilder));

            /// <summary>
            /// Lets the inherited Java.Lang.Object code use the builder's table.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Lets the base class tell an exact ChannelBuilder peer from a managed subclass of it.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Protected, not internal as for Channels, so managed subclasses can wrap a Java
            /// reference and override the virtual methods below.
            /// </summary>
            protected ChannelBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Caches the delegate that GetBuild_Lcom_twilio_chat_CallbackListener_Handler builds,
            /// so it is created only once.
            /// </summary>
            static Delegate cb_build_Lcom_twilio_chat_CallbackListener_;
        #pragma warning disable 0169
            /// <summary>
            /// Named by the third argument of Build's Register attribute; the runtime calls it by
            /// that name when it registers Java-callable natives for a managed subclass. The first
            /// request creates the delegate and later requests reuse the cached one.
            /// </summary>
            static Delegate GetBuild_Lcom_twilio_chat_CallbackListener_Handler ()
            {
                if (cb_build_Lcom_twilio_chat_CallbackListener_ == null)
                    cb_build_Lcom_twilio_chat_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Build_Lcom_twilio_chat_CallbackListener_);
                return cb_build_Lcom_twilio_chat_CallbackListener_;
            }

            /// <summary>
            /// Entry point that Java calls: it receives the JNI environment, the Java builder and
            /// the listener as raw handles, finds their managed wrappers and calls the virtual
            /// Build, so a managed override runs.
            /// </summary>
            static void n_Build_Lcom_twilio_chat_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
            {
                // DoNotTransfer because both references belong to Java's calling frame; the
                // wrapper must not delete them.
                global::Com.Twilio.Chat.Channels.ChannelBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.ChannelBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The listener is wrapped as the non-generic CallbackListener that the managed
                // Build accepts.
                global::Com.Twilio.Chat.CallbackListener listener = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.CallbackListener> (native_listener, JniHandleOwnership.DoNotTransfer);
                __this.Build (listener);
            }
        #pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.ChannelBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.CallbackListener&lt;com.twilio.chat.Channel&gt;']]"
            [Register ("build", "(Lcom/twilio/chat/CallbackListener;)V", "GetBuild_Lcom_twilio_chat_CallbackListener_Handler")]
            public virtual unsafe void Build (global::Com.Twilio.Chat.CallbackListener listener)
            {
                // Key for build, taking a CallbackListener and returning nothing.
                const string __id = "build.(Lcom/twilio/chat/CallbackListener;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The built channel, or a failure, is reported through the listener; null is sent
                // as a Java null.
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : listener.Handle);
                // InvokeVirtualVoidMethod, unlike the InvokeAbstract calls in Channels, calls the
                // Java method non-virtually when this is a managed subclass, so an override that
                // calls base.Build reaches the Java code instead of looping back into itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Delegate cache for the withAttributes handler.
            /// </summary>
            static Delegate cb_withAttributes_Lcom_twilio_chat_Attributes_;
        #pragma warning disable 0169
            /// <summary>
            /// Named by WithAttributes' Register attribute; the delegate is created once and
            /// reused.
            /// </summary>
            static Delegate GetWithAttributes_Lcom_twilio_chat_Attributes_Handler ()
            {
                if (cb_withAttributes_Lcom_twilio_chat_Attributes_ == null)
                    cb_withAttributes_Lcom_twilio_chat_Attributes_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithAttributes_Lcom_twilio_chat_Attributes_);
                return cb_withAttributes_Lcom_twilio_chat_Attributes_;
            }

            /// <summary>
            /// Java-side entry for withAttributes: it resolves the builder and the attributes
            /// object, calls the virtual WithAttributes, and returns the builder that method gives
            /// back as a handle.
            /// </summary>
            static IntPtr n_WithAttributes_Lcom_twilio_chat_Attributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attributes)
            {
                global::Com.Twilio.Chat.Channels.ChannelBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.ChannelBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java parameter type is Attributes, while the managed parameter is
                // JsonAttributes, so the incoming handle is wrapped as JsonAttributes.
                global::Com.Twilio.Chat.JsonAttributes attributes = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.JsonAttributes> (native_attributes, JniHandleOwnership.DoNotTransfer);
                // ToLocalJniHandle hands Java a new local reference to the returned builder; a
                // null result is sent back as a zero handle.
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithAttributes (attributes));
            }
        #pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.ChannelBuilder']/method[@name='withAttributes' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Attributes']]"
            [Register ("withAttributes", "(Lcom/twilio/chat/Attributes;)Lcom/twilio/chat/Channels$ChannelBuilder;", "GetWithAttributes_Lcom_twilio_chat_Attributes_Handler")]
            public virtual unsafe global::Com.Twilio.Chat.Channels.ChannelBuilder WithAttributes (global::Com.Twilio.Chat.JsonAttributes attributes)
            {
                // Key for withAttributes, which takes an Attributes and returns the builder so
                // calls can be chained.
                const string __id = "withAttributes.(Lcom/twilio/chat/Attributes;)Lcom/twilio/chat/Channels$ChannelBuilder;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null attributes are passed to Java as null; otherwise the wrapper's handle is
                // sent.
                __args [0] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : attributes.Handle);
                // Virtual invocation here keeps base calls from managed overrides on the Java
                // implementation.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The builder Java returns is wrapped, and the wrapper takes over its local
                // reference.
                return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.Channels.ChannelBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for the withFriendlyName handler.
            /// </summary>
            static Delegate cb_withFriendlyName_Ljava_lang_String_;
        #pragma warning disable 0169
            /// <summary>
            /// Named by WithFriendlyName's Register attribute; the delegate is created once and
            /// reused.
            /// </summary>
            static Delegate GetWithFriendlyName_Ljava_lang_String_Handler ()
            {
                if (cb_withFriendlyName_Ljava_lang_String_ == null)
                    cb_withFriendlyName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithFriendlyName_Ljava_lang_String_);
                return cb_withFriendlyName_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-side entry for withFriendlyName: it turns the Java string into a managed
            /// string, calls the virtual WithFriendlyName and returns the resulting builder as a
            /// handle.
            /// </summary>
            static IntPtr n_WithFriendlyName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_friendlyName)
            {
                global::Com.Twilio.Chat.Channels.ChannelBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.ChannelBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // GetString copies the text into a managed string; DoNotTransfer leaves the Java
                // reference for Java to release.
                string friendlyName = global::Android.Runtime.JNIEnv.GetString (native_friendlyName, JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithFriendlyName (friendlyName));
            }
        #pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.ChannelBuilder']/method[@name='withFriendlyName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withFriendlyName", "(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;", "GetWithFriendlyName_Ljava_lang_String_Handler")]
            public virtual unsafe global::Com.Twilio.Chat.Channels.ChannelBuilder WithFriendlyName (string friendlyName)
            {
                // Key for withFriendlyName, which takes a String and returns the builder.
                const string __id = "withFriendlyName.(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;";
                // Copied into a Java string whose local reference the finally releases.
                IntPtr native_friendlyName = JNIEnv.NewString (friendlyName);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_friendlyName);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The result is wrapped before the finally runs, so the caller receives a
                    // builder even though the argument string is then deleted.
                    return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.Channels.ChannelBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Deleted on every path, including when the Java call throws.
                    JNIEnv.DeleteLocalRef (native_friendlyName);
                }
            }

            /// <summary>
            /// Delegate cache for the withType handler.
            /// </summary>
            static Delegate cb_withType_Lcom_twilio_chat_Channel_ChannelType_;
        #pragma warning disable 0169
            /// <summary>
            /// Named by WithType's Register attribute; the delegate is created once and reused.
            /// </summary>
            static Delegate GetWithType_Lcom_twilio_chat_Channel_ChannelType_Handler ()
            {
                if (cb_withType_Lcom_twilio_chat_Channel_ChannelType_ == null)
                    cb_withType_Lcom_twilio_chat_Channel_ChannelType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithType_Lcom_twilio_chat_Channel_ChannelType_);
                return cb_withType_Lcom_twilio_chat_Channel_ChannelType_;
            }

            /// <summary>
            /// Java-side entry for withType: it wraps the incoming enum constant, calls the virtual
            /// WithType and returns the resulting builder as a handle.
            /// </summary>
            static IntPtr n_WithType_Lcom_twilio_chat_Channel_ChannelType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
            {
                global::Com.Twilio.Chat.Channels.ChannelBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.ChannelBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // DoNotTransfer, because the enum reference belongs to Java's calling frame.
                global::Com.Twilio.Chat.Channel.ChannelType type = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channel.ChannelType> (native_type, JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithType (type));
            }
        #pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.ChannelBuilder']/method[@name='withType' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Channel.ChannelType']]"
            [Register ("withType", "(Lcom/twilio/chat/Channel$ChannelType;)Lcom/twilio/chat/Channels$ChannelBuilder;", "GetWithType_Lcom_twilio_chat_Channel_ChannelType_Handler")]
            public virtual unsafe global::Com.Twilio.Chat.Channels.ChannelBuilder WithType (global::Com.Twilio.Chat.Channel.ChannelType type)
            {
                // Key for withType, which takes a ChannelType and returns the builder.
                const string __id = "withType.(Lcom/twilio/chat/Channel$ChannelType;)Lcom/twilio/chat/Channels$ChannelBuilder;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null type becomes a Java null; otherwise the cast to Java.Lang.Object exposes
                // the constant's Handle.
                __args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the returned builder; a zero handle yields null.
                return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.Channels.ChannelBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for the withUniqueName handler.
            /// </summary>
            static Delegate cb_withUniqueName_Ljava_lang_String_;
        #pragma warning disable 0169
            /// <summary>
            /// Named by WithUniqueName's Register attribute; the delegate is created once and
            /// reused.
            /// </summary>
            static Delegate GetWithUniqueName_Ljava_lang_String_Handler ()
            {
                if (cb_withUniqueName_Ljava_lang_String_ == null)
                    cb_withUniqueName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithUniqueName_Ljava_lang_String_);
                return cb_withUniqueName_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-side entry for withUniqueName, with the same shape as the friendly-name
            /// handler.
            /// </summary>
            static IntPtr n_WithUniqueName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uniqueName)
            {
                global::Com.Twilio.Chat.Channels.ChannelBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.ChannelBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java string is copied into managed text; the Java reference is not released
                // here.
                string uniqueName = global::Android.Runtime.JNIEnv.GetString (native_uniqueName, JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithUniqueName (uniqueName));
            }
        #pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.ChannelBuilder']/method[@name='withUniqueName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withUniqueName", "(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;", "GetWithUniqueName_Ljava_lang_String_Handler")]
            public virtual unsafe global::Com.Twilio.Chat.Channels.ChannelBuilder WithUniqueName (string uniqueName)
            {
                // Key for withUniqueName, which takes a String and returns the builder.
                const string __id = "withUniqueName.(Ljava/lang/String;)Lcom/twilio/chat/Channels$ChannelBuilder;";
                // The unique name becomes a Java local reference that must be released after the
                // call.
                IntPtr native_uniqueName = JNIEnv.NewString (uniqueName);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_uniqueName);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The chained builder is wrapped inside the try, before the argument is freed.
                    return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.Channels.ChannelBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Deleted on every path, including when the Java call throws.
                    JNIEnv.DeleteLocalRef (native_uniqueName);
                }
            }

        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortCriterion']"
        [global::Android.Runtime.Register ("com/twilio/chat/Channels$SortCriterion", DoNotGenerateAcw=true)]
        public sealed class SortCriterion : global::Java.Lang.Enum {
            /// <summary>
            /// JNI class handle for the Java enum behind SortCriterion.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Per-class table that resolves the enum's methods and static fields.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channels$SortCriterion", typeof (SortCriterion));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so managed code cannot create sort criteria; it gets the Java constants
            /// through the static properties, FromInt, ValueOf or Values.
            /// </summary>
            internal SortCriterion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortCriterion']/method[@name='getValue' and count(parameter)=0]"
            public unsafe int Value {
                [Register ("getValue", "()I", "")]
                get {
                    // Key for the enum's getValue method, which returns an int.
                    const string __id = "getValue.()I";
                    // Reads the int the Java constant carries; that is the number FromInt takes
                    // back.
                    return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortCriterion']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("fromInt", "(I)Lcom/twilio/chat/Channels$SortCriterion;", "")]
            public static unsafe global::Com.Twilio.Chat.Channels.SortCriterion FromInt (int value)
            {
                // Key for the static fromInt method, taking an int and returning a SortCriterion.
                const string __id = "fromInt.(I)Lcom/twilio/chat/Channels$SortCriterion;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // An int is passed by value, so there is no reference to create or free.
                __args [0] = new JniArgumentValue (value);
                // Static call: no instance argument, only the class resolved by _members.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Wraps the constant Java returns; if Java returns null for a number it does not
                // map, the result is null.
                return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.Channels.SortCriterion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortCriterion']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channels$SortCriterion;", "")]
            public static unsafe global::Com.Twilio.Chat.Channels.SortCriterion ValueOf (string name)
            {
                // Key for the static valueOf method of the Java enum, taking a constant name.
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channels$SortCriterion;";
                // The name must spell a Java constant exactly, for example "LAST_MESSAGE"; Java's
                // valueOf throws IllegalArgumentException for an unknown name, which surfaces here
                // as a managed exception.
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    // Wrapped inside the try, so the result exists before the name string is
                    // freed.
                    return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.Channels.SortCriterion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Releases the name string on every path.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortCriterion']/method[@name='values' and count(parameter)=0]"
            [Register ("values", "()[Lcom/twilio/chat/Channels$SortCriterion;", "")]
            public static unsafe global::Com.Twilio.Chat.Channels.SortCriterion[] Values ()
            {
                // Key for the static values method, which returns an array of every constant.
                const string __id = "values.()[Lcom/twilio/chat/Channels$SortCriterion;";
                // Java's values returns a new array on each call.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // GetArray copies each element into a managed array of wrappers, and
                // TransferLocalRef lets it release the Java array reference.
                return (global::Com.Twilio.Chat.Channels.SortCriterion[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channels.SortCriterion));
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortCriterion']/field[@name='FRIENDLY_NAME']"
            [Register ("FRIENDLY_NAME")]
            public static global::Com.Twilio.Chat.Channels.SortCriterion FriendlyName {
                get {
                    // Key for the static field FRIENDLY_NAME of the enum's own type.
                    const string __id = "FRIENDLY_NAME.Lcom/twilio/chat/Channels$SortCriterion;";

                    // Read on each access through the table's static field lookup; nothing is
                    // stored on the managed side.
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Wraps the constant and takes over the local reference the field read
                    // returned.
                    return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.SortCriterion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortCriterion']/field[@name='LAST_MESSAGE']"
            [Register ("LAST_MESSAGE")]
            public static global::Com.Twilio.Chat.Channels.SortCriterion LastMessage {
                get {
                    // Key for the static field LAST_MESSAGE.
                    const string __id = "LAST_MESSAGE.Lcom/twilio/chat/Channels$SortCriterion;";

                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Same read-and-wrap as FriendlyName; the value can be passed as p0 to
                    // GetSubscribedChannelsSortedBy.
                    return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.SortCriterion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortCriterion']/field[@name='UNIQUE_NAME']"
            [Register ("UNIQUE_NAME")]
            public static global::Com.Twilio.Chat.Channels.SortCriterion UniqueName {
                get {
                    // Key for the static field UNIQUE_NAME.
                    const string __id = "UNIQUE_NAME.Lcom/twilio/chat/Channels$SortCriterion;";

                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Wrapped like the other constants.
                    return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.SortCriterion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortOrder']"
        [global::Android.Runtime.Register ("com/twilio/chat/Channels$SortOrder", DoNotGenerateAcw=true)]
        public sealed class SortOrder : global::Java.Lang.Enum {
            /// <summary>
            /// JNI class handle for the Java enum behind SortOrder.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Per-class table for SortOrder's methods and static fields.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Channels$SortOrder", typeof (SortOrder));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so sort orders come only from Java through the static members.
            /// </summary>
            internal SortOrder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortOrder']/method[@name='getValue' and count(parameter)=0]"
            public unsafe int Value {
                [Register ("getValue", "()I", "")]
                get {
                    // Key for getValue, returning the int the constant carries.
                    const string __id = "getValue.()I";
                    // That int is the number that FromInt maps back to a constant.
                    return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortOrder']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("fromInt", "(I)Lcom/twilio/chat/Channels$SortOrder;", "")]
            public static unsafe global::Com.Twilio.Chat.Channels.SortOrder FromInt (int value)
            {
                // Key for the static fromInt method returning a SortOrder.
                const string __id = "fromInt.(I)Lcom/twilio/chat/Channels$SortOrder;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // Static call on the class; the int is passed by value.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Wraps whatever constant Java returns; a null return yields null.
                return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.Channels.SortOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortOrder']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/chat/Channels$SortOrder;", "")]
            public static unsafe global::Com.Twilio.Chat.Channels.SortOrder ValueOf (string name)
            {
                // Key for valueOf by constant name, for example "ASCENDING".
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/chat/Channels$SortOrder;";
                // The name becomes a Java string that the finally releases; an unknown name makes
                // Java throw.
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    // Wrapped before the name string is deleted.
                    return global::Java.Lang.Object.GetObject<Com.Twilio.Chat.Channels.SortOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Releases the name string on every path.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortOrder']/method[@name='values' and count(parameter)=0]"
            [Register ("values", "()[Lcom/twilio/chat/Channels$SortOrder;", "")]
            public static unsafe global::Com.Twilio.Chat.Channels.SortOrder[] Values ()
            {
                // Key for values, which returns an array of all SortOrder constants.
                const string __id = "values.()[Lcom/twilio/chat/Channels$SortOrder;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // Copies the Java array into a managed array of wrappers and releases the Java
                // array reference.
                return (global::Com.Twilio.Chat.Channels.SortOrder[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Twilio.Chat.Channels.SortOrder));
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortOrder']/field[@name='ASCENDING']"
            [Register ("ASCENDING")]
            public static global::Com.Twilio.Chat.Channels.SortOrder Ascending {
                get {
                    // Key for the static field ASCENDING.
                    const string __id = "ASCENDING.Lcom/twilio/chat/Channels$SortOrder;";

                    // Read from Java on each access.
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Wraps the constant for use as p1 of GetSubscribedChannelsSortedBy.
                    return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.SortOrder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.chat']/class[@name='Channels.SortOrder']/field[@name='DESCENDING']"
            [Register ("DESCENDING")]
            public static global::Com.Twilio.Chat.Channels.SortOrder Descending {
                get {
                    // Key for the static field DESCENDING.
                    const string __id = "DESCENDING.Lcom/twilio/chat/Channels$SortOrder;";

                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Wrapped the same way as Ascending, taking over the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Channels.SortOrder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

        }
    }
}
