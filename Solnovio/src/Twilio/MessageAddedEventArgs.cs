/*
 * Event data carrying one newly added chat message.
 */
using System;
using SolnoVio.Models;

namespace SolnoVio.Twilio
{
	public class MessageAddedEventArgs : EventArgs
	{
		public MessageAddedEventArgs(TwilioMessage message)
		{
            Message = message;
		}

		public TwilioMessage Message { get; }
    }
}
