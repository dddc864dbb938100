using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	/// <summary>
	/// Holds the ErrorInfo given to onError; assigned only in the constructor.
	/// </summary>
	public class ErrorEventArgs : global::System.EventArgs {

		public ErrorEventArgs (global::Com.Twilio.Chat.ErrorInfo p0)
		{
			this.p0 = p0;
		}

		global::Com.Twilio.Chat.ErrorInfo p0;
		public global::Com.Twilio.Chat.ErrorInfo P0 {
			get { return p0; }
		}
	}
}
