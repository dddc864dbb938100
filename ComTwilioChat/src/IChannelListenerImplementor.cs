/*
 * Turns Java channel-listener callbacks into .NET events. A Java peer of the registered class is
 * created, and each callback the Java side makes is wrapped in a matching EventArgs and passed to
 * the handler field of the same name, with the stored sender as the source. The handlers are
 * public fields, so the owner assigns delegates directly, and __IsEmpty tells it when none are
 * left.
 */
using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// The registered Java name must match the one given to StartCreateInstance, because that
	/// string picks the Java peer class this object binds to.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/twilio/chat/ChannelListenerImplementor")]
	internal sealed class IChannelListenerImplementor : Java.Lang.Object, global::Com.Twilio.Chat.IChannelListener {
		object sender;

		/// <summary>
		/// Construction has two phases. StartCreateInstance allocates the Java object and hands its
		/// local reference to this wrapper. FinishCreateInstance then runs the Java no-argument
		/// constructor "()V" on that Handle.
		/// </summary>
		public IChannelListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/chat/ChannelListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			// Every raised event reports this sender as its source, so subscribers see the owning
			// object instead of this listener.
			this.sender = sender;
		}

		public EventHandler<global::Com.Twilio.Chat.MemberAddedEventArgs> OnMemberAddedHandler;
		public void OnMemberAdded (global::Com.Twilio.Chat.Member p0)
		{
			// Copying the field to a local first means a handler cleared between the null check
			// and the call is still not invoked as null.
			var __h = OnMemberAddedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MemberAddedEventArgs (p0));
		}

		public EventHandler<global::Com.Twilio.Chat.MemberDeletedEventArgs> OnMemberDeletedHandler;
		public void OnMemberDeleted (global::Com.Twilio.Chat.Member p0)
		{
			var __h = OnMemberDeletedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MemberDeletedEventArgs (p0));
		}

		public EventHandler<global::Com.Twilio.Chat.MemberUpdatedEventArgs> OnMemberUpdatedHandler;
		/// <summary>
		/// The update reason p1 is passed on unchanged with the member.
		/// </summary>
		public void OnMemberUpdated (global::Com.Twilio.Chat.Member p0, global::Com.Twilio.Chat.Member.UpdateReason p1)
		{
			var __h = OnMemberUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MemberUpdatedEventArgs (p0, p1));
		}

		public EventHandler<global::Com.Twilio.Chat.MessageAddedEventArgs> OnMessageAddedHandler;
		public void OnMessageAdded (global::Com.Twilio.Chat.Message p0)
		{
			var __h = OnMessageAddedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MessageAddedEventArgs (p0));
		}

		public EventHandler<global::Com.Twilio.Chat.MessageDeletedEventArgs> OnMessageDeletedHandler;
		public void OnMessageDeleted (global::Com.Twilio.Chat.Message p0)
		{
			var __h = OnMessageDeletedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MessageDeletedEventArgs (p0));
		}

		public EventHandler<global::Com.Twilio.Chat.MessageUpdatedEventArgs> OnMessageUpdatedHandler;
		public void OnMessageUpdated (global::Com.Twilio.Chat.Message p0, global::Com.Twilio.Chat.Message.UpdateReason p1)
		{
			var __h = OnMessageUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MessageUpdatedEventArgs (p0, p1));
		}

		public EventHandler<global::Com.Twilio.Chat.SynchronizationChangedEventArgs> OnSynchronizationChangedHandler;
		/// <summary>
		/// Only the channel is passed here, with no reason argument.
		/// </summary>
		public void OnSynchronizationChanged (global::Com.Twilio.Chat.Channel p0)
		{
			var __h = OnSynchronizationChangedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.SynchronizationChangedEventArgs (p0));
		}

		public EventHandler<global::Com.Twilio.Chat.TypingEndedEventArgs> OnTypingEndedHandler;
		public void OnTypingEnded (global::Com.Twilio.Chat.Channel p0, global::Com.Twilio.Chat.Member p1)
		{
			var __h = OnTypingEndedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.TypingEndedEventArgs (p0, p1));
		}

		public EventHandler<global::Com.Twilio.Chat.TypingStartedEventArgs> OnTypingStartedHandler;
		public void OnTypingStarted (global::Com.Twilio.Chat.Channel p0, global::Com.Twilio.Chat.Member p1)
		{
			var __h = OnTypingStartedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.TypingStartedEventArgs (p0, p1));
		}

		/// <summary>
		/// Returns true only when all nine handler fields are null, such as after every subscriber
		/// has removed its delegate. The value must not be null, since its fields are read
		/// directly.
		/// </summary>
		internal static bool __IsEmpty (IChannelListenerImplementor value)
		{
			return value.OnMemberAddedHandler == null && value.OnMemberDeletedHandler == null && value.OnMemberUpdatedHandler == null && value.OnMessageAddedHandler == null && value.OnMessageDeletedHandler == null && value.OnMessageUpdatedHandler == null && value.OnSynchronizationChangedHandler == null && value.OnTypingEndedHandler == null && value.OnTypingStartedHandler == null;
		}
	}
}
