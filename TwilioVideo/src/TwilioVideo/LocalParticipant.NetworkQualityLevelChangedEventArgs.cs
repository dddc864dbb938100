/*
 * Holds the two arguments of the network quality callback, fixed at construction. They are exposed
 * under descriptive names rather than P0 and P1: the LocalParticipant and its NetworkQualityLevel
 * object. IListenerImplementor creates one for each callback.
 */
using System;
namespace TwilioVideo
{
	partial class LocalParticipant {
		
		public class NetworkQualityLevelChangedEventArgs : global::System.EventArgs {
		
			public NetworkQualityLevelChangedEventArgs (global::TwilioVideo.LocalParticipant localParticipant, global::TwilioVideo.NetworkQualityLevel networkQualityLevel)
			{
				this.localParticipant = localParticipant;
				this.networkQualityLevel = networkQualityLevel;
			}
		
			LocalParticipant localParticipant;
			public LocalParticipant LocalParticipant {
				get { return localParticipant; }
			}
		
			NetworkQualityLevel networkQualityLevel;
			public NetworkQualityLevel NetworkQualityLevel {
				get { return networkQualityLevel; }
			}
		}
	}
}
