/*
 * Holds the two arguments of the video published callback, fixed at construction: P0 is the
 * participant and P1 its LocalVideoTrackPublication. IListenerImplementor creates one for each
 * callback.
 */
using System;
namespace TwilioVideo
{
	partial class LocalParticipant {
		
		public class VideoTrackPublishedEventArgs : global::System.EventArgs {
		
			public VideoTrackPublishedEventArgs (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalVideoTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}
		
			LocalParticipant p0;
			public LocalParticipant P0 {
				get { return p0; }
			}
		
			LocalVideoTrackPublication p1;
			public LocalVideoTrackPublication P1 {
				get { return p1; }
			}
		}
	}
}
