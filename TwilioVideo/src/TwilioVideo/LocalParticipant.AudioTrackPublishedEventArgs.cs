/*
 * Holds the two arguments of the audio published callback, fixed at construction: P0 is the
 * participant and P1 its LocalAudioTrackPublication. IListenerImplementor creates one for each
 * callback.
 */
using System;
namespace TwilioVideo
{
	partial class LocalParticipant {
		
		public class AudioTrackPublishedEventArgs : global::System.EventArgs {
		
			public AudioTrackPublishedEventArgs (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalAudioTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}
		
			LocalParticipant p0;
			public LocalParticipant P0 {
				get { return p0; }
			}
		
			LocalAudioTrackPublication p1;
			public LocalAudioTrackPublication P1 {
				get { return p1; }
			}
		}
	}
}
