using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the ChatClient.SynchronizationStatus given to onClientSynchronization; assigned only in
	/// the constructor.
	/// </summary>
	public class ClientSynchronizationEventArgs : global::System.EventArgs {

		public ClientSynchronizationEventArgs (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.ChatClient.SynchronizationStatus p0;
		public global::Com.Twilio.Chat.ChatClient.SynchronizationStatus P0 {
			get { return p0; }
		}
	}
}
