/*
 * Abstract base that platform code subclasses to switch fullscreen mode.
 */
namespace SolnoVio.Twilio
{
    public abstract class FullscreenBaseImplementation : IFullscreenFlag
    {
        public abstract void EnableFullscreenMode(bool change);
    }
}
