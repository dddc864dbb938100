/*
 * A consulting room's description, address, schedule and double coordinates. phone and distance
 * default to non-null strings.
 */
namespace SolnoVio.Models.Consultation
{
  public class ConsultingRoom
  {
    public string id { get; set; }
    public string description { get; set; }
    public string address { get; set; }
    public string schedule { get; set; }
    public double latitiud { get; set; }
    public double longitud { get; set; }
    public string phone { get; set; } = "555-010-0199";
    public string distance { get; set; } = "";
  }
}
