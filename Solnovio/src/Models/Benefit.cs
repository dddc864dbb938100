/*
 * Title, description and image of a benefit; imgUri holds an ImageSource, not text.
 */
using Xamarin.Forms;

namespace SolnoVio.Models
{
  public class Benefit
  {
    public string title { get; set; }
    public string description { get; set; }
    public ImageSource imgUri { get; set; }
  }
}
