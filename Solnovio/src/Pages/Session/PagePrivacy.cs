/*
 * Shows the privacy notice in a CustomWebview that fills the page and loads the address held in
 * Endpoints.PrivacyUri. The constructor passes a new web view through ScreenBuilder, which sets
 * its fill options and Source, then pins it at the origin of a RelativeLayout.
 */
using SolnoVio.Components;
using SolnoVio.Helpers;
using Xamarin.Forms;

namespace SolnoVio.Pages.Session
{
    public class PagePrivacy : ContentPage
    {
        RelativeLayout bgLayout;
		StackLayout sLNavigation;
        CustomWebview sLRoot;

        public PagePrivacy()
        {
            bgLayout = new RelativeLayout();
            sLNavigation = new StackLayout();
            sLRoot = new CustomWebview();

            Title = "Aviso de privacidad";

            // The web view is 30 units shorter than the screen height, and that size is fixed when
            // the page is constructed.
            bgLayout.Children.Add((ScreenBuilder(sLRoot)),
				xConstraint: Constraint.Constant(0),
				yConstraint: Constraint.Constant(0),
				widthConstraint: Constraint.Constant(Mclub.Screen.Width),
				heightConstraint: Constraint.Constant(Mclub.Screen.Height - 30));

			RelativeLayout content = bgLayout;

			var bg = content;
			Content = bg;

			Content = bg;
        }

        public CustomWebview ScreenBuilder(CustomWebview browser)
        {
			browser.HorizontalOptions = LayoutOptions.FillAndExpand;
            browser.VerticalOptions = LayoutOptions.FillAndExpand;
            browser.Source = Endpoints.PrivacyUri;
            return browser;
        }
    }
}
