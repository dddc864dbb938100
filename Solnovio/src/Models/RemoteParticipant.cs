/*
 * Participant record of Sid, Identity and Index. The two-argument constructor leaves Index at 0,
 * and there is no parameterless constructor.
 */
using System;

namespace SolnoVio.Models
{
  public class RemoteParticipant
  {
    public string Sid { get; set; }
    public string Identity { get; set; }
    public int Index { get; set; }

    public RemoteParticipant(string Sid, string Identity)
    {
      this.Sid = Sid;
      this.Identity = Identity;
    }

    public RemoteParticipant(string Sid, string Identity, int Index)
    {
      this.Sid = Sid;
      this.Identity = Identity;
      this.Index = Index;
    }
  }
}
