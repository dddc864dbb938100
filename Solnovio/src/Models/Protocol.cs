/*
 * A monitoringPlanId and nombre with a fechaInicio DateTime. User creates one of these for each
 * instance.
 */
using System;
namespace SolnoVio.Models
{
  public class Protocol
  {
    public string monitoringPlanId { get; set; }
    public string nombre { get; set; }
    public DateTime fechaInicio { get; set; }
  }
}
