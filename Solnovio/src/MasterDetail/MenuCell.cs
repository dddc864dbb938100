/*
 * An ImageCell whose text is always drawn in the fixed grey hex colour AAAAAA.
 */
using Xamarin.Forms;

namespace SolnoVio.MasterDetail
{
  public class MenuCell : ImageCell
  {
    public MenuCell()
    {
      this.TextColor = Color.FromHex("AAAAAA");
    }
  }
}
