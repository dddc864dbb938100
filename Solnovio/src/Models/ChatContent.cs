namespace SolnoVio.Models
{
  /// <summary>
  /// Row of the chat list: a message, or a notice about a member, as Type says.
  /// </summary>
  public class ChatContent
  {
    public ContentType Type { get; set; }
    public TwilioMessage Message { get; set; }
    public TwilioMember Member { get; set; }
  }
}
