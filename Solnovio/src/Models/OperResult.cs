/*
 * Generic response wrapper: success and message, two T payloads (data and portal), plus
 * requisition, access_token and localizedMessage.
 */
namespace SolnoVio.Models
{
  public class OperResult<T>
  {
    public bool success { get; set; }
    public string message { get; set; }
    public T data { get; set; }
    public T portal { get; set; }
    public int requisition { get; set; }
    public string access_token { get; set; }
    public string localizedMessage { get; set; }
  }
}
