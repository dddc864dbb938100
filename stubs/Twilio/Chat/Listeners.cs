// Stand-in of the listeners of Twilio's chat SDK (Java side): CallbackListener and
// StatusListener (abstract in Java: the app's subclasses give onSuccess), the listener interfaces
// the app implements, ErrorInfo; and how the SDK answers a listener: the request runs off the main
// thread, its result or error reaches the listener on the main thread.
using System;
using System.Threading.Tasks;
using Android.OS;
using Jvm;

namespace Stubs.Twilio.Chat
{
    [JavaClass("com/twilio/chat/CallbackListener")]
    public class CallbackListener : JavaObject
    {
        [Jni("()V")]
        public CallbackListener() { }

        [Jni("(Lcom/twilio/chat/ErrorInfo;)V")]
        public virtual void onError(ErrorInfo errorInfo) => Console.Error.WriteLine("CallbackListener: " + errorInfo);
    }

    [JavaClass("com/twilio/chat/StatusListener")]
    public class StatusListener : JavaObject
    {
        [Jni("()V")]
        public StatusListener() { }

        [Jni("(Lcom/twilio/chat/ErrorInfo;)V")]
        public virtual void onError(ErrorInfo errorInfo) => Console.Error.WriteLine("StatusListener: " + errorInfo);
    }

    [JavaClass("com/twilio/chat/ChatClientListener")]
    public interface ChatClientListener
    {
    }

    [JavaClass("com/twilio/chat/ChannelListener")]
    public interface ChannelListener
    {
    }

    [JavaClass("com/twilio/chat/ErrorInfo")]
    public sealed class ErrorInfo : JavaObject
    {
        readonly int code;
        readonly string message;

        internal ErrorInfo(int code, string message)
        {
            this.code = code;
            this.message = message;
        }

        [Jni("()I")]
        public int getCode() => code;

        [Jni("()Ljava/lang/String;")]
        public string getMessage() => message;

        public override string toString() => $"ErrorInfo(code={code}, message={message})";
    }

    internal static class Callbacks
    {
        /// <summary>A request whose result goes to a CallbackListener's onSuccess.</summary>
        public static void Run(CallbackListener listener, Func<object> request) =>
            Task.Run(() =>
            {
                if (Try(listener, request, out var result))
                    Post(listener, "onSuccess.(Ljava/lang/Object;)V", result);
            });

        /// <summary>A request that only succeeds or fails, told to a StatusListener.</summary>
        public static void Run(StatusListener listener, Action request) =>
            Task.Run(() =>
            {
                if (Try(listener, () => { request(); return null; }, out _))
                    Post(listener, "onSuccess.()V");
            });

        static bool Try(JavaObject listener, Func<object> request, out object result)
        {
            try
            {
                result = request();
                return true;
            }
            catch (ServiceError e)
            {
                Post(listener, "onError.(Lcom/twilio/chat/ErrorInfo;)V", new ErrorInfo(e.Code, e.Message));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Twilio chat: " + e);
                Post(listener, "onError.(Lcom/twilio/chat/ErrorInfo;)V", new ErrorInfo(0, e.Message));
            }
            result = null;
            return false;
        }

        /// <summary>Calls a listener's method on the main thread (nothing for a null listener).</summary>
        public static void Post(object listener, string id, params object[] args)
        {
            if (listener != null)
                Looper.MainLooper.Post(() => JavaVM.Call(listener, id, args));
        }
    }
}
