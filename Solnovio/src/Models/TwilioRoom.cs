/*
 * Room record in which every value is a string, including dates and the member and message
 * counters, plus a Link object holding the webhooks, messages, invites, members and last_message
 * strings.
 */
namespace SolnoVio.Models
{
  public class TwilioRoom
  {
    public string sid { get; set; }
    public string accountSid { get; set; }
    public string serviceSid { get; set; }
    public string friendlyName { get; set; }
    public string uniqueName { get; set; }
    public string attributes { get; set; }
    public string type { get; set; }
    public string dateCreated { get; set; }
    public string dateUpdated { get; set; }
    public string createdBy { get; set; }
    /// <summary>
    /// The counts are strings, so they must be parsed before any arithmetic.
    /// </summary>
    public string membersCount { get; set; }
    public string messagesCount { get; set; }
    public string url { get; set; }
    public Link links { get; set; }
  }

  public class Link
  {
    public string webhooks { get; set; }
    public string messages { get; set; }
    public string invites { get; set; }
    public string members { get; set; }
    public string last_message { get; set; }
  }
}
