/*
 * Chat member with a Sid, an Identity and an optional Description. The two-argument constructor
 * leaves Description null, and no constructor sets UrlProfile.
 */
namespace SolnoVio.Models
{
  public class TwilioMember
  {
    public string Sid { get; set; }
    public string Identity { get; set; }
    public string Description { get; set; }
    public string UrlProfile { get; set; }

    public TwilioMember(string sid, string identity, string description)
    {
      Sid = sid;
      Identity = identity;
      Description = description;
    }

    public TwilioMember(string sid, string identity)
    {
      Sid = sid;
      Identity = identity;
    }
  }
}
