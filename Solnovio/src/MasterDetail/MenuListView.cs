/*
 * A ListView that creates its own VMMenuListView context, binds ItemsSource by name to that
 * context's MenuListData property, and renders rows with MenuCellAfter.
 */
using SolnoVio.MasterDetail;
using Xamarin.Forms;

namespace SolnoVio.MasterDetail
{
  public class MenuListView: ListView
  {
    public MenuListView()
    {
      BindingContext = new VMMenuListView();
      this.SetBinding(ItemsSourceProperty, "MenuListData");

      DataTemplate cell = new DataTemplate (typeof(MenuCellAfter));
      ItemTemplate = cell;
    }
  }
}
