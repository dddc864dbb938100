/*
 * Binds the Java callback interface RTCStatsCollectorCallback so managed code can implement it.
 * Java passes a tvi/webrtc/RTCStatsReport object, which arrives as the bound RTCStatsReport type.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc
{
    [global::Android.Runtime.Register("tvi/webrtc/RTCStatsCollectorCallback", "", "Tvi.Webrtc.IRTCStatsCollectorCallbackInvoker")]
    public interface IRTCStatsCollectorCallback : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("onStatsDelivered", "(Ltvi/webrtc/RTCStatsReport;)V", "GetOnStatsDelivered_Ltvi_webrtc_RTCStatsReport_Handler:Tvi.Webrtc.IRTCStatsCollectorCallbackInvoker, Solnovio.TwilioVideoBindings.Android")]
        void OnStatsDelivered(global::Tvi.Webrtc.RTCStatsReport p0);
    }
}
