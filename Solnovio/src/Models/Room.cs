/*
 * A type with only an empty constructor and no fields or behaviour.
 */
namespace SolnoVio.Models
{
  public class Room
  {
    public Room()
    {
    }
  }
}
