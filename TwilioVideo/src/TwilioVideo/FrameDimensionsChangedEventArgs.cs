/*
 * Carries the three integers from a frame-dimensions-changed callback to event subscribers; the
 * constructor stores them and the P0, P1 and P2 properties return them unchanged, read-only.
 */
namespace TwilioVideo
{
    using System;
    using Android.Runtime;

    public class FrameDimensionsChangedEventArgs : EventArgs
    {
        private int p0;

        private int p1;

        private int p2;

        public FrameDimensionsChangedEventArgs(int p0, int p1, int p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }

        public int P0
        {
            get { return this.p0; }
        }

        public int P1
        {
            get { return this.p1; }
        }

        public int P2
        {
            get { return this.p2; }
        }
    }
}
