// Stand-in of android.content.Context: what an activity is to the code that asks for one, the
// way to start another app's activity, and the app's package. Like every Android object it is a
// Java object.
using System;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        /// <summary>Android's handling of an intent: the phone stand-in opens the app that takes it.</summary>
        public static event Action<Intent> ActivityStarted;

        public virtual void StartActivity(Intent intent) => ActivityStarted?.Invoke(intent);

        /// <summary>The app's package, as its manifest names it.</summary>
        public virtual string PackageName => (string)PM.PackageManager.Manifest().Attribute("package");

        public virtual PM.PackageManager PackageManager { get; } = new PM.PackageManager();
    }
}
