/*
 * Connects the shared VideoView and RemoteVideoView elements to native VideoTextureView controls
 * and registers each control with the video service, which draws into it. On each element change a
 * renderer first unregisters its control from the old element, then creates the control if none
 * exists yet and registers it for the new element. Remote controls are registered under the
 * element's Index, which selects the participant track.
 */
using Android.Content;
using SolnoVio.Components;
using SolnoVio.Droid;
using SolnoVio.Twilio;
using TwilioVideo;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(VideoView), typeof(VideoViewRenderer))]
[assembly: ExportRenderer(typeof(RemoteVideoView), typeof(RemoteVideoViewRenderer))]
namespace SolnoVio.Droid
{
    /// <summary>The local preview: the SDK's VideoTextureView showing the front camera, mirrored.</summary>
    public class VideoViewRenderer : ViewRenderer<VideoView, VideoTextureView>
    {
        public VideoViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if CrossTwilioVideo.Current is some other
        /// implementation.
        /// </summary>
        static TwilioVideoService Service => (TwilioVideoService)CrossTwilioVideo.Current;

        protected override void OnElementChanged(ElementChangedEventArgs<VideoView> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null && Control != null)
                Service.RemoveLocalRenderer(Control);
            if (e.NewElement != null)
            {
                // The control is made once and kept when the element changes, so it is only
                // re-registered.
                if (Control == null)
                    SetNativeControl(new VideoTextureView(Context) { Mirror = true });
                Service.AddLocalRenderer(Control);
            }
        }
    }

    /// <summary>A remote participant's video: the VideoTextureView that the track of the view's Index renders to.</summary>
    public class RemoteVideoViewRenderer : ViewRenderer<RemoteVideoView, VideoTextureView>
    {
        public RemoteVideoViewRenderer(Context context) : base(context)
        {
        }

        static TwilioVideoService Service => (TwilioVideoService)CrossTwilioVideo.Current;

        protected override void OnElementChanged(ElementChangedEventArgs<RemoteVideoView> e)
        {
            base.OnElementChanged(e);
            // The old element's Index is used because the new element may carry a different Index.
            if (e.OldElement != null && Control != null)
                Service.RemoveRemoteRenderer(e.OldElement.Index, Control);
            if (e.NewElement != null)
            {
                if (Control == null)
                    SetNativeControl(new VideoTextureView(Context));
                Service.AddRemoteRenderer(e.NewElement.Index, Control);
            }
        }
    }
}
