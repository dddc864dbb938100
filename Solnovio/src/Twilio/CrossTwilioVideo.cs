/*
 * Process-wide access point for one ITwilioVideoHelper: platform code calls Init with a factory,
 * and Current builds the instance lazily on first read.
 */
using System;

namespace SolnoVio.Twilio
{
	public class CrossTwilioVideo
	{
        private static bool _isInitialized = false;
        private static Lazy<ITwilioVideoHelper> _implementation;

        public static void Init(Func<ITwilioVideoHelper> creator)
        {
            // Only the first Init call counts; later calls, even with a different factory, are
            // ignored.
            if (_isInitialized)
                return;

            _isInitialized = true;
            // PublicationOnly lets racing threads each run the factory, but only the first result
            // is kept.
            _implementation = new Lazy<ITwilioVideoHelper>(creator, System.Threading.LazyThreadSafetyMode.PublicationOnly);
        }

        public static ITwilioVideoHelper Current
        {
            get
            {
                var ret = _implementation?.Value;
                // Reached when Init was never called or the factory returned null.
                if (ret == null)
                {
                    throw new InvalidOperationException("You must call TwilioVideoHelper.Init() in platform specific code before using it.");
                }
                return ret;
            }
        }
    }
}
