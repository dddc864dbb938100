/*
 * Selectable medicine entry with an id, a name and a selected flag.
 */
namespace SolnoVio.Models
{
  public class Medicine
  {
    public int id { get; set; }
    public string name { get; set; }
    public bool selected { get; set; }
  }
}
