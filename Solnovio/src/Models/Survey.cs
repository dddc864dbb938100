using System.Collections.Generic;

namespace SolnoVio.Models
{
  /// <summary>
  /// Survey theme (group of questions).
  /// </summary>
  public class Tema
  {
    public int id_tema { get; set; }
    public string descripcion { get; set; }
  }

  /// <summary>
  /// One row of a theme's questions. Every id comes as text; id_secuencia with a fraction (3.1)
  /// marks an answer option of the question with the whole number (3).
  /// </summary>
  public class Pregunta
  {
    public string id_tema { get; set; }
    public string id_pregunta { get; set; }
    public string id_sub_pregunta { get; set; }
    public string id_secuencia { get; set; }
    public string id_consecutivo { get; set; }
    public string descripcion { get; set; }
    public string tipo_dato { get; set; }
  }

  /// <summary>
  /// Survey section of a user; no member of it is read by the app.
  /// </summary>
  public class Seccion
  {
  }

  /// <summary>
  /// Survey answer sent in a list; no member of it is set by the app.
  /// </summary>
  public class Respuesta
  {
  }

  /// <summary>
  /// Answer to a sub-question, saved like RespuestaHRA.
  /// </summary>
  public class SubRespuesta
  {
    public int id_tema { get; set; }
    public int id_pregunta { get; set; }
    public decimal id_sub_pregunta { get; set; }
    public string respuesta { get; set; }
    public int id_num_encuesta { get; set; }
    public int id_consecutivo { get; set; }
  }

  /// <summary>
  /// Body of a save request: the answers under "respuestas".
  /// </summary>
  public class SurveyAnswersRequest<T>
  {
    public T respuestas { get; set; }

    public SurveyAnswersRequest(T respuestas)
    {
      this.respuestas = respuestas;
    }
  }
}
