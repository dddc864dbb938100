/*
 * Wraps a single token string.
 */
namespace SolnoVio.Models
{
  public class TwilioToken
  {
    public string token { get; set; }
  }
}
