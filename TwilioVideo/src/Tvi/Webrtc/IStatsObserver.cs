/*
 * Binds the Java callback interface StatsObserver. Its single method receives a Java array of
 * StatsReport, with signature ([Ltvi/webrtc/StatsReport;)V, and the binding marshals it into a C#
 * StatsReport array.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/StatsObserver", "", "Tvi.Webrtc.IStatsObserverInvoker")]
    public interface IStatsObserver : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("onComplete", "([Ltvi/webrtc/StatsReport;)V", "GetOnComplete_arrayLtvi_webrtc_StatsReport_Handler:Tvi.Webrtc.IStatsObserverInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnComplete(global::Tvi.Webrtc.StatsReport[] p0);
    }
}
