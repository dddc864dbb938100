/*
 * Holds a Facebook profile's id, name, email and picture, plus its token in tokenFacebook.
 */
using Xamarin.Forms;

namespace SolnoVio.Models
{
  public class FacebookProfile
  {
    public string id { get; set; }
    public string name { get; set; }
    public string email { get; set; }
    public UriImageSource picture { get; set; }
    public string tokenFacebook { get; set; }
  }
}
