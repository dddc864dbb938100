namespace SolnoVio.Models
{
  /// <summary>
  /// Settings of this install, kept in the cache under CacheKeys.AppConfig.
  /// </summary>
  public class AppConfig
  {
    /// <summary>
    /// Push notification token of the device, sent to the server at sign-in and registration.
    /// </summary>
    public string deviceToken { get; set; }
    public bool seenSlider { get; set; }
    public bool seenMapAdvice { get; set; }
    public bool notifyEmail { get; set; }
  }
}
