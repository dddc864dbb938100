/*
 * Builds the forgotten-password screen in code: a gray explanatory label, an email icon beside a
 * CustomEntry with a thin gray underline, and a send control. The constructor fills a vertical
 * stack through ScreenBuilder and pins it 20 units below the top of a RelativeLayout that uses the
 * screen's size. The entry's text and the send control's command are bound by name, TextUserName
 * and CommandSend, against the VMResetPasssword set as BindingContext with the page's Navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using SolnoVio.Helpers;
using SolnoVio.ViewModels;
using SolnoVio.Implementations;
using SolnoVio.Components;

namespace SolnoVio.Pages.Session
{
    public class PageResetPasssword : ContentPage
    {
        RelativeLayout bgLayout;
        StackLayout sLNavigation;
        StackLayout sLRoot;

        public PageResetPasssword()
        {
            bgLayout = new RelativeLayout();
            sLNavigation = new StackLayout();
            sLRoot = new StackLayout();

            Title = "Olvidé mi contraseña";
            BackgroundColor = Color.White;

            bgLayout.Children.Add((ScreenBuilder(sLRoot)),
				xConstraint: Constraint.Constant(0),
				yConstraint: Constraint.Constant(20),
				widthConstraint: Constraint.Constant(Mclub.Screen.Width),
                heightConstraint: Constraint.Constant(Mclub.Screen.Height));


            // Setting the view model after the controls exist is enough: the TextUserName and
            // CommandSend bindings resolve against it because the context flows down to all
            // children.
            this.BindingContext = new VMResetPasssword(Navigation);

			RelativeLayout content = bgLayout;

			var bg = content;
			Content = bg;

			Content = bg;
        }

        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            // An integer padding converts to a uniform Thickness of 20 on each side.
            layout.Padding = (20);
            layout.Spacing = 10;

            var lblRegistryDescription = new Label
            {
				Text = "Escribe el correo con el que te registraste en Solnovio Quaterix para enviarte una nueva contraseña.",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray

            };


            // The 20-unit top padding separates the entry row from the description label above it.
            var slEntries = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 20, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };


            var slUserEntry = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10,
            };

            var icEmail = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_email.png"),
                WidthRequest = 30,
                HeightRequest = 30
            };
            // HorizontalOptions FillAndExpand lets the entry take all row width left after the
            // 30-unit icon and the 10-unit spacing.
            var entUserName = new CustomEntry
            {
                Placeholder = "Usuario o correo electrónico",
				HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
			};
			// The typed text is bound by property name to TextUserName on the view model, and the
			// placeholder invites either a user name or an email.
			entUserName.SetBinding(CustomEntry.TextProperty, "TextUserName");

            slUserEntry.Children.Add(icEmail);
            slUserEntry.Children.Add(entUserName);

			// A one-unit-high stack with only a background color draws the underline beneath the
			// icon and entry row.
			var slLineUserName = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 1,
				BackgroundColor = ColorManager.UXGray
			};

            slEntries.Children.Add(slUserEntry);
            slEntries.Children.Add(slLineUserName);

			var slButtons = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 20, 0, 0),
				Spacing = 15
			};
            // The send control comes from a shared builder given its label text and the command
            // name. The name resolves against the view model like the other bindings on this page.
            var bttSend = Implementations.UI.CreateCustomOptions("Enviar", "CommandSend");
            
            slButtons.Children.Add(bttSend);
            // Children are added top to bottom: description, entry block, then the send control.
            layout.Children.Add(lblRegistryDescription);
            layout.Children.Add(slEntries);
			layout.Children.Add(slButtons);

			return layout;
        }
    }
}
