/*
 * Four strings, risk, color, title and message, held by User.weightResults.
 */
namespace SolnoVio.Models
{
  public class Peso
  {
    public string risk { get; set; }
    public string color { get; set; }
    public string title { get; set; }
    public string message { get; set; }
  }
}
