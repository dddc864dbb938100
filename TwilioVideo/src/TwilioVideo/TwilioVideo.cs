/*
 * Binds three Java interfaces into the TwilioVideo namespace: a sink whose one method takes a
 * ByteBuffer and three ints, a publication extending ITrackPublication with an AudioTrack getter,
 * and an updater that receives Android Camera.Parameters.
 */
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Nio;
using Java.Lang;
using Android.Hardware;

namespace TwilioVideo
{
    [global::Android.Runtime.Register("com/twilio/video/AudioSink", "", "TwilioVideo.IAudioSinkInvoker")]
    public interface IAudioSink : global::Android.Runtime.IJavaObject
    {

        /// <summary>
        /// Signature (Ljava/nio/ByteBuffer;III)V: a java.nio.ByteBuffer followed by three JNI ints,
        /// passed to C# as Java.Nio.ByteBuffer and int.
        /// </summary>
        [global::Android.Runtime.Register("renderSample", "(Ljava/nio/ByteBuffer;III)V", "GetRenderSample_Ljava_nio_ByteBuffer_IIIHandler:TwilioVideo.IAudioSinkInvoker, Solnovio.TwilioVideoBindings.Android")]
        void RenderSample(global::Java.Nio.ByteBuffer p0, int p1, int p2, int p3);

    }

    [global::Android.Runtime.Register("com/twilio/video/AudioTrackPublication", "", "TwilioVideo.IAudioTrackPublicationInvoker")]
    public interface IAudioTrackPublication : global::TwilioVideo.ITrackPublication
    {

        global::TwilioVideo.AudioTrack AudioTrack
        {
            [global::Android.Runtime.Register("getAudioTrack", "()Lcom/twilio/video/AudioTrack;", "GetGetAudioTrackHandler:TwilioVideo.IAudioTrackPublicationInvoker, Solnovio.TwilioVideoBindings.Android")]
            get;
        }

    }

    [global::Android.Runtime.Register("com/twilio/video/CameraParameterUpdater", "", "TwilioVideo.ICameraParameterUpdaterInvoker")]
    public interface ICameraParameterUpdater : global::Android.Runtime.IJavaObject
    {

        /// <summary>
        /// Camera$Parameters is the nested Android class, so the argument type is
        /// Android.Hardware.Camera.Parameters.
        /// </summary>
        [global::Android.Runtime.Register("apply", "(Landroid/hardware/Camera$Parameters;)V", "GetApply_Landroid_hardware_Camera_Parameters_Handler:TwilioVideo.ICameraParameterUpdaterInvoker, Solnovio.TwilioVideoBindings.Android")]
        void Apply(global::Android.Hardware.Camera.Parameters p0);
    }
}
