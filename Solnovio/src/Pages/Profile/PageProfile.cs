/*
 * Builds a profile-editing screen and binds it to a VMProfile view model. The constructor has
 * ScreenBuilder fill sLRoot with the photo, the form fields and the update button, and places it
 * in a RelativeLayout. It then overlays an add-photo icon on the photo. buildNavBar can add a
 * header bar to that same RelativeLayout later. The two focus handlers use the Once, LostFocus and
 * FinishedFocus flags, plus the static entry and scroll view, to run a one-time reset of the focus
 * and scroll position.
 */
using System;
using FFImageLoading.Forms;
using Xamarin.Forms;

using SolnoVio.ViewModels;
using SolnoVio.Components;
using SolnoVio.Implementations;

namespace SolnoVio.Pages.Profile
{
	public class PageProfile : ContentPage
	{
		RelativeLayout bgLayout;
		StackLayout sLNavigation = new StackLayout();
		StackLayout sLRoot = new StackLayout ();
		/// <summary>
		/// Static, so it is shared by every PageProfile, and each new page overwrites it and
		/// scrollView with its own controls.
		/// </summary>
		static CustomEntry slLastItem;
		static ScrollView scrollView;

		/// <summary>
		/// Flags for the focus sequence. Nothing resets them, so each step runs at most once per
		/// page instance.
		/// </summary>
		bool Once = false, LostFocus = false, FinishedFocus = false;

		public PageProfile ()
		{
			bgLayout = new RelativeLayout ();
			Title = "Mi Perfil";

			// The form is given the screen height minus 50, so its bottom edge sits 50 units above
			// the screen's bottom.
			bgLayout.Children.Add (ScreenBuilder (sLRoot),
				Constraint.Constant (0), Constraint.Constant (0),
				Constraint.Constant(SolnoVio.Helpers.Melveto.Screen.Width), Constraint.Constant(SolnoVio.Helpers.Melveto.Screen.Height - 50)
			);

			CachedImage imgAddPhoto = new CachedImage
			{
				HeightRequest = 29.1,
				WidthRequest = 29.1,
				Aspect = Aspect.AspectFill,
				Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_addphoto.png")
			};

			// The photo is 100 wide and centered, so its right edge is at Width/2 + 50. An icon at
			// Width/2 + 20 that is 29.1 wide ends at Width/2 + 49.1, inside the photo's right
			// edge. Only the vertical offset differs by platform: 100 on Android, 90 elsewhere.
			if (Device.RuntimePlatform == Device.Android) {
				bgLayout.Children.Add (imgAddPhoto,
				Constraint.Constant (SolnoVio.Helpers.Melveto.Screen.Width / 2 + 20), Constraint.Constant (100),
				Constraint.Constant (29.1), Constraint.Constant (29.1)
			);
			} else{
				bgLayout.Children.Add (imgAddPhoto,
					Constraint.Constant(SolnoVio.Helpers.Melveto.Screen.Width / 2 + 20), Constraint.Constant(90),
					Constraint.Constant(29.1), Constraint.Constant(29.1)
				);
			}


			// The view model gets the page and its Navigation. The bindings in ScreenBuilder and
			// buildNavBar resolve against this context.
			BindingContext = new VMProfile (this.Navigation, this);

			var mainView = bgLayout;

			Content = mainView;
			Content = mainView;
		}

		/// <summary>
		/// Each time the page shows, it closes the master menu and hides the keyboard. The cast
		/// requires the app's MainPage to be a MasterDetailPage.
		/// </summary>
		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			(Application.Current.MainPage as MasterDetailPage).IsPresented = false;
			Accesibility.HideKeyboard();
		}

		/// <summary>
		/// Replaces the system navigation bar with a custom header. The header is added to bgLayout
		/// after the form, so it draws on top of the form's upper edge.
		/// </summary>
		public void buildNavBar ()
		{		
			// Hide navigationbar
			NavigationPage.SetHasNavigationBar (this, false);

			// The 1-unit bottom padding lets the gray background show as a divider line under the
			// white mainContainer.
			StackLayout root = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(0,0,0,1), BackgroundColor = Helpers.ColorManager.UXGray, Spacing = 0f };
			StackLayout mainContainer = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.White, Orientation = StackOrientation.Horizontal, Spacing = 10 };


			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Command = new Command ( () => {
			(Application.Current.MainPage as MasterDetailPage).IsPresented = true;
			});

			CachedImage imgMenu = new CachedImage
			{
				Source = ImageSource.FromResource ("SolnoVio.Images.img_solnovio_profile.png"),
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
				GestureRecognizers = { tapGestureRecognizer }
			};



			Label lblProfile = new Label
			{
				Text = "Mi Perfil",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				FontAttributes = FontAttributes.Bold,
				TextColor = Helpers.ColorManager.UIKitSpaceGray
			};



			var tapGestureRecognizer2 = new TapGestureRecognizer ();
			tapGestureRecognizer2.Command = new Command(async() => {
				switchProfile();
			});

			// The small avatar is bound to SourceProfile but starts hidden. Its tap would open the
			// family popup.
			ImageCircle.Forms.Plugin.Abstractions.CircleImage ivSource = new ImageCircle.Forms.Plugin.Abstractions.CircleImage {
				BorderThickness = 1,
				BorderColor = Helpers.ColorManager.UIKitPurple,
				HeightRequest = 33f,
				WidthRequest = 33f,
				Aspect = Aspect.AspectFill,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center,
				GestureRecognizers = { tapGestureRecognizer2 },
				IsVisible = false
			};
			ivSource.SetBinding (Image.SourceProperty, new Binding ("SourceProfile"));

			mainContainer.Children.Add (imgMenu);
			mainContainer.Children.Add (lblProfile);
			mainContainer.Children.Add (ivSource);
			root.Children.Add (mainContainer);


			// On iOS, screens 812 or more tall get a 75-high header with 30 top padding; shorter
			// ones get 65 with 20. Android always gets 65 with 20. Other platforms add no header.
			if (Device.RuntimePlatform == Device.iOS) {
				if (SolnoVio.Helpers.Melveto.Screen.Height >= 812) {
					mainContainer.Padding = new Thickness (20, 30, 20, 0);
					bgLayout.Children.Add (root,
				Constraint.Constant (0), Constraint.Constant (0),
				Constraint.Constant(SolnoVio.Helpers.Melveto.Screen.Width), Constraint.Constant(75)
			);
				} else {
					mainContainer.Padding = new Thickness (20, 20, 20, 0);

					bgLayout.Children.Add (root,
				Constraint.Constant (0), Constraint.Constant (0),
				Constraint.Constant(SolnoVio.Helpers.Melveto.Screen.Width), Constraint.Constant(65)
			);
				}
			} else if (Device.RuntimePlatform == Device.Android) {
				mainContainer.Padding = new Thickness (20, 20, 20, 0);

				bgLayout.Children.Add (root,
				Constraint.Constant (0), Constraint.Constant (0),
				Constraint.Constant(SolnoVio.Helpers.Melveto.Screen.Width), Constraint.Constant(65)
			);
			}
		}

		async void switchProfile()
		{
			// Pushes the shared PageFamilyPopup instance with animation rather than creating a new
			// popup.
			await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(Pages.Family.PageFamilyPopup.instance, true);
		}

		/// <summary>
		/// Configures the layout it is given in place and returns that same object. The photo and
		/// top divider sit above a scrolling form, and a bottom divider sits below it.
		/// </summary>
		public StackLayout ScreenBuilder(StackLayout layout)
		{
			layout.Padding = 20f;
			layout.Spacing = 10f;
			layout.HorizontalOptions = LayoutOptions.FillAndExpand;
			layout.VerticalOptions = LayoutOptions.Start;
			layout.Orientation = StackOrientation.Vertical;
			layout.BackgroundColor = Color.White;

			StackLayout photoContainer = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand, Padding = new Thickness (0,0,0,20)};
			var tapGestureRecognizer = new TapGestureRecognizer();

			// Tapping the photo runs the view model's CommandTakePhoto. The photo itself shows
			// SourcePhotoUser.
			tapGestureRecognizer.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("CommandTakePhoto"));
			ImageCircle.Forms.Plugin.Abstractions.CircleImage imgPhoto = new ImageCircle.Forms.Plugin.Abstractions.CircleImage {
				BorderThickness = 1,
				BorderColor = Helpers.ColorManager.UIKitPurple,
				HeightRequest = 100f,
				WidthRequest = 100f,
				Aspect = Aspect.AspectFill,
				HorizontalOptions = LayoutOptions.Center,
				GestureRecognizers = {tapGestureRecognizer}
			};

			imgPhoto.SetBinding (Image.SourceProperty, "SourcePhotoUser");

			photoContainer.Children.Add (imgPhoto);

			// FRAGMENT THAT SEPARATES
			StackLayout seperationHorizontal = new StackLayout{BackgroundColor = Helpers.ColorManager.UXGray, HeightRequest = 1, HorizontalOptions = LayoutOptions.FillAndExpand};
			// FRAGMENT THAT SEPARATES

			StackLayout entryName = Implementations.UI.CreateCustomEntry (
										"Nombre(s)", "Escribe aquí tu(s) nombre(s)", 
										"TextName", true, null, true, null, 0, null
										);
			// Reads UI.tempEntry right after the name field is built, before any other field is
			// created, and keeps that entry as slLastItem. The same entry gets KeyPressLimiter2
			// when it gains focus.
			slLastItem = Implementations.UI.tempEntry;
			Implementations.UI.tempEntry.Focused += KeyPressLimiter2;
			seperationHorizontal.Focus();

			StackLayout entryLastName = Implementations.UI.CreateCustomEntry (
											"Apellido paterno", "Escribe aquí tu apellido paterno",
											"TextLastName", true, null, true, null, 0, null
											);

			StackLayout entrySecondLastName = Implementations.UI.CreateCustomEntry (
											"Apellido materno", "Escribe aquí tu apellido materno",
											"TextSecondLastName", false, null, true, null, 0, null
											);

			StackLayout entryBirthDay = Implementations.UI.CreateCustomDatePicker (
											"Fecha de nacimiento", "DatePickerBirthDay",
											 true
											);

			// Each string argument is the view-model property the control binds to. On screen,
			// gender appears before birthday because of the order the fields are added below.
			StackLayout comboGender = Implementations.UI.CreateCustomPickerDown (
											"Género", "SourcePickerGender", "SelectedIndexPickerGender", true
											);

			StackLayout entryCellular = Implementations.UI.CreateCustomEntryNumeric(
				"Teléfono", "Introduce tu teléfono", "TextPhone", 10, true);

			StackLayout entryPassword = Implementations.UI.CreateCustomEntryPass(
				"Contraseña", "Contraseña", "TextPassword", true);

			StackLayout entryPassword2 = Implementations.UI.CreateCustomEntryPass(
				"Confirmar contraseña", "Confirmar contraseña", "TextPassword2", true);
			
			StackLayout send = Implementations.UI.CreateCustomOptions(
				"Actualizar",  "CommandSend");

			layout.Children.Add (photoContainer);
			layout.Children.Add(seperationHorizontal);

			var formContainer = new StackLayout {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.Start,
				Spacing = 10f
			};

			// FRAGMENT THAT SEPARATES
			StackLayout seperationHorizontalDown = new StackLayout{BackgroundColor = Helpers.ColorManager.UXGray, HeightRequest = 1, HorizontalOptions = LayoutOptions.FillAndExpand};
			// FRAGMENT THAT SEPARATES

			formContainer.Children.Add(entryName);
			formContainer.Children.Add(entryLastName);
			formContainer.Children.Add(entrySecondLastName);
			formContainer.Children.Add(comboGender);
			formContainer.Children.Add(entryBirthDay);
			formContainer.Children.Add(entryCellular);
			formContainer.Children.Add(entryPassword);
			// Password rules are shown between the password and its confirmation.
			formContainer.Children.Add(new PasswordRulesView ());
			formContainer.Children.Add(entryPassword2);

			Label lblPrivacy = new Label
			{
				Text = "Tus datos son confidenciales y estarán siempre seguros.",
				TextColor = Helpers.ColorManager.UXGray,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
			};
			formContainer.Children.Add(lblPrivacy);

			formContainer.Children.Add(send);

			// The bottom padding of 30 keeps the Actualizar button clear of the scroll view's
			// lower edge.
			scrollView = new ScrollView {
				Content = formContainer,
				Padding = new Thickness (0, 0, 0, 30),
				VerticalOptions = LayoutOptions.End
			};

			layout.Children.Add(scrollView);
			layout.Children.Add (seperationHorizontalDown);

			seperationHorizontalDown.Focus();

			return layout;
		}

		/// <summary>
		/// On its first call only, it sets Once and LostFocus and moves focus to the name entry.
		/// Those flags are the precondition for KeyPressLimiter2.
		/// </summary>
		void KeyPressLimiter(object sender, FocusEventArgs e)
		{
			if (!Once) {
				Once = true;
				LostFocus = true;
				slLastItem.Focus ();
			}
		}

		void KeyPressLimiter2(object sender, FocusEventArgs e)
		{
			// Runs only after KeyPressLimiter has set both flags, and only once. It jumps the form
			// to the top without animation, drops focus from the entry onto the background layout
			// and hides the keyboard.
			if (Once == true && LostFocus == true && FinishedFocus == false) {
				FinishedFocus = true;
				scrollView.ScrollToAsync (0, 0, false);
				(sender as Entry).Unfocus ();
				this.bgLayout.Focus ();
				Accesibility.HideKeyboard ();
			}
		}

		async void eah()
		{
			switchProfile ();
		}
	}
}
