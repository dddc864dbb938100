namespace SolnoVio.Models
{
  /// <summary>
  /// Pre-signed download address of a stored file.
  /// </summary>
  public class FileResponse
  {
    public string presignedUrl { get; set; }
  }
}
