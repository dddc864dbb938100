/*
 * Declares a managed interface bound to the Java interface tvi/webrtc/audio/AudioDeviceModule, so
 * .NET code can call a Java implementation or supply its own. Each member's Register attribute
 * gives the Java method name, its JNI signature and the connector on the invoker type that routes
 * the call across the bridge.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;

namespace Tvi.Webrtc.Audio
{
    [global::Android.Runtime.Register("tvi/webrtc/audio/AudioDeviceModule", "", "Tvi.Webrtc.Audio.IAudioDeviceModuleInvoker")]
    public interface IAudioDeviceModule : global::Android.Runtime.IJavaObject
    {

        long NativeAudioDeviceModulePointer
        {
            // The JNI signature ()J means the Java getter takes nothing and returns a 64-bit long,
            // surfaced here as a C# long property.
            [global::Android.Runtime.Register("getNativeAudioDeviceModulePointer", "()J", "GetGetNativeAudioDeviceModulePointerHandler:Tvi.Webrtc.Audio.IAudioDeviceModuleInvoker, Solnovio.TwilioVideoBindings.Android")]
            get;
        }

        [global::Android.Runtime.Register("release", "()V", "GetReleaseHandler:Tvi.Webrtc.Audio.IAudioDeviceModuleInvoker, Solnovio.TwilioVideoBindings.Android")]
        void Release();

        [global::Android.Runtime.Register("setMicrophoneMute", "(Z)V", "GetSetMicrophoneMute_ZHandler:Tvi.Webrtc.Audio.IAudioDeviceModuleInvoker, Solnovio.TwilioVideoBindings.Android")]
        void SetMicrophoneMute(bool p0);

        [global::Android.Runtime.Register("setSpeakerMute", "(Z)V", "GetSetSpeakerMute_ZHandler:Tvi.Webrtc.Audio.IAudioDeviceModuleInvoker, Solnovio.TwilioVideoBindings.Android")]
        void SetSpeakerMute(bool p0);
    }
}
