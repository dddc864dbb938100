/*
 * Shows the terms and conditions in a web view that loads Endpoints.TermsUri. The view sits in a
 * RelativeLayout at the origin, sized to the screen width and to the screen height minus 30.
 */
using SolnoVio.Helpers;
using Xamarin.Forms;
using SolnoVio.Components;
using Xamarin.Essentials;

namespace SolnoVio.Pages.Registry
{
	public class PageConditions : ContentPage
	{
		RelativeLayout bgLayout;
		StackLayout sLNavigation;
		CustomWebview sLRoot;

		public PageConditions()
		{
			bgLayout = new RelativeLayout();

			sLNavigation = new StackLayout();

			sLRoot = new CustomWebview();

			Title = "Términos y condiciones";
			BackgroundColor = Color.White;

			bgLayout.Children.Add(ScreenBuilder(
							  sLRoot),
							  Constraint.Constant(0),
							  Constraint.Constant(0),
							  Constraint.Constant(Mclub.Screen.Width),
							  Constraint.Constant(Mclub.Screen.Height - 30));

			var content = bgLayout;

			var scrollView = content;

			Content = scrollView;
			Content = scrollView;
		}

		/// <summary>
		/// Sets up the passed web view in place, so that it fills and expands and loads the terms
		/// address. It returns the same instance so the constructor can add it straight to the
		/// layout.
		/// </summary>
		public CustomWebview ScreenBuilder(CustomWebview browser)
		{
			browser.HorizontalOptions = LayoutOptions.FillAndExpand;
			browser.VerticalOptions = LayoutOptions.FillAndExpand;
			browser.Source = Endpoints.TermsUri;

			return browser;

		}
	}
}
