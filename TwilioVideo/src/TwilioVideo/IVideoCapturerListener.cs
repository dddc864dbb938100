/*
 * Event arguments for the capturer listener's two callbacks: one holds the bool given on start,
 * the other the captured VideoFrame, each stored once and exposed read-only as P0.
 */
namespace TwilioVideo
{
    using System;
    using Android.Runtime;

    public class CapturerStartedEventArgs : EventArgs
    {
        private bool p0;

        public CapturerStartedEventArgs(bool p0)
        {
            this.p0 = p0;
        }

        public bool P0
        {
            get { return this.p0; }
        }
    }

    public class FrameCapturedEventArgs : EventArgs
    {
        private VideoFrame p0;

        public FrameCapturedEventArgs(VideoFrame p0)
        {
            this.p0 = p0;
        }

        public VideoFrame P0
        {
            get { return this.p0; }
        }
    }
}
