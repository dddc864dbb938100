/*
 * Groups the Twilio account credentials, the chat serviceSid and an empty Video section. All three
 * parts are created with the object, so none of them starts null.
 */
namespace SolnoVio.Models
{
  public class TwilioCredentials
  {
    public Credentials credentials { get; set; } = new Credentials();
    public Chat chat { get; set; } = new Chat();
    public Video video { get; set; } = new Video();
  }

  public class Credentials
  {
    public string accountSid { get; set; }
    public string authToken { get; set; }
    public string apiKey { get; set; }
    public string apiSecret { get; set; }
  }

  public class Chat
  {
    public string serviceSid { get; set; }
  }

  public class Video
  {
  }
}
