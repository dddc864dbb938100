/*
 * File record with an id, a name, a presignedUrl and a claimsExpeditureReport value.
 */
namespace SolnoVio.Models
{
  public class FileS3
  {
    public int id { get; set; }
    public string name { get; set; }
    public string presignedUrl { get; set; }
    public string claimsExpeditureReport { get; set; }
  }
}
