/*
 * A Xamarin.Forms content page whose constructor does nothing.
 */
using Xamarin.Forms;

namespace SolnoVio.Pages.Tabbed
{
    public partial class PageHome2 : ContentPage
    {
        /// <summary>
        /// Sets nothing, so the page keeps its default values.
        /// </summary>
        public PageHome2()
        {
        }
    }
}
