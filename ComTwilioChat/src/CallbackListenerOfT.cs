using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Twilio.Chat
{
    /// <summary>
    /// The typed CallbackListener the binding's methods take. Java's onSuccess hands over a
    /// java.lang.Object, which arrives here as a T: the bound object itself, a long for a
    /// java.lang.Long, the items of a java.util.List, or a Paginator over an InternalPaginator.
    /// Subclass it and override OnSuccess(T); OnError keeps the base behaviour unless overridden.
    /// </summary>
    public abstract class CallbackListener<T> : CallbackListener
    {
        protected CallbackListener()
        {
        }

        protected CallbackListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void OnSuccess(T result);

        public override void OnSuccess(Java.Lang.Object p0)
        {
            OnSuccess(Convert(p0));
        }

        static T Convert(Java.Lang.Object value)
        {
            if (value == null)
                return default(T);
            if (value is T typed)
                return typed;
            if (value is Java.Lang.Long number)
                return (T)(object)number.LongValue();
            if (value is InternalPaginator paginator)
                return (T)Activator.CreateInstance(typeof(T), paginator);
            if (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(IList<>))
            {
                var fromJniHandle = typeof(JavaList<>).MakeGenericType(typeof(T).GetGenericArguments()[0]).GetMethod("FromJniHandle");
                return (T)fromJniHandle.Invoke(null, new object[] { value.Handle, JniHandleOwnership.DoNotTransfer });
            }
            // A peer of a less derived type than T: wrapped again as a T.
            return (T)(object)Java.Lang.Object.GetObject(value.Handle, JniHandleOwnership.DoNotTransfer, typeof(T));
        }
    }
}
