/*
 * User record with string fields defaulting to empty, an IsFamilar flag, and a selected flag
 * stored as the integer seleccionado.
 */
namespace SolnoVio.Models
{
  public class UserEHT
  {
    public string userId { get; set; } = "";
    public string password { get; set; } = "";
    public string bithday { get; set; } = "";
    public string apMaterno { get; set; } = "";
    public string name { get; set; } = "";
    public string userName { get; set; } = "";
    public string telefono { get; set; } = "";
    public string consulta { get; set; } = "";
    public string apPaterno { get; set; } = "";
    public string email { get; set; } = "";
    public string sexo { get; set; } = "";
    public bool IsFamilar { get; set; }

    public int seleccionado { get; set; }
    /// <summary>
    /// Any nonzero seleccionado reads as true, and setting true stores 1, so a loaded 2 becomes 1
    /// after a read-and-write round trip.
    /// </summary>
    public bool selected
    {
      get
      {
        return seleccionado != 0;
      }
      set
      {
        if (value)
        {
          seleccionado = 1;
        }
        else
        {
          seleccionado = 0;
        }
      }
    }
  }
}
