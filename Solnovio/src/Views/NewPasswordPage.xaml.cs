/*
 * Code-behind page that only loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NewPasswordPage : ContentPage
	{
		public NewPasswordPage ()
		{
			// Without this call, the XAML-declared controls are never created.
			InitializeComponent ();
		}
	}
}
