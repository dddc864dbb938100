using System.Collections.Generic;

namespace SolnoVio.Models
{
  /// <summary>
  /// Health survey result: declared diseases and the risks worked out from the answers.
  /// </summary>
  public class Resultado
  {
    public List<Enfermedade> enfermedades { get; set; } = new List<Enfermedade>();
    public List<Riesgo> riesgos { get; set; } = new List<Riesgo>();
  }

  public class Enfermedade
  {
    public string id_enfermedad { get; set; }
    public string descripcion_enf { get; set; }
  }

  /// <summary>
  /// tipo_mensaje is the risk level ("bajo", "medio", "alto").
  /// </summary>
  public class Riesgo
  {
    public int id_enfermedad { get; set; }
    public string descripcion_enf { get; set; }
    public string mensaje { get; set; }
    public string tipo_mensaje { get; set; }
  }
}
