using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the ChatClient.ClientConnectionState given to onConnectionStateChange; assigned only in
	/// the constructor.
	/// </summary>
	public class ConnectionStateChangeEventArgs : global::System.EventArgs {

		public ConnectionStateChangeEventArgs (global::Com.Twilio.Chat.ChatClient.ClientConnectionState p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.ChatClient.ClientConnectionState p0;
		public global::Com.Twilio.Chat.ChatClient.ClientConnectionState P0 {
			get { return p0; }
		}
	}
}
