namespace SolnoVio.Models
{
  /// <summary>
  /// Participant of a clinic chat, as the clinic server lists them.
  /// </summary>
  public class ChatParticipants
  {
    public string NAME { get; set; }
    public string AVATAR { get; set; }
  }
}
