/*
 * Holds the three arguments of the video track publication failure callback, set once in the
 * constructor: P0 is the participant, P1 the LocalVideoTrack and P2 the TwilioException.
 * IListenerImplementor creates one for each callback.
 */
using System;
namespace TwilioVideo
{
	partial class LocalParticipant {
		
		public class VideoTrackPublicationFailedEventArgs : global::System.EventArgs {
		
			public VideoTrackPublicationFailedEventArgs (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalVideoTrack p1, global::TwilioVideo.TwilioException p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}
		
			LocalParticipant p0;
			public LocalParticipant P0 {
				get { return p0; }
			}
		
			LocalVideoTrack p1;
			public LocalVideoTrack P1 {
				get { return p1; }
			}
		
			TwilioException p2;
			public TwilioException P2 {
				get { return p2; }
			}
		}
	}
}
