using System;
using Android.Runtime;

namespace Com.Twilio.Chat.Internal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.chat.internal']/interface[@name='InternalCallbackListener']"
	/// <summary>
	/// The SDK's internal side of CallbackListener. It has no members the binding exposes, so no
	/// invoker is named.
	/// </summary>
	[Register ("com/twilio/chat/internal/InternalCallbackListener", "", "")]
	public interface IInternalCallbackListener : IJavaObject {
	}
}
