using System;
using Android.Runtime;

namespace Com.Twilio.Chat {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']"
	[Register ("com/twilio/chat/ChatClientListener", "", "Com.Twilio.Chat.IChatClientListenerInvoker")]
	public interface IChatClientListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onAddedToChannelNotification' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAddedToChannelNotification", "(Ljava/lang/String;)V", "GetOnAddedToChannelNotification_Ljava_lang_String_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnAddedToChannelNotification (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onChannelAdded' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Channel']]"
		[Register ("onChannelAdded", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelAdded_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnChannelAdded (global::Com.Twilio.Chat.Channel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onChannelDeleted' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Channel']]"
		[Register ("onChannelDeleted", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelDeleted_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnChannelDeleted (global::Com.Twilio.Chat.Channel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onChannelInvited' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Channel']]"
		[Register ("onChannelInvited", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelInvited_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnChannelInvited (global::Com.Twilio.Chat.Channel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onChannelJoined' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Channel']]"
		[Register ("onChannelJoined", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelJoined_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnChannelJoined (global::Com.Twilio.Chat.Channel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onChannelSynchronizationChange' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.Channel']]"
		[Register ("onChannelSynchronizationChange", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelSynchronizationChange_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnChannelSynchronizationChange (global::Com.Twilio.Chat.Channel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onChannelUpdated' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.Channel'] and parameter[2][@type='com.twilio.chat.Channel.UpdateReason']]"
		[Register ("onChannelUpdated", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Channel$UpdateReason;)V", "GetOnChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnChannelUpdated (global::Com.Twilio.Chat.Channel p0, global::Com.Twilio.Chat.Channel.UpdateReason p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onClientSynchronization' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ChatClient.SynchronizationStatus']]"
		[Register ("onClientSynchronization", "(Lcom/twilio/chat/ChatClient$SynchronizationStatus;)V", "GetOnClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnClientSynchronization (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onConnectionStateChange' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ChatClient.ConnectionState']]"
		[Register ("onConnectionStateChange", "(Lcom/twilio/chat/ChatClient$ConnectionState;)V", "GetOnConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnConnectionStateChange (global::Com.Twilio.Chat.ChatClient.ClientConnectionState p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ErrorInfo']]"
		[Register ("onError", "(Lcom/twilio/chat/ErrorInfo;)V", "GetOnError_Lcom_twilio_chat_ErrorInfo_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnError (global::Com.Twilio.Chat.ErrorInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onInvitedToChannelNotification' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onInvitedToChannelNotification", "(Ljava/lang/String;)V", "GetOnInvitedToChannelNotification_Ljava_lang_String_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnInvitedToChannelNotification (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onNewMessageNotification' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[Register ("onNewMessageNotification", "(Ljava/lang/String;Ljava/lang/String;J)V", "GetOnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_JHandler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnNewMessageNotification (string p0, string p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onNotificationFailed' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.ErrorInfo']]"
		[Register ("onNotificationFailed", "(Lcom/twilio/chat/ErrorInfo;)V", "GetOnNotificationFailed_Lcom_twilio_chat_ErrorInfo_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnNotificationFailed (global::Com.Twilio.Chat.ErrorInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onNotificationSubscribed' and count(parameter)=0]"
		[Register ("onNotificationSubscribed", "()V", "GetOnNotificationSubscribedHandler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnNotificationSubscribed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onRemovedFromChannelNotification' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onRemovedFromChannelNotification", "(Ljava/lang/String;)V", "GetOnRemovedFromChannelNotification_Ljava_lang_String_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnRemovedFromChannelNotification (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onTokenAboutToExpire' and count(parameter)=0]"
		[Register ("onTokenAboutToExpire", "()V", "GetOnTokenAboutToExpireHandler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnTokenAboutToExpire ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onTokenExpired' and count(parameter)=0]"
		[Register ("onTokenExpired", "()V", "GetOnTokenExpiredHandler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnTokenExpired ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onUserSubscribed' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.User']]"
		[Register ("onUserSubscribed", "(Lcom/twilio/chat/User;)V", "GetOnUserSubscribed_Lcom_twilio_chat_User_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnUserSubscribed (global::Com.Twilio.Chat.User p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onUserUnsubscribed' and count(parameter)=1 and parameter[1][@type='com.twilio.chat.User']]"
		[Register ("onUserUnsubscribed", "(Lcom/twilio/chat/User;)V", "GetOnUserUnsubscribed_Lcom_twilio_chat_User_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnUserUnsubscribed (global::Com.Twilio.Chat.User p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.chat']/interface[@name='ChatClientListener']/method[@name='onUserUpdated' and count(parameter)=2 and parameter[1][@type='com.twilio.chat.User'] and parameter[2][@type='com.twilio.chat.User.UpdateReason']]"
		[Register ("onUserUpdated", "(Lcom/twilio/chat/User;Lcom/twilio/chat/User$UpdateReason;)V", "GetOnUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_Handler:Com.Twilio.Chat.IChatClientListenerInvoker, Solnovio.TwilioChatBindings.Android")]
		void OnUserUpdated (global::Com.Twilio.Chat.User p0, global::Com.Twilio.Chat.User.UpdateReason p1);
	}
}
