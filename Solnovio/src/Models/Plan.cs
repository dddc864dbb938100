/*
 * A purchasable plan whose stored precio is turned, according to programaId, into yearly and
 * monthly prices, which are recomputed on every read. precioFormat and the flagged precioBase
 * overload choose one of those prices, and the flagless precioBase formats precio itself. fam
 * gives each plan its own User.
 */
namespace SolnoVio.Models
{
  public class Plan
  {
    public int programaId { get; set; }
    public string nombre { get; set; }
    public string descripcion { get; set; }
    public double precio { get; set; }
    public int status { get; set; }
    public string imagenUrl { get; set; }
    public string tipoPago { get; set; }

    public double precioAnual
    {
      get
      {
        var precioanual = precio;

        // programaId 2 returns the fixed 2000 here, so the multiplication below runs only for
        // programaId 1. Any other id returns precio unchanged.
        if (programaId == 2) return 2000;
        if (programaId == 1 || programaId == 2) // Mensualmente, por tal motivo para mostrar el precio lo multiplico por 12 (12 meses)
        {
          // The int cast truncates: precio 99.99 gives 1199.88, which is stored as 1199.
          precioanual = (int)(precio * 12);
        }
        return precioanual;
      }
    }

    public double precioMensual
    {
      get
      {
        var pm = precio;
        // Ids 3 and 4 divide by 12, so precio 1200 gives 100. Every other id returns precio as it
        // is.
        if (programaId == 3 || programaId == 4)
        {
          pm = (precio / 12);
        }
        return pm;
      }
    }

    public string precioFormat(bool isMensual)
    {
      double result;
      if (isMensual) result = precioMensual;
      else result = precioAnual;
      // The N format groups digits and shows two decimals in the current culture, so 1806 becomes
      // $1,806.00 under en-US.
      return "$" + string.Format("{0:N}", result);
    }

    public string precioBase()
    {
      // An exact remainder test on decimal: 150 prints as 150, while 150.5 goes through N and
      // prints 150.50 under en-US.
      if ((decimal)precio % 1 == 0)
        return precio.ToString();

      return $"{string.Format("{0:N}", precio)}";
    }

    public string precioBase(bool isMensual)
    {
      double result;
      if (isMensual) result = precioMensual;
      else result = precioAnual;
      if ((decimal)result % 1 == 0)
        return result.ToString();

      return $"{string.Format("{0:N}", result)}";
    }

    public User fam { get; set; } = new User();

  }
}
