namespace SolnoVio.Models
{
  /// <summary>
  /// A payment card as the server lists it; the raw number, CVV and expiry are only held while a
  /// new card is being added. seleccionado is 1 for the card chosen for payments.
  /// </summary>
  public class CreditCard
  {
    public int tarjetaId { get; set; }
    public string token { get; set; }
    public string marca { get; set; }
    public string tipoTarjeta { get; set; }
    public string ultimosDigitos { get; set; }
    public int seleccionado { get; set; }
    public string card_number { get; set; }
    public string expiryMonth { get; set; }
    public string expiryYear { get; set; }
    public string cvv { get; set; }
    public string cardHolderName { get; set; }

    /// <summary>
    /// Read from seleccionado; the empty setter lets the cache merge copy the object.
    /// </summary>
    public bool selected
    {
      get { return seleccionado == 1; }
      set { }
    }
  }
}
