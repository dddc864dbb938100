/*
 * One respuesta string keyed by id_tema, id_pregunta, a decimal id_sub_pregunta, id_num_encuesta
 * and id_consecutivo.
 */
namespace SolnoVio.Models
{
  public class RespuestaHRA
  {
    public int id_tema { get; set; }
    public int id_pregunta { get; set; }
    public decimal id_sub_pregunta { get; set; }
    public string respuesta { get; set; }
    public int id_num_encuesta { get; set; }
    public int id_consecutivo { get; set; }
  }
}
