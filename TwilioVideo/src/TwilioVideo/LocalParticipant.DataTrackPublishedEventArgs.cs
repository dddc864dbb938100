/*
 * Holds the two arguments of the data published callback, fixed at construction: P0 is the
 * participant and P1 its LocalDataTrackPublication. IListenerImplementor creates one for each
 * callback.
 */
using System;
namespace TwilioVideo
{
	partial class LocalParticipant {
		
		public class DataTrackPublishedEventArgs : global::System.EventArgs {
		
			public DataTrackPublishedEventArgs (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalDataTrackPublication p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}
		
			LocalParticipant p0;
			public LocalParticipant P0 {
				get { return p0; }
			}
		
			LocalDataTrackPublication p1;
			public LocalDataTrackPublication P1 {
				get { return p1; }
			}
		}
	}
}
