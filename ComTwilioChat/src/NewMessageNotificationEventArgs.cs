using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the two strings and the long from onNewMessageNotification; all three are assigned only
	/// in the constructor.
	/// </summary>
	public class NewMessageNotificationEventArgs : global::System.EventArgs {

		public NewMessageNotificationEventArgs (string p0, string p1, long p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}

		string p1;
		public string P1 {
			get { return p1; }
		}

		long p2;
		public long P2 {
			get { return p2; }
		}
	}
}
