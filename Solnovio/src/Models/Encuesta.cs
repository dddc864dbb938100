using System.Collections.Generic;

namespace SolnoVio.Models
{
  /// <summary>
  /// The health survey being answered in this session.
  /// </summary>
  public class Encuesta
  {
    public int id { get; set; }
    public string num_encuesta { get; set; }
    public string fecha_creacion { get; set; }
    public List<Tema> temas { get; set; }
  }
}
