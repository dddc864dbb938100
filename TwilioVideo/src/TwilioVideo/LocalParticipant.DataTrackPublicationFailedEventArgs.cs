/*
 * Holds the three arguments of the data track publication failure callback, set once in the
 * constructor: P0 is the participant, P1 the LocalDataTrack and P2 the TwilioException.
 * IListenerImplementor creates one for each callback.
 */
using System;
namespace TwilioVideo
{
	partial class LocalParticipant {
		
		public class DataTrackPublicationFailedEventArgs : global::System.EventArgs {
		
			public DataTrackPublicationFailedEventArgs (global::TwilioVideo.LocalParticipant p0, global::TwilioVideo.LocalDataTrack p1, global::TwilioVideo.TwilioException p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}
		
			LocalParticipant p0;
			public LocalParticipant P0 {
				get { return p0; }
			}
		
			LocalDataTrack p1;
			public LocalDataTrack P1 {
				get { return p1; }
			}
		
			TwilioException p2;
			public TwilioException P2 {
				get { return p2; }
			}
		}
	}
}
