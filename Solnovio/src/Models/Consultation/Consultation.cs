/*
 * Consultation summary: date, hour and doctor strings, a Recipe of treatments, the integer calif
 * and its ConsultingRoom.
 */
namespace SolnoVio.Models.Consultation
{
  public class Consultation
  {
    public string date { get; set; }
    public string hour { get; set; }
    public string doctor { get; set; }
    public string doctorCode { get; set; }
    public string diagnosis { get; set; }
    public string desTreatment { get; set; }
    public Recipe recipe { get; set; }
    public int calif { get; set; }
    public ConsultingRoom consultingRoom { get; set; }
  }
}
