/*
 * Builds a page where the user enters a four-digit verification code on an on-screen keypad, with
 * every piece of input state kept in a view model that the page reaches only through property and
 * command names. The constructor creates four stack layouts, has the builder methods configure and
 * fill them in place, and places them in a RelativeLayout at constant coordinates: a 75-unit top
 * bar, the content beneath it, a 1-unit gray divider, and a full-screen alert overlay above
 * everything. Keypad keys, the validate button, the resend link, the alert's dismiss label and the
 * four digit boxes all bind to members of VMCodeValidation. The binding context is assigned only
 * after all bindings are declared. The back arrow is the only control whose action is written in
 * the page itself, as a command that pops the navigation stack.
 */
using System;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Models;
using SolnoVio.ViewModels;
using FFImageLoading.Forms;
using Xamarin.Forms;
using System.Windows.Input;

namespace SolnoVio.Pages.Registry
{
	/// <summary>
	/// Every region is sized from Mclub.Screen values read once in the constructor and passed as
	/// Constraint.Constant, so the outer layout does not follow later size changes.
	/// </summary>
	public class PageCodeValidation : ContentPage
	{
		/// <summary>
		/// Root container whose child order sets the drawing order: children added later draw on
		/// top of earlier ones.
		/// </summary>
		private RelativeLayout bgLayout;

		/// <summary>
		/// Each of these is created empty in the constructor, then filled by the builder method it
		/// is passed to. The builder returns the same instance, which the constructor places in
		/// bgLayout.
		/// </summary>
		private StackLayout
			sLNavigation,
			sLRoot,
			slAlert;

		public PageCodeValidation()
		{
			bgLayout = new RelativeLayout();

			sLNavigation = new StackLayout();
			sLRoot = new StackLayout();
			slAlert = new StackLayout();

			// The system navigation bar is hidden on the next line, so the visible heading is the
			// label that NavigationBarBuilder draws with the same text.
			Title = "Código de verificación";
			NavigationPage.SetHasNavigationBar(this, false);
			BackgroundColor = Color.White;

			// Content starts at y = 75 and takes the remaining height, e.g. a 640-unit screen
			// gives it 565. The bar comes next and the divider after it, so the 1-unit line at y =
			// 75 draws over the content's top edge.
			bgLayout.Children.Add(ScreenBuilder(sLRoot), Constraint.Constant(0), Constraint.Constant(75), Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(Mclub.Screen.Height - 75));
			bgLayout.Children.Add(NavigationBarBuilder(sLNavigation), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(75));
			bgLayout.Children.Add(new StackLayout { BackgroundColor = ColorManager.UXGray }, Constraint.Constant(0), Constraint.Constant(75), Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(1));
			// Added last so it draws above the bar and the content. Its IsVisible is bound to
			// IsVisibleAlertLayout, so the view model decides whether it shows.
			bgLayout.Children.Add(AlertBuilder(slAlert), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Mclub.Screen.Width), Constraint.Constant(Mclub.Screen.Height));

			// Set after every SetBinding call above, and bindings resolve against this object. The
			// view model receives the page's INavigation.
			BindingContext = new VMCodeValidation(Navigation);
			Content = bgLayout;
		}
		/// <summary>
		/// Fills the given layout top to bottom with the prompt, a hidden entry row, the four digit
		/// boxes, the resend link, the keypad and the validate button, then returns the same
		/// layout.
		/// </summary>
		public StackLayout ScreenBuilder(StackLayout layout)
		{
			layout.Orientation = StackOrientation.Vertical;
			layout.Padding = 20;
			layout.Spacing = 10;

			var lblCode = new Label
			{
				Text = "Escribe tu código de verificación",
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
			};
			lblCode.HorizontalOptions = LayoutOptions.FillAndExpand;
			lblCode.HorizontalTextAlignment = TextAlignment.Center;
			lblCode.VerticalTextAlignment = TextAlignment.Center;

			var slLine = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(5.0, 20.0, 5.0, 10.0),
				WidthRequest = 110,
				HorizontalOptions = LayoutOptions.Center
			};

			// Starts hidden, along with its underline below, so the code shows through the four
			// boxes rather than this field. MaxLength 4 caps what can be typed here at one
			// character per box.
			var entryCode = new Components.CustomEntry
			{ 
				Placeholder = "0 0 0 0", 
				WidthRequest = 100,
				MaxLength = 4,
				HorizontalOptions =LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				Keyboard = Keyboard.Numeric,
				IsVisible = false
			};

			// Entry.TextProperty binds two-way by default, so TextCode and this entry's text stay
			// in step.
			entryCode.SetBinding(Entry.TextProperty, "TextCode");

			var line = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 1,
				BackgroundColor = ColorManager.UXGray,
				IsVisible = false
			};

			slLine.Children.Add(entryCode);
			slLine.Children.Add(line);

			// Serves as both width and height, making each digit box a 40 by 40 square. Each label
			// fills its box so the digit sits centered.
			int heigthFrame = 40;

			var sLValidation = new StackLayout
			{
				HeightRequest = 60,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Padding = 10.0,
				Orientation =StackOrientation.Horizontal
			};

			var fCode1 = new Frame
			{
				HeightRequest = heigthFrame,
				WidthRequest = heigthFrame,
				Padding = 0.0,
				CornerRadius = 0.0f,
				BorderColor = ColorManager.UXGray,
				HasShadow = false
			};

			// The literal "1" shows only until the binding to TextBoxUno supplies the view model's
			// value. The same holds for the three boxes that follow.
			var lblCode1 = new Label
			{
				Text = "1",
				WidthRequest = heigthFrame,
				HeightRequest = heigthFrame,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			lblCode1.SetBinding(Label.TextProperty, "TextBoxUno");

			fCode1.Content = lblCode1;

			var fCode2 = new Frame
			{
				HeightRequest = heigthFrame,
				WidthRequest = heigthFrame,
				Padding = 0.0,
				CornerRadius = 0.0f,
				BorderColor= ColorManager.UXGray,
				HasShadow = false
			};

			var lblCode2 = new Label
			{
				Text = "1",
				WidthRequest = heigthFrame,
				HeightRequest = heigthFrame,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			lblCode2.SetBinding(Label.TextProperty, "TextBoxDos");

			fCode2.Content = lblCode2;

            var fCode3 = new Frame
            {
                HeightRequest = heigthFrame,
                WidthRequest = heigthFrame,
				Padding = 0.0,
				CornerRadius = 0.0f,
				BorderColor = ColorManager.UXGray,
				HasShadow = false
            };

            var lblCode3 = new Label
			{
				Text = "1",
				WidthRequest = heigthFrame,
				HeightRequest = heigthFrame,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			lblCode3.SetBinding(Label.TextProperty, "TextBoxTres");

			fCode3.Content = lblCode3;

			var fCode4 = new Frame
			{
				HeightRequest = heigthFrame,
				WidthRequest = heigthFrame,
				Padding = 0.0,
				CornerRadius = 0.0f,
				BorderColor = ColorManager.UXGray,
				HasShadow = false
			};

			var lblCode4 = new Label
			{
				Text = "1",
				WidthRequest = heigthFrame,
				HeightRequest = heigthFrame,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			lblCode4.SetBinding(Label.TextProperty, "TextBoxCuatro");

			fCode4.Content = lblCode4;


			// Left to right, the boxes are bound to TextBoxUno, TextBoxDos, TextBoxTres and
			// TextBoxCuatro.
			sLValidation.Children.Add(fCode1);
			sLValidation.Children.Add(fCode2);
			sLValidation.Children.Add(fCode3);
			sLValidation.Children.Add(fCode4);

			var slResend = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding= 5.0
			};

            // Created code for resend validation code

            var tapResend = new TapGestureRecognizer();
            // Resolves CommandResendCode on the view model once the binding context is set. The
            // recognizer is attached to the underlined label below, so only the label's
            // 50-unit-high area responds to taps.
            tapResend.SetBinding(TapGestureRecognizer.CommandProperty, "CommandResendCode");

			var lblResend = new Components.CustomLabel
			{
				Text = "Reenviar código",
				IsUnderlined = true,
				TextColor = ColorManager.UIKitAqua,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HeightRequest = 50
			};
			lblResend.GestureRecognizers.Add(tapResend);

			slResend.Children.Add(lblResend);

			// Keypad made of four horizontal rows stacked vertically: 1–3, 4–6, 7–9, and a bottom
			// row with a blank cell, 0 and delete.
			var nRing = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = 10.0,
				Orientation = StackOrientation.Vertical,
				Spacing = 10
			};

			var slHorizontal0 = new StackLayout
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Spacing = 35,
				Orientation = StackOrientation.Horizontal
			};

			// Every key is a 50 by 50 cell. The recognizer variable names do not follow the digits
			// (tapF drives key 1, tapA drives key 4), so the bound command string is what decides
			// each key's action.
			int heigthImageF1 = 50;

            var tapF = new TapGestureRecognizer();
            // Key 1 runs CommandUno. Each later key likewise binds its own separately named
            // command rather than passing its digit as a parameter.
            tapF.SetBinding(TapGestureRecognizer.CommandProperty, "CommandUno");			

			var no01 = new Label
			{
				Text = "1",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no01.GestureRecognizers.Add(tapF);

			var tapG = new TapGestureRecognizer();
			tapG.SetBinding(TapGestureRecognizer.CommandProperty, "CommandDos");		

			var no02 = new Label
			{
				Text = "2",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no02.GestureRecognizers.Add(tapG);

			var tapH = new TapGestureRecognizer();
			tapH.SetBinding(TapGestureRecognizer.CommandProperty, "CommandTres");				

			var no03 = new Label
			{
				Text = "3",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no03.GestureRecognizers.Add(tapH);

			slHorizontal0.Children.Add(no01);
			slHorizontal0.Children.Add(no02);
			slHorizontal0.Children.Add(no03);

			var slHorizontal1 = new StackLayout
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Spacing = 35,
				Orientation = StackOrientation.Horizontal
			};

            var tapA = new TapGestureRecognizer();
            tapA.SetBinding(TapGestureRecognizer.CommandProperty, "CommandCuatro");				

			var no04 = new Label
			{
				Text = "4",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no04.GestureRecognizers.Add(tapA);

			var tapB = new TapGestureRecognizer();
			tapB.SetBinding(TapGestureRecognizer.CommandProperty, "CommandCinco");				

			var no05 = new Label
			{
				Text = "5",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no05.GestureRecognizers.Add(tapB);

			var tapC = new TapGestureRecognizer();
			tapC.SetBinding(TapGestureRecognizer.CommandProperty, "CommandSeis");				

			var no06 = new Label
			{
				Text = "6",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no06.GestureRecognizers.Add(tapC);

			slHorizontal1.Children.Add(no04);
			slHorizontal1.Children.Add(no05);
			slHorizontal1.Children.Add(no06);

			// Third keypad row, holding 7, 8 and 9, built like the two rows above.
			var day = new StackLayout
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Spacing = 35,
				Orientation = StackOrientation.Horizontal
			};

            var tapD = new TapGestureRecognizer();
            tapD.SetBinding(TapGestureRecognizer.CommandProperty, "CommandSiete");				

			var no07 = new Label
			{
				Text = "7",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no07.GestureRecognizers.Add(tapD);

			var tapE = new TapGestureRecognizer();
			tapE.SetBinding(TapGestureRecognizer.CommandProperty, "CommandOcho");				

			var no08 = new Label
			{
				Text = "8",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no08.GestureRecognizers.Add(tapE);

			var tapF1 = new TapGestureRecognizer();
			tapF1.SetBinding(TapGestureRecognizer.CommandProperty, "CommandNueve");				

			var no09 = new Label
			{
				Text = "9",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no09.GestureRecognizers.Add(tapF1);

			day.Children.Add(no07);
			day.Children.Add(no08);
			day.Children.Add(no09);

			var slHorizontal2 = new StackLayout
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Spacing = 30,
				Orientation = StackOrientation.Horizontal
			};

            // This recognizer, bound to CommandDelete, is attached to the delete image further
            // down, not to the label declared next.
            var tapG1 = new TapGestureRecognizer();
            tapG1.SetBinding(TapGestureRecognizer.CommandProperty, "CommandDelete");

			// White text on the white page and no recognizer, so this cell is an invisible
			// placeholder that keeps 0 in the middle position of its row.
			var no00 = new Label
			{
				Text = "0",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            };

			var tapD1 = new TapGestureRecognizer();
			tapD1.SetBinding(TapGestureRecognizer.CommandProperty, "CommandCero");			

			// This is the working 0 key, bound to CommandCero.
			var no00Delte = new Label
			{
				Text = "0",
				WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			no00Delte.GestureRecognizers.Add(tapD1);

            // Holder sized to a 50-unit key cell so the 25-unit image sits centered in the same
            // footprint as the digits. The recognizer is on the image alone, so only the image
            // area itself responds to taps.
            var delete = new StackLayout
            {
                WidthRequest = heigthImageF1,
				HeightRequest = heigthImageF1,				
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
            };

            var imageDelete = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_deletekey.png"),
                WidthRequest = 25,
				HeightRequest = 25,				
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
            };


			imageDelete.GestureRecognizers.Add(tapG1);

			delete.Children.Add(imageDelete);

			slHorizontal2.Children.Add(no00);
			slHorizontal2.Children.Add(no00Delte);
			slHorizontal2.Children.Add(delete);

			nRing.Children.Add(slHorizontal0);
			nRing.Children.Add(slHorizontal1);
			nRing.Children.Add(day);
			nRing.Children.Add(slHorizontal2);


			var slBtn = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Spacing = 15,
				Padding = new Thickness(0.0, 20.0, 0.0, 0.0)
			};

			// Uses the local helper, which attaches a tap recognizer bound to CommandValidate to
			// the whole colored frame.
			var btnValidate = buttons("Validar", "CommandValidate", ColorManager.UIKitAqua);

			slBtn.Children.Add(btnValidate);

			// Adding order here is the on-screen order from top to bottom.
			layout.Children.Add(lblCode);
			layout.Children.Add(slLine);
			layout.Children.Add(sLValidation);
			layout.Children.Add(slResend);
			layout.Children.Add(nRing);
			layout.Children.Add(slBtn);

			return layout;
		}

		/// <summary>
		/// Turns the given layout into a full-screen dimming layer, black at 0.6 alpha, with a
		/// centered white card. The card tells the user where the code was sent and offers a label
		/// that runs CommandHidealert.
		/// </summary>
		public StackLayout AlertBuilder(StackLayout layout)
		{
			layout.HorizontalOptions = LayoutOptions.FillAndExpand;
			layout.VerticalOptions = LayoutOptions.FillAndExpand;
			layout.BackgroundColor = Color.FromRgba(0.0, 0.0, 0.0, 0.6);
			layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleAlertLayout");

			StackLayout slCore = new StackLayout
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};

			var frBody = new Frame
			{
				BorderColor = Color.Transparent,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = Mclub.Screen.Width * 0.75,
				CornerRadius = 10,
				BackgroundColor = Color.White
			};

			StackLayout slBody = new StackLayout
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			var lblMsnBody = new Label
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center
			};

			var fsBody = new FormattedString();
			fsBody.Spans.Add(new Span
			{
				Text = "Código enviado \n",
				ForegroundColor = ColorManager.UIKitAqua,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
			});

			// The user is read from the cache once, while the page is being built. The email in
			// the message is fixed into the span text at that moment and is not bound.
			var user = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);

			// Second span of the same formatted label: smaller gray body text beneath the bold
			// aqua heading, separated by the line breaks in both strings.
			fsBody.Spans.Add(new Span
			{
				Text = "\n Hemos enviado el código de verificación a este correo: " + user.email + " \n",
				ForegroundColor = ColorManager.UIKitGray,
				FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
			});

			lblMsnBody.FormattedText = fsBody;

			var tap = new TapGestureRecognizer();
			// Bound on the "SIGUIENTE" label only, so taps on the dimmed area or elsewhere on the
			// card do not run the command.
			tap.SetBinding(TapGestureRecognizer.CommandProperty, "CommandHidealert");

			var lblBtnSiguent = new Label
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
				FontAttributes = FontAttributes.Bold,
				Text = "SIGUIENTE"
			};
			lblBtnSiguent.GestureRecognizers.Add(tap);


			slBody.Children.Add(lblMsnBody);
			slBody.Children.Add(lblBtnSiguent);
			frBody.Content = slBody;

			slCore.Children.Add(frBody);

			layout.Children.Add(slCore);

			return layout;
		}

		/// <summary>
		/// Builds the custom top bar: a back arrow at the start, the centered page title, and a
		/// trailing icon container bound to CommandConfig, each with a top padding of 20.
		/// </summary>
		public StackLayout NavigationBarBuilder(StackLayout layout)
		{
			layout.HorizontalOptions = LayoutOptions.FillAndExpand;
			layout.VerticalOptions = LayoutOptions.CenterAndExpand;
			layout.Orientation = StackOrientation.Horizontal;
			layout.Spacing = 10;

			var tapBack = new TapGestureRecognizer();
			// Built locally rather than bound, so the back arrow works independently of the view
			// model and pops this page off the navigation stack.
			tapBack.Command = new Command(async () =>
			{
				await Navigation.PopAsync();
			});

			// No platform check is made: this container and slIos are both added to the bar on
			// every platform.
			var slAndroid = new StackLayout
			{
				Padding = new Thickness(10.0, 20.0, 10.0, 0.0),
				HorizontalOptions = LayoutOptions.Start
			};

			var imgBack = new Image
			{
				Source = ImageSource.FromResource("SolnoVio.Images.img_barback_.png"),
				IsVisible = true,
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			slAndroid.Children.Add(imgBack);
			slAndroid.GestureRecognizers.Add(tapBack);

			var slTitle = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(15.0, 20.0, 15.0, 0.0)
			};

			var lblRegistro = new Label
			{
				Text = "Código de verificación",
				TextColor = Color.Gray,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};

			slTitle.Children.Add(lblRegistro);

			var tapGestureReCView = new TapGestureRecognizer();
			tapGestureReCView.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConfig");

			var slIos = new StackLayout
			{
				Padding = new Thickness(10.0, 20.0, 10.0, 0.0),
				HorizontalOptions = LayoutOptions.End
			};

			// The icon starts hidden. Its container keeps its padding in the bar and still carries
			// the CommandConfig recognizer.
			var imgGestureRe = new Image
			{
				Source = ImageSource.FromResource("SolnoVio.Images.img_baster_bar_tools.png"),
				IsVisible = false,
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			slIos.Children.Add(imgGestureRe);

			slIos.GestureRecognizers.Add(tapGestureReCView);


			layout.Children.Add(slAndroid);
			layout.Children.Add(slTitle);
			layout.Children.Add(slIos);

			return layout;
		}

		/// <summary>
		/// Builds a button-like control: a colored rounded frame around a fixed 297 by 52.2 stack
		/// holding a bold white centered label. A tap recognizer bound to the given command name is
		/// attached to the frame, so the whole frame surface responds to taps.
		/// </summary>
		Frame buttons(string text, string binding, Color color)
		{
			var frame = new Frame
			{
				BackgroundColor = color,
				CornerRadius = 5.0f,
				Padding = 0.0,
				HasShadow = false
			};

			var sLayout = new StackLayout
			{
				WidthRequest = 297.00,
				HeightRequest = 52.2,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
			};

			var lblBtn = new Label
			{
				Text = text,
				TextColor = Color.White,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center
			};

			sLayout.Children.Add(lblBtn);
			frame.Content = sLayout;

			var tapGesture = new TapGestureRecognizer();
			// The binding is only a property path here. It resolves against whatever binding
			// context the frame inherits from the page.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, binding);

			frame.GestureRecognizers.Add(tapGesture);

			return frame;
		}

		/// <summary>
		/// Pops this page off the navigation stack, as the back arrow's command does.
		/// </summary>
		private async void NavigateBack()
		{
			await Navigation.PopAsync();
		}
	}
}
