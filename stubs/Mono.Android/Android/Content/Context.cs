// Stand-in of android.content.Context: what an activity is to the code that asks for one, and
// the way to start another app's activity. Like every Android object it is a Java object.
using System;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        /// <summary>Android's handling of an intent: the phone stand-in opens the app that takes it.</summary>
        public static event Action<Intent> ActivityStarted;

        public virtual void StartActivity(Intent intent) => ActivityStarted?.Invoke(intent);
    }
}
