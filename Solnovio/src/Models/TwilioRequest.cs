/*
 * Request body carrying identity, uniqueName and type strings.
 */
namespace SolnoVio.Models
{
  public class TwilioRequest
  {
    public string identity { get; set; }
    public string uniqueName { get; set; }
    public string type { get; set; }
  }
}
