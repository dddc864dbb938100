/*
 * Builds a health-survey results screen from the session's current user: a header with the user's
 * protocol name, a weight card whose texts, colour and image come from bindings to a VMResults
 * view model, and one card per risk and per declared illness in the user's latest result. Init
 * sets the view model as BindingContext, builds the layout, then loads the view model's data off
 * the UI thread behind a loading indicator. Each card is a grid whose colour, icon and priority
 * label come from a 0–2 urgency level mapped from a risk string.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;
using Xamarin.Forms;


using Acr.UserDialogs;

using ImageCircle.Forms.Plugin.Abstractions;

using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.ViewModels.HealthSurvey;

namespace SolnoVio.Pages.HealthSurvey
{
	public class PageResults : ContentPage
	{
		StackLayout bgLayout = new StackLayout();
		StackLayout sLNavigation = new StackLayout();
		StackLayout sLRoot = new StackLayout();
		StackLayout slOverAlert = new StackLayout();

		/// <summary>
		/// Set to the most recently initialised page in Init, so other code can reach it
		/// statically.
		/// </summary>
		public static PageResults instance;

		public static bool ShowedOnce = true;

		readonly IOperations operServices = new Implementations.Operations();

		private List<Resultado> resultSurvey;

		public VMResults bind;

		/// <summary>
		/// The last card CreateElement built leaves its controls in these four fields; they are
		/// overwritten by every later call.
		/// </summary>
		Label temp_elemTitle;
		Label temp_elemDesc;
		Label temp_elemRisk;
		Image temp_elemImage;

		public void navigateToProtocolsAsync()
		{
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		/// <summary>
		/// Both constructors read results from the session user rather than from an argument, and
		/// differ only in the title.
		/// </summary>
		public PageResults()
		{
			Title = "Mis resultados";
			resultSurvey = Mclub.Session.CurrentUser.healthResults;
			Init();
		}

		public PageResults(List<Resultado> resultados)
		{
			Title = "Cuestionario de salud";
			resultSurvey = Mclub.Session.CurrentUser.healthResults;
			Init();
		}

		#region ui


		public void Init()
		{
			instance = this;
			BackgroundColor = Color.White;

			// BindingContext is set before ScreenBuilder so the bindings it adds resolve against
			// this view model as soon as the controls join the page.
			bind = new VMResults(Navigation, this);
			BindingContext = bind;
			bgLayout.HorizontalOptions = LayoutOptions.FillAndExpand;

			ScreenBuilder();
			UserDialogs.Instance.ShowLoading();
			// The lambda is async void: StartNew returns once it reaches its first await, so an
			// exception thrown by LoadDefault is not observed by the started task; the lambda
			// handles it itself and hides the indicator in every case.
			var eci = new System.Action(async () => {
				try
				{
					await bind.LoadDefault();
				}
				catch (Exception)
				{
				}
				finally
				{
					UserDialogs.Instance.HideLoading();
				}
			});

			System.Threading.Tasks.Task.Factory.StartNew(eci);
		}

		public void ScreenBuilder()
		{
			var pageContent = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
			var wrapper = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };

			var slHeader = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 150, BackgroundColor = Helpers.ColorManager.UXBlueStrong, Orientation = StackOrientation.Vertical };
			wrapper.Children.Add(slHeader);

			//Header
			var temp_txtmsg = new Label() { Text = "Con base en la información proporcionada, hemos personalizado un programa de salud para ti.", TextColor = Color.White, HorizontalTextAlignment = TextAlignment.Center, Margin = 15, VerticalOptions = LayoutOptions.CenterAndExpand };
			slHeader.Children.Add(temp_txtmsg);
			var temp_selectOption = new Label() { Text = Mclub.Session.CurrentUser.protocol.nombre, HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.CenterAndExpand, TextColor = Color.White, Margin = new Thickness(0, 0, 0, 10), FontAttributes = FontAttributes.Bold };
			slHeader.Children.Add(temp_selectOption);

			// bindable is true here, so CreateElement both shows these names as placeholder text
			// and binds Text to them as property paths.
			wrapper.Children.Add(CreateElement("TextTitleWeight", "TextMsgWeight", GetRiskInt(Mclub.Session.CurrentUser.weightResults.risk), "PhothoStatustWeight", true));
			// Must run right after the weight CreateElement call: the temp_ fields still point at
			// that card's controls, and the separator and later cards would replace them.
			this.temp_elemTitle.SetBinding(Label.TextProperty, "TextTitleWeight");
			this.temp_elemTitle.SetBinding(Label.TextColorProperty, "ColorTitleWeight");
			this.temp_elemDesc.SetBinding(Label.TextProperty, "TextMsgWeight");
			this.temp_elemRisk.SetBinding(Label.TextProperty, "TextPriorityWeight");
			this.temp_elemImage.SetBinding(Image.SourceProperty, "PhotoStatusWeight");

			CreateSeparator(wrapper);

			// Count is checked before LastOrDefault, so that call returns a non-null result here;
			// only the latest result's risks are shown.
			if (resultSurvey.Count > 0 && resultSurvey.LastOrDefault().riesgos.Count > 0 && resultSurvey.Count > 0)
			{
				var temp_header = new Label() { Text = "De acuerdo a la información proporcionada observamos que presentas algún tipo de riesgo de padecer:", HorizontalTextAlignment = TextAlignment.Start, TextColor = Helpers.ColorManager.UXGray, Margin = new Thickness(10), FontAttributes = FontAttributes.Bold };
				wrapper.Children.Add(temp_header);

				foreach (var item in resultSurvey.LastOrDefault().riesgos)
				{
					// Risks with no message or no message type are skipped, so the header can
					// appear with fewer cards than risks.
					if(item.mensaje != null && item.tipo_mensaje != null)
					{
						wrapper.Children.Add(CreateElement(item.descripcion_enf, item.mensaje, GetRiskInt(item.tipo_mensaje), null, false));
						CreateSeparator(wrapper);
					}
				}
			}

			if (resultSurvey.Count > 0 && resultSurvey.LastOrDefault().enfermedades.Count > 0 && resultSurvey.Count > 0)
			{
				foreach (var item in resultSurvey.LastOrDefault().enfermedades)
				{
					// Every declared illness is shown at the highest urgency with a fixed
					// description.
					wrapper.Children.Add(CreateElement(item.descripcion_enf, "Enfermedad declarada", GetRiskInt("alto"), null, false));

					CreateSeparator(wrapper);
				}
			}

			pageContent.Content = wrapper;

			this.Content = pageContent;
		}
		#endregion

		/// <summary>
		/// Maps a risk word to an urgency level, ignoring case: "Intermedio" lowercases to
		/// "intermedio" and returns 1. Null, empty and unrecognised words all give 0, the same as
		/// "bajo".
		/// </summary>
		private int GetRiskInt(string risk)
		{
			if (string.IsNullOrEmpty(risk))
			{
				return 0;
			}

			switch (risk.ToLower())
			{
				case "bajo":
					return 0;

				case "intermedio":
					return 1;

				case "alto":
					return 2;

				default:
					return 0;
			}
		}

		/// <summary>
		/// Builds a two-column card (1:9 star widths) with rows of 40, auto, 30 and 1 units: icon
		/// and title on the first row, description on the second, and a nested "Prioridad:" grid on
		/// the third.
		/// </summary>
		Grid CreateElement(string title, string desc, int urgency, string image = null, bool bindable = false)
		{
			Color textColor;
			string priority;
			// Any urgency other than 0 or 1, including negative values, falls to the red,
			// high-priority case.
			switch (urgency)
			{
				case 0:
					textColor = ColorManager.UXBlueStrong;
					// The image argument is replaced in every branch, so the icon always follows
					// the urgency.
					image = "SolnoVio.Images.Sano_sin_riesgo.png";
					priority = "Baja";
					break;
				case 1:
					textColor = ColorManager.UXOrange;
					image = "SolnoVio.Images.enfermo_sin_riesgo.png";
					priority = "Media";
					break;
				default:
					textColor = ColorManager.UXRed;
					image = "SolnoVio.Images.enfermo_riesgo.png";
					priority = "Alta";
					break;
			}

			var Grid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand, RowSpacing = 0, ColumnSpacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(10, 10, 10, 0) };
			Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) });
			Grid.RowDefinitions.Add(new RowDefinition { Height = 40 });
			Grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			Grid.RowDefinitions.Add(new RowDefinition { Height = 30 });
			Grid.RowDefinitions.Add(new RowDefinition { Height = 1 });

			var temp_elemImage = new Image { Aspect = Aspect.AspectFit, Source = ImageSource.FromResource(image), Margin = new Thickness(6, 6) };
			Grid.Children.Add(temp_elemImage, 0, 0);
			this.temp_elemImage = temp_elemImage;

			var temp_elemTitle = new Label { Text = title, TextColor = textColor, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, Margin = new Thickness(10, 0, 0, 0), FontAttributes = FontAttributes.Bold };
			Grid.Children.Add(temp_elemTitle, 1, 0);
			this.temp_elemTitle = temp_elemTitle;

			if (bindable)
			{
				// With bindable set, the title string doubles as the binding path, replacing the
				// literal text once the context provides a value.
				temp_elemTitle.SetBinding(Label.TextProperty, title);
			}

			var temp_elemDesc = new Label { Text = desc, TextColor = ColorManager.UXGray, HorizontalTextAlignment = TextAlignment.Start, Margin = new Thickness(10, 0, 0, 0) };
			Grid.Children.Add(temp_elemDesc, 1, 1);
			this.temp_elemDesc = temp_elemDesc;
			if (bindable)
			{
				temp_elemDesc.SetBinding(Label.TextProperty, desc);
			}

			var temp_SLTitle = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
			Grid.Children.Add(temp_SLTitle, 1, 2);

			temp_SLTitle.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			temp_SLTitle.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var temp_lblPriority = new Label { Text = "Prioridad:", TextColor = ColorManager.UXGray, Margin = new Thickness(10, 0, 0, 0) };
			temp_SLTitle.Children.Add(temp_lblPriority, 0, 0);

			var temp_elemPriority = new Label() { TextColor = ColorManager.UXGray, Text = priority, FontAttributes = FontAttributes.Bold };
			temp_SLTitle.Children.Add(temp_elemPriority, 1, 0);
			// The priority label is the control later bound to the weight card's priority text.
			this.temp_elemRisk = temp_elemPriority;

			return Grid;
		}

		/// <summary>
		/// Appends a one-unit-high grey line, inset by 30 units on each side, between cards.
		/// </summary>
		void CreateSeparator(StackLayout sl)
		{
			var boxSeparator = new BoxView { BackgroundColor = ColorManager.UIKitGray, HeightRequest = 1, HorizontalOptions = LayoutOptions.FillAndExpand, MinimumWidthRequest = 10, Margin = new Thickness(30, 0) };
			sl.Children.Add(boxSeparator);
		}

		private void eci()
		{
			// Blocks the calling thread until the load ends; if it fails, Wait throws an
			// AggregateException before the indicator is hidden.
			bind.LoadDefault().Wait();
			UserDialogs.Instance.HideLoading();
		}
	}
}
