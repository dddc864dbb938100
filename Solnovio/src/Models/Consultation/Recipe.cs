/*
 * A prescription as a list of Treatment entries, each with medicine and description strings.
 * treatments starts null.
 */
using System.Collections.Generic;

namespace SolnoVio.Models.Consultation
{
  public class Recipe
  {
    public List<Treatment> treatments { get; set; }
  }

  public class Treatment
  {
    public string medicine { get; set; }
    public string description { get; set; }
  }
}
