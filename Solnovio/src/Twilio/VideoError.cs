/*
 * Error details from the video layer: a numeric code and its domain string.
 */
namespace SolnoVio.Twilio
{
    public class VideoError
    {
        public int Code { get; set; }
        public string Domain { get; set; }

        public VideoError()
        {
        }
    }
}
