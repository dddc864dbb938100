/*
 * Carries the report list from one OnStats callback to event handlers, exposed unchanged through
 * P0.
 */
using System;
using System.Collections.Generic;

namespace TwilioVideo
{
	public class StatsEventArgs : EventArgs {

		public StatsEventArgs (IList<TwilioVideo.StatsReport> p0) :
			base ()
		{
			this.p0 = p0;
		}

		public IList<TwilioVideo.StatsReport> P0 {
			get { return p0; }
		}
		IList<TwilioVideo.StatsReport> p0;
	}
}
