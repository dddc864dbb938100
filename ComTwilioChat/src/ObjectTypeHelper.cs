/*
 * Rewraps a Java object's handle as type T without taking ownership; a null obj throws
 * NullReferenceException.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Twilio.Chat
{
	public static class ObjectTypeHelper
	{
		public static T Cast<T>(Java.Lang.Object obj) where T : class, IJavaObject
		{
			return Java.Lang.Object.GetObject<T>(obj.Handle, JniHandleOwnership.DoNotTransfer);
		}
	}
}
