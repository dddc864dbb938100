// Stand-in of android.app.Activity: a screen of the app, driven through its lifecycle by Android
// (here by the phone stand-in in stubs/Device).
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class Activity : Context
    {
        public bool IsFinishing { get; private set; }

        public Android.Views.Window Window { get; } = new Android.Views.Window();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }

        /// <summary>The back key: an activity that does not handle it finishes.</summary>
        public virtual void OnBackPressed() => Finish();

        public void Finish() => IsFinishing = true;

        // What Android itself calls, in the order a phone does.
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        public void PerformStart() => OnStart();
        public void PerformRestart() => OnRestart();
        public void PerformResume() => OnResume();
        public void PerformPause() => OnPause();
        public void PerformStop() => OnStop();
    }
}
