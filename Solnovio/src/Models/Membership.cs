/*
 * Membership data: dates kept as strings, an integer monto, card and plan fields, requisitionId,
 * and a family string list that stays null until assigned.
 */
using System.Collections.Generic;

namespace SolnoVio.Models
{
  public class Membership
  {
    public string fechaInicio { get; set; }
    public string fechaFin { get; set; }
    public int monto { get; set; }
    public string tarjeta { get; set; }
    public string tipoTarjeta { get; set; }
    public string tipoMembresia { get; set; }
    public string plan { get; set; }
    public int requisitionId { get; set; }
    public List<string> family { get; set; }
  }
}
