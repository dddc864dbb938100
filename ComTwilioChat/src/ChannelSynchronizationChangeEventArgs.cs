using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the Channel given to onChannelSynchronizationChange; assigned only in the constructor.
	/// </summary>
	public class ChannelSynchronizationChangeEventArgs : global::System.EventArgs {

		public ChannelSynchronizationChangeEventArgs (global::Com.Twilio.Chat.Channel p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.Channel p0;
		public global::Com.Twilio.Chat.Channel P0 {
			get { return p0; }
		}
	}
}
