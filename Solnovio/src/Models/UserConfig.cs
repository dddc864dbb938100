/*
 * A Config entry starts enabled with valor set to the string true. UserConfig wraps a results list
 * that starts null.
 */
using System.Collections.Generic;

namespace SolnoVio.Models{
  public class Config
  {
    public string descripcion { get; set; }
    public bool enabled { get; set; } = true;
    public string valor { get; set; } = "true";
    public int status { get; set; }
    public int configId { get; set; }
    public bool exists { get; set; }
  }

  public class UserConfig
  {
    public List<Config> results { get; set; }
  } 
}
