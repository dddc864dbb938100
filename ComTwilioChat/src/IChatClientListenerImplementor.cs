/*
 * Turns callbacks on a Java chat-client listener into .NET event-handler calls. The constructor
 * creates the matching Java peer object over JNI and stores a sender object. Each interface method
 * reads one public delegate field, wraps its Java arguments in an event-args object and invokes
 * the delegate with that stored sender. Callers subscribe by combining delegates into those
 * fields, and __IsEmpty reports when every field is unset again.
 */
using Android.Runtime;
using Java.Lang;
using System;

namespace Com.Twilio.Chat
{
    /// <summary>
    /// The registered Java name must be the same string passed to StartCreateInstance in the
    /// constructor, because both name the one Java class that backs this object.
    /// </summary>
    [Register("mono/com/twilio/chat/ChatClientListenerImplementor")]
    internal sealed class IChatClientListenerImplementor : Java.Lang.Object, IChatClientListener
    {
        /// <summary>
        /// Passed as the sender argument to every handler instead of this listener, so subscribers
        /// see the object they attached to; it is stored as given and never checked for null.
        /// </summary>
        object sender;

        /// <summary>
        /// StartCreateInstance allocates the Java peer using the no-argument constructor signature
        /// "()V", and TransferLocalRef hands that local JNI reference to this wrapper.
        /// FinishCreateInstance must then run the Java constructor on Handle with the same
        /// signature before any callback can arrive; the sender is stored only after the peer
        /// exists.
        /// </summary>
        public IChatClientListenerImplementor(object sender)
            : base (JNIEnv.StartCreateInstance ("mono/com/twilio/chat/ChatClientListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance (Handle, "()V");
            this.sender = sender;
        }

        public void OnAddedToChannelNotification(string p0)
        {
            // Copying the field to a local before the null check means a handler removed by
            // another thread between the check and the call cannot cause a null delegate
            // invocation.
            var handler = OnAddedToChannelNotificationHandler;
            // With no subscriber the callback is dropped silently and no event-args object is
            // allocated.
            if(handler != null) handler(this.sender, new AddedToChannelNotificationEventArgs(p0));
        }

        public void OnChannelAdded(Channel p0)
        {
            var handler = OnChannelAddedHandler;
            if(handler != null) handler(this.sender, new ChannelAddedEventArgs(p0));
        }

        public void OnChannelDeleted(Channel p0)
        {
            var handler = OnChannelDeletedHandler;
            if(handler != null) handler(this.sender, new ChannelDeletedEventArgs(p0));
        }

        public void OnChannelInvited(Channel p0)
        {
            var handler = OnChannelInvitedHandler;
            if(handler != null) handler(this.sender, new ChannelInvitedEventArgs(p0));
        }

        public void OnChannelJoined(Channel p0)
        {
            var handler = OnChannelJoinedHandler;
            if(handler != null) handler(this.sender, new ChannelJoinedEventArgs(p0));
        }

        public void OnChannelSynchronizationChange(Channel p0)
        {
            var handler = OnChannelSynchronizationChangeHandler;
            if(handler != null) handler(this.sender, new ChannelSynchronizationChangeEventArgs(p0));
        }

        /// <summary>
        /// Both the channel and the update reason go into one args object, so a handler sees which
        /// channel changed and why in a single call.
        /// </summary>
        public void OnChannelUpdated(Channel p0, Channel.UpdateReason p1)
        {
            var handler = OnChannelUpdatedHandler;
            if(handler != null) handler(this.sender, new ChannelUpdatedEventArgs(p0, p1));
        }

        public void OnClientSynchronization(ChatClient.SynchronizationStatus p0)
        {
            var handler = OnClientSynchronizationHandler;
            if(handler != null) handler(this.sender, new ClientSynchronizationEventArgs(p0));
        }

        public void OnConnectionStateChange(ChatClient.ClientConnectionState p0)
        {
            var handler = OnConnectionStateChangeHandler;
            if(handler != null) handler(this.sender, new ConnectionStateChangeEventArgs(p0));
        }

        public void OnError(ErrorInfo p0)
        {
            var handler = OnErrorHandler;
            if(handler != null) handler(this.sender, new ErrorEventArgs(p0));
        }

        public void OnInvitedToChannelNotification(string p0)
        {
            var handler = OnInvitedToChannelNotificationHandler;
            if(handler != null) handler(this.sender, new InvitedToChannelNotificationEventArgs(p0));
        }

        /// <summary>
        /// The two strings and the long are forwarded in their original order, for example ("a",
        /// "b", 5) becomes NewMessageNotificationEventArgs("a", "b", 5).
        /// </summary>
        public void OnNewMessageNotification(string p0, string p1, long p2)
        {
            var handler = OnNewMessageNotificationHandler;
            if(handler != null) handler(this.sender, new NewMessageNotificationEventArgs(p0, p1, p2));
        }

        public void OnNotificationFailed(ErrorInfo p0)
        {
            var handler = OnNotificationFailedHandler;
            if(handler != null) handler(this.sender, new NotificationFailedEventArgs(p0));
        }

        /// <summary>
        /// This callback carries no data, so a plain EventArgs is passed to a non-generic
        /// EventHandler.
        /// </summary>
        public void OnNotificationSubscribed()
        {
            var handler = OnNotificationSubscribedHandler;
            if(handler != null) handler(this.sender, new EventArgs());
        }

        public void OnRemovedFromChannelNotification(string p0)
        {
            var handler = OnRemovedFromChannelNotificationHandler;
            if(handler != null) handler(this.sender, new RemovedFromChannelNotificationEventArgs(p0));
        }

        /// <summary>
        /// Token callbacks have no arguments and, like OnNotificationSubscribed, pass a new empty
        /// EventArgs.
        /// </summary>
        public void OnTokenAboutToExpire()
        {
            var handler = OnTokenAboutToExpireHandler;
            if(handler != null) handler(this.sender, new EventArgs());
        }

        public void OnTokenExpired()
        {
            var handler = OnTokenExpiredHandler;
            if(handler != null) handler(this.sender, new EventArgs());
        }

        public void OnUserSubscribed(User p0)
        {
            var handler = OnUserSubscribedHandler;
            if(handler != null) handler(this.sender, new UserSubscribedEventArgs(p0));
        }

        public void OnUserUnsubscribed(User p0)
        {
            var handler = OnUserUnsubscribedHandler;
            if(handler != null) handler(this.sender, new UserUnsubscribedEventArgs(p0));
        }

        /// <summary>
        /// Mirrors OnChannelUpdated: the user and its update reason are delivered together.
        /// </summary>
        public void OnUserUpdated(User p0, User.UpdateReason p1)
        {
            var handler = OnUserUpdatedHandler;
            if(handler != null) handler(this.sender, new UserUpdatedEventArgs(p0, p1));
        }

        /// <summary>
        /// These are public delegate fields rather than events, so any code holding the listener
        /// can add, remove or overwrite handlers; null means nobody is subscribed and the matching
        /// callback is ignored.
        /// </summary>
        public EventHandler<AddedToChannelNotificationEventArgs> OnAddedToChannelNotificationHandler;
        public EventHandler<ChannelAddedEventArgs> OnChannelAddedHandler;
        public EventHandler<ChannelDeletedEventArgs> OnChannelDeletedHandler;
        public EventHandler<ChannelInvitedEventArgs> OnChannelInvitedHandler;
        public EventHandler<ChannelJoinedEventArgs> OnChannelJoinedHandler;
        public EventHandler<ChannelSynchronizationChangeEventArgs> OnChannelSynchronizationChangeHandler;
        public EventHandler<ChannelUpdatedEventArgs> OnChannelUpdatedHandler;
        public EventHandler<ClientSynchronizationEventArgs> OnClientSynchronizationHandler;
        public EventHandler<ConnectionStateChangeEventArgs> OnConnectionStateChangeHandler;
        public EventHandler<ErrorEventArgs> OnErrorHandler;
        public EventHandler<InvitedToChannelNotificationEventArgs> OnInvitedToChannelNotificationHandler;
        public EventHandler<NewMessageNotificationEventArgs> OnNewMessageNotificationHandler;
        public EventHandler<NotificationFailedEventArgs> OnNotificationFailedHandler;
        /// <summary>
        /// The three argument-free callbacks use the non-generic EventHandler type, matching the
        /// EventArgs they pass.
        /// </summary>
        public EventHandler OnNotificationSubscribedHandler;
        public EventHandler<RemovedFromChannelNotificationEventArgs> OnRemovedFromChannelNotificationHandler;
        public EventHandler OnTokenAboutToExpireHandler;
        public EventHandler OnTokenExpiredHandler;
        public EventHandler<UserSubscribedEventArgs> OnUserSubscribedHandler;
        public EventHandler<UserUnsubscribedEventArgs> OnUserUnsubscribedHandler;
        public EventHandler<UserUpdatedEventArgs> OnUserUpdatedHandler;

        /// <summary>
        /// Returns true only when all twenty handler fields are null, letting a caller tell whether
        /// the listener still has any subscriber. A null argument throws NullReferenceException on
        /// the first field access.
        /// </summary>
        internal static bool __IsEmpty(IChatClientListenerImplementor value)
        {
            return value.OnAddedToChannelNotificationHandler == null && value.OnChannelAddedHandler == null && value.OnChannelDeletedHandler == null && value.OnChannelInvitedHandler == null && value.OnChannelJoinedHandler == null && value.OnChannelSynchronizationChangeHandler == null && value.OnChannelUpdatedHandler == null && value.OnClientSynchronizationHandler == null && value.OnConnectionStateChangeHandler == null && value.OnErrorHandler == null && value.OnInvitedToChannelNotificationHandler == null && value.OnNewMessageNotificationHandler == null && value.OnNotificationFailedHandler == null && value.OnNotificationSubscribedHandler == null && value.OnRemovedFromChannelNotificationHandler == null && value.OnTokenAboutToExpireHandler == null && value.OnTokenExpiredHandler == null && value.OnUserSubscribedHandler == null && value.OnUserUnsubscribedHandler == null && value.OnUserUpdatedHandler == null;
        }

    }
}
