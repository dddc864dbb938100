/*
 * Purchase data: a description, an integer precio, and a User that is created non-null.
 */
namespace SolnoVio.Models
{
  public class PlanToBuy
  {
    public string descripcion { get; set; }
    public int precio { get; set; }
    public User user { get; set; } = new User();
  }
}
