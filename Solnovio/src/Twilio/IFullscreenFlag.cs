namespace SolnoVio.Twilio
{
    /// <summary>
    /// One method that switches fullscreen mode according to the boolean passed in.
    /// </summary>
    public interface IFullscreenFlag
    {
        void EnableFullscreenMode(bool change);
    }
}
