/*
 * Builds a scrollable membership screen in code from the current session user, read from
 * Helpers.Mclub.Session.CurrentUser. The constructor calls ScreenBuilder once. ScreenBuilder adds
 * a heading for the account type and the member grid. It then adds either the plan and validity
 * sections or, for users with a nonzero requisitionId, a branding block. The validity dates and
 * branding content are bound by property name to VMMembership, which becomes the page's
 * BindingContext after the layout exists. Each time the page appears it closes the master-detail
 * flyout.
 */
using System;
using Xamarin.Forms;
using SolnoVio.Implementations;
namespace SolnoVio.Pages.Membership
{
	public class PageMembership : ContentPage
	{
		/// <summary>
		/// Outer container that holds the one stack returned by ScreenBuilder and serves as the
		/// ScrollView content.
		/// </summary>
		private StackLayout bgLayout = new StackLayout();
		private StackLayout sLNavigation = new StackLayout();
		private StackLayout sLRoot = new StackLayout();
		private StackLayout sLSuccess = new StackLayout();
		/// <summary>
		/// Set from the cache by TipoMember_Titular, so it is filled only when the owner view has
		/// been built.
		/// </summary>
		private Models.User cacheUser;

		public PageMembership()
		{
			Title = "Mi membresía";
			BackgroundColor = Color.White;
			// The layout is built before BindingContext is assigned; the SetBinding calls inside
			// only record property paths, and the inherited binding context fills them in once the
			// view model is set below.
			bgLayout.Children.Add(ScreenBuilder());

			ScrollView sv = new ScrollView
			{
				Content = bgLayout
			};

			// The view model receives this page's Navigation, and its TextDesde, TextHasta,
			// TextTitleBrand, TextDescriptionBrand and LogoBrandSource properties feed the bound
			// labels and image.
			BindingContext = new ViewModels.Membership.VMMembership(this.Navigation);
			Content = sv;
		}

		/// <summary>
		/// Requires a non-null session user. A requisitionId of 0 adds validity dates, plus the
		/// plan section when tipoMembresia is non-empty. A nonzero requisitionId adds the branding
		/// row instead.
		/// </summary>
		private StackLayout ScreenBuilder()
		{
			var sessionUser = Helpers.Mclub.Session.CurrentUser;

			var stackRoot = new StackLayout
			{ VerticalOptions = LayoutOptions.StartAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Margin = 15, Spacing = 0, Padding = 0 };

			var stackContent = new StackLayout
			{ VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0, Margin = 0, Padding = 0 };

			stackRoot.Children.Add(stackContent);

			// This initial value is always replaced by one of the three branches below.
			string tipoCuenta = "Tipo de cuenta: ";

			//Busca el tipo de membresia. Si tiene la propiedad de Family llena, es familiar. si no, es personal(Buscar).

			if (sessionUser.isOwner == false || (sessionUser.family != null && sessionUser.family.Count > 0))
			{
				tipoCuenta = "familiar";
			}
			else if (sessionUser.requisitionId != 0)
			{
				tipoCuenta = "empresarial";
			}
			else
			{
				tipoCuenta = "personal";
			}

			var labelTipoCuenta = new Label
			{
				Text = "Membresía " + tipoCuenta,
				TextColor = Helpers.ColorManager.UXPurple,
				FontAttributes = FontAttributes.Bold,
				Margin = new Thickness(0, 0, 0, 10)
			};

			stackContent.Children.Add(labelTipoCuenta);

			TipoMember(stackContent);

			CreateSeparator(stackContent);

			if (sessionUser.requisitionId == 0 && !String.IsNullOrEmpty(sessionUser.tipoMembresia))
			{
				var stackPlanMember = new StackLayout
				{ VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0, Margin = 0, Padding = 0 };

				stackRoot.Children.Add(stackPlanMember);

				var labelPlanMembers = new Label
				{
					Text = "Programa adquirido:",
					TextColor = Helpers.ColorManager.UIKitPurple,
					FontAttributes = FontAttributes.Bold,
					Margin = new Thickness(0, 0, 0, 10)
				};

				stackPlanMember.Children.Add(labelPlanMembers);

				PlanMember(stackPlanMember);

				CreateSeparator(stackPlanMember);
			}

			if (sessionUser.requisitionId == 0)
			{
				var stackVigenciaMember = new StackLayout
				{ VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0, Margin = 0, Padding = 0 };

				stackRoot.Children.Add(stackVigenciaMember);

				var labelVigenciaMembers = new Label
				{
					Text = "Vigencia",
					TextColor = Helpers.ColorManager.UIKitPurple,
					FontAttributes = FontAttributes.Bold,
					Margin = new Thickness(0, 10)
				};

				stackVigenciaMember.Children.Add(labelVigenciaMembers);

				VigenciaMember(stackVigenciaMember);
			}

			if (sessionUser.requisitionId != 0)
			{
				var sLBrandDetail = new StackLayout
				{ HorizontalOptions = LayoutOptions.Start, Orientation = StackOrientation.Horizontal, Margin = new Thickness(0, 10, 0, 0) };

				stackRoot.Children.Add(sLBrandDetail);

				BrandingDetails(sLBrandDetail);
			}

			return stackRoot;
		}

		/// <summary>
		/// The first label shows "Familiar Agregado" for a non-owner and the plan type text for an
		/// owner, then the grid layout is chosen by ownership.
		/// </summary>
		private void TipoMember(StackLayout slRoot)
		{
			var sessionUser = Helpers.Mclub.Session.CurrentUser;
			var lblTipoMembresia = new Label
			{
				Text = sessionUser.isOwner == false ? "Familiar Agregado" : sessionUser.tipoMembresia,
				TextColor = Helpers.ColorManager.UXPurple
			};

			slRoot.Children.Add(lblTipoMembresia);

			//verificar tipo de membresia familiar o titular

			if (Helpers.Mclub.Session.CurrentUser.isOwner)
			{
				TipoMember_Titular(slRoot);
			}
			else
			{
				TipoMember_Familiar(slRoot);
			}
		}

		/// <summary>
		/// Row 0 holds headers and row 1 the owner; the Tipo column is filled only when
		/// requisitionId is 0. Family rows follow, and a last row may hold the add-family link.
		/// </summary>
		private void TipoMember_Titular(StackLayout slRoot)
		{
			var sessionUser = Helpers.Mclub.Session.CurrentUser;

			var gridContent = new Grid
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0,
				ColumnSpacing = 5
			};

			slRoot.Children.Add(gridContent);

			BuilderExtension.Grid_AddColums(new int[] { 1 }, gridContent);
			BuilderExtension.Grid_AddColums(66f, 2, gridContent);

			var lblHeaderName = new Label
			{
				Text = $"Nombre del socio"
				   ,
				TextColor = Helpers.ColorManager.UIKitBlack,
			};

			gridContent.Children.Add(lblHeaderName, 0, 0);

			var lblHeaderAccount = new Label
			{
				Text = $"Cuenta",
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Helpers.ColorManager.UIKitBlack
			};

			gridContent.Children.Add(lblHeaderAccount, 1, 0);

			if (sessionUser.requisitionId == 0)
			{
				var lblHeaderType = new Label
				{
					Text = $"Tipo",
					TextColor = Helpers.ColorManager.UIKitBlack,
					HorizontalTextAlignment = TextAlignment.Center
				};

				gridContent.Children.Add(lblHeaderType, 2, 0);
			}
			var lblNameTitular = new Label
			{
				Text = $"- {Helpers.Mclub.Session.CurrentUser.nombre} {Helpers.Mclub.Session.CurrentUser.apPaterno} {Helpers.Mclub.Session.CurrentUser.apMaterno}",
				TextColor = Helpers.ColorManager.UXGray,
			};

			gridContent.Children.Add(lblNameTitular, 0, 1);

			var lblTypeAccount = new Label
			{
				Text = "Titular",
				TextColor = Helpers.ColorManager.UXGray,
				VerticalTextAlignment = TextAlignment.Start,
				HorizontalTextAlignment = TextAlignment.Center
			};

			gridContent.Children.Add(lblTypeAccount, 1, 1);

			if (sessionUser.requisitionId == 0)
			{
				var lblTipoCuenta = new Label
				{
					Text = $"{(Helpers.Mclub.Session.CurrentUser.membresiaId.Substring(10, 2).Equals("03") ? "Contado" : "Diferido")}",
					TextColor = Helpers.ColorManager.UXGray,
					VerticalTextAlignment = TextAlignment.Start,
					HorizontalTextAlignment = TextAlignment.Center
				};

				gridContent.Children.Add(lblTipoCuenta, 2, 1);
			}

			// A null family is treated as empty. One row per
			// family member starts at row 2, since rows 0 and 1 hold the headers and the owner.
			for (int re = 0; re < (sessionUser.family?.Count ?? 0); re++)
			{
				var famRow = new RowDefinition
				{
					Height = GridLength.Auto
				};

				gridContent.RowDefinitions.Add(famRow);

				var lblNameFamiliar = new Label
				{
					Text = $"- {sessionUser.family[re].nombre} {sessionUser.family[re].apPaterno}",
					HorizontalTextAlignment = TextAlignment.Start,
					TextColor = Helpers.ColorManager.UXGray
				};

				gridContent.Children.Add(lblNameFamiliar, 0, 1 + re + 1);

				var lbl_Name = new Label
				{
					Text = "Familiar",
					HorizontalTextAlignment = TextAlignment.Center,
					TextColor = Helpers.ColorManager.UXGray,
					VerticalTextAlignment = TextAlignment.Start
				};

				gridContent.Children.Add(lbl_Name, 1, 1 + re + 1);

				if (sessionUser.requisitionId == 0)
				{
					var lblTipoCuentaFamiliar = new Label
					{
						Text = $"{(sessionUser.family[re].membresiaId.Substring(10, 2).Equals("04") ? "Contado" : "Diferido")}",
						HorizontalTextAlignment = TextAlignment.Center,
						VerticalTextAlignment = TextAlignment.Start,
						TextColor = Helpers.ColorManager.UXGray
					};

					gridContent.Children.Add(lblTipoCuentaFamiliar, 2, 1 + re + 1);
				}
			}

			// Reads the user stored under CacheKeys.User and keeps it in the field.
			this.cacheUser = Helpers.Mclub.Cache.GetCachedObject<Models.User>(Helpers.CacheKeys.User);

			int numeroMember = 0;
			if (sessionUser.requisitionId != 0)
			{
				numeroMember = 2;
			}
			else
			{
				numeroMember = 2;
			}

			// The link shows while the family count is below 2. With one family member, that
			// member sits on row 2 and the link on row 3. With two members, no link is added.
			if ((sessionUser.family?.Count ?? 0) < numeroMember)
			{
				var rowTemp = new RowDefinition();
				gridContent.RowDefinitions.Add(rowTemp);

				var btnAlta = UI.CreateCustomHref("+ Agregar familiar", "CommandFamPlan", false);
				UI.tempLabel.HorizontalTextAlignment = TextAlignment.Start;
				gridContent.Children.Add(btnAlta, 0, 1 + (sessionUser.family?.Count ?? 0) + 1);
			}
		}

		/// <summary>
		/// A non-owner sees a single grid cell with their own full name at column 0, row 0.
		/// </summary>
		private void TipoMember_Familiar(StackLayout slRoot)
		{
			var sessionUser = Helpers.Mclub.Session.CurrentUser;

			var gridContent = new Grid
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};

			slRoot.Children.Add(gridContent);

			BuilderExtension.Grid_AddColums(new int[2], gridContent);

			var lblNameFamiliar = new Label
			{
				Text = $"{Helpers.Mclub.Session.CurrentUser.nombre} {Helpers.Mclub.Session.CurrentUser.apPaterno} {Helpers.Mclub.Session.CurrentUser.apMaterno}",
				TextColor = Helpers.ColorManager.UXGray,
			};
			gridContent.Children.Add(lblNameFamiliar, 0, 0);

			var lbl_Name = new Label
			{
				Text = $"Familiar",
				TextColor = Helpers.ColorManager.UIKitPurple
			};
		}

		/// <summary>
		/// The default text lists prices from several plans. Codes 2 and 4 show just the plan name
		/// and return early. Any other code is resolved through GetPlan with the session user, and
		/// programaId 1 or 3 replaces the text; other programaId values keep the default.
		/// </summary>
		private void PlanMember(StackLayout slRoot)
		{
			var sessionUser = Helpers.Mclub.Session.CurrentUser;

			string vigenciaString = "Programa de $" + Accesibility.GetPlan(1).precioBase(false) + " pesos anuales diferido a 12 meses, a $"
				+ Accesibility.GetPlan(1).precioBase(true) + " al mes por la cuenta titular."
				+ "\nPrograma de $" + Accesibility.GetPlan(3).precioBase(false) + " pesos anuales diferido a 12 meses, a $"
				+ Accesibility.GetPlan(2).precioBase(true) + " al mes por cada familiar agregado.";

			string idMembresia = sessionUser.membresiaId.Substring(10, 2);
			// Convert.ToInt16 turns "02" into 2 and throws FormatException when the two characters
			// are not numeric.
			int intMembresia = Convert.ToInt16(idMembresia);

			if (intMembresia == 2 || intMembresia == 4)
			{
				var lblPlanMember = new Label
				{
					Text = Accesibility.GetPlan(intMembresia).nombre,
					TextColor = Helpers.ColorManager.UXGray,
				};
				slRoot.Children.Add(lblPlanMember);

				return;
			}

			// If the resolved plan has programaId 3, for example, the label shows the
			// single-payment line priced from GetPlan(3).precioBase(false).
			var auxiliarMembresia = Accesibility.GetPlan(Convert.ToInt32(idMembresia), sessionUser, false);

			switch (auxiliarMembresia.programaId)
			{
				case 1:
					vigenciaString = $"\n- Cuenta titular: el pago de este tipo de cuenta es diferido a 12 meses con un costo de ${Accesibility.GetPlan(1).precioBase(true)} al mes.\n";
					break;
				case 3:
					vigenciaString = $"\n- Cuenta titular: el pago de este tipo de cuenta es de contado con un costo de ${Accesibility.GetPlan(3).precioBase(false)}.\n";
					break;
			}

			var lbl = new Label
			{
				Text = vigenciaString,
				TextColor = Helpers.ColorManager.UXGray
			};

			slRoot.Children.Add(lbl);
		}

		/// <summary>
		/// The "Desde:" and "Hasta:" headings are fixed text, while the dates come from TextDesde
		/// and TextHasta on the binding context.
		/// </summary>
		private void VigenciaMember(StackLayout slRoot)
		{
			var lblStart = new Label
			{
				TextColor = Helpers.ColorManager.UXGray,
				Text = "Desde:",
				Margin = new Thickness(0, 5, 0, 5),
			};

			slRoot.Children.Add(lblStart);

			var lblFecha1 = new Label
			{
				TextColor = Helpers.ColorManager.UXPurple,
				Margin = new Thickness(0, 0, 0, 5)
			};

			slRoot.Children.Add(lblFecha1);

			lblFecha1.SetBinding(Label.TextProperty, "TextDesde");

			var lblEnd = new Label
			{
				TextColor = Helpers.ColorManager.UXGray,
				Text = "Hasta:",
				Margin = new Thickness(0, 0, 0, 5),
			};

			slRoot.Children.Add(lblEnd);

			var lblFecha2 = new Label
			{
				TextColor = Helpers.ColorManager.UXPurple,
				Margin = new Thickness(0, 0, 0, 5),
			};

			slRoot.Children.Add(lblFecha2);

			lblFecha2.SetBinding(Label.TextProperty, "TextHasta");

			var lblBlank = new Label
			{
				TextColor = Helpers.ColorManager.UXGray,
				Text = $"Tu membresía es válida por un año a partir de que la adquieres."
			};

			slRoot.Children.Add(lblBlank);
		}

		/// <summary>
		/// Produces a horizontal row with the logo on the left and the title and description
		/// stacked on the right, all filled through bindings.
		/// </summary>
		private void BrandingDetails(StackLayout slRoot)
		{
			var imgBranded = new Image
			{
				WidthRequest = 150,
				Margin = 10,
				Aspect = Aspect.AspectFit
			};
			var sLBrandText = new StackLayout
			{ HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.Center, Padding = new Thickness(0, 10, 0, 0) };

			var lblTitulo = new Label
			{
				TextColor = Helpers.ColorManager.UIKitBlack,
				FontAttributes = FontAttributes.Bold
			};
			sLBrandText.Children.Add(lblTitulo);
			lblTitulo.SetBinding(Label.TextProperty, "TextTitleBrand");

			var lblSubtitulo = new Label
			{
				TextColor = Helpers.ColorManager.UIKitBlack
			};
			sLBrandText.Children.Add(lblSubtitulo);
			lblSubtitulo.SetBinding(Label.TextProperty, "TextDescriptionBrand");

			// The image is added before the text stack so that it sits first, on the left, in the
			// horizontal parent.
			slRoot.Children.Add(imgBranded);
			imgBranded.SetBinding(Image.SourceProperty, "LogoBrandSource");
			slRoot.Children.Add(sLBrandText);
		}

		/// <summary>
		/// Draws a one-unit-high gray rule with 15 units of space above and below it, stretched
		/// across the parent.
		/// </summary>
		private void CreateSeparator(StackLayout sl)
		{
			var SeparatorBar = new BoxView
			{
				BackgroundColor = Helpers.ColorManager.UIKitGray,
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				MinimumWidthRequest = 10,
				Margin = new Thickness(0, 15)
			};
			sl.Children.Add(SeparatorBar);
		}

		/// <summary>
		/// Requires MainPage to be a MasterDetailPage; otherwise the cast yields null and setting
		/// IsPresented throws. Setting it to false hides the flyout whenever this page appears.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			var mdPage = (Xamarin.Forms.Application.Current.MainPage as Xamarin.Forms.MasterDetailPage);
			mdPage.IsPresented = false;
		}

		/// <summary>
		/// Shows the shared PageFamilyPopup.instance through the Rg.Plugins.Popup navigation stack
		/// with animation enabled.
		/// </summary>
		private async void switchProfile()
		{
			await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(Pages.Family.PageFamilyPopup.instance, true);
		}
	}
}
