/*
 * Lists the signed-in user's past consultations, or offers a membership popup when the user has
 * none. The constructor creates a VMConsultations bound to the page and calls Reset, which builds
 * a scroll view and, only for users whose membresiaId is non-empty and not the literal "NULL",
 * starts loading records on the main thread. Loading is fire-and-forget: Reset installs the empty
 * scroll view immediately and rows appear after LoadData completes, with a failure or empty
 * message from the view model instead of rows. Users without a membership get the popup each time
 * the page appears, whose two buttons lead either to the plans page or back to a fresh RootPage.
 */
using System;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

using SolnoVio.ViewModels;
using SolnoVio.Helpers;
using Acr.UserDialogs;
using SolnoVio.AlertDialogs;
using static SolnoVio.Helpers.ColorManager;
using static SolnoVio.Implementations.UI;
using SolnoVio.MasterDetail;
using SolnoVio.Pages.Plans;
using SolnoVio.Models.Consultation;

namespace SolnoVio.Pages.Consultations
{
    public class PageConsultations : ContentPage
    {
        /// <summary>
        /// Shared view model: it is the binding context, supplies LoadData with its succesDataLoad
        /// flag, and shows the fail and empty messages.
        /// </summary>
        VMConsultations bind;

        public PageConsultations()
        {
            Title = "Consultas";

            bind = new VMConsultations(Navigation, this);
            BindingContext = bind;

            Reset();
        }


        /// <summary>
        /// Replaces Content with a new scroll view each call, so calling it again discards any rows
        /// already built and rebuilds from a new load.
        /// </summary>
        public void Reset()
        {
            ScrollView scrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            StackLayout slRoot = new StackLayout
            {
                Margin = new Thickness(15),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            scrollView.Content = slRoot;

            // A membership id counts as present only when it is neither null, empty nor the string
            // "NULL"; this is the exact inverse of the test in OnAppearing, so a user gets either
            // the list or the popup, never both.
            if (!string.IsNullOrEmpty(Mclub.Session.CurrentUser.membresiaId) && Mclub.Session.CurrentUser.membresiaId != "NULL")
            {
                ScreenBuilder(slRoot);
            }

            Content = scrollView;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
            if (string.IsNullOrEmpty(Mclub.Session.CurrentUser.membresiaId) || Mclub.Session.CurrentUser.membresiaId == "NULL")
            {
                ShowPop();
            }
            
        }

        /// <summary>
        /// Queues the async build on the main thread and returns at once; the caller does not wait
        /// for the records.
        /// </summary>
        void ScreenBuilder(StackLayout slRoot)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await ConsultsBuild(slRoot);
            });
        }

        /// <summary>
        /// Builds the membership popup and wires its two buttons with tap recognizers before
        /// pushing it, so the handlers are in place when it is shown.
        /// </summary>
        async void ShowPop()
        {

            var popup = new JoinSolnovioPopup("¿Aún no eres parte de Solnovio?", "Adquiere tu membresía y goza de todos los beneficios que Solnovio Quaterix tiene para ti y tu familia.", Navigation, false);
            var tapButton1 = new TapGestureRecognizer();
            tapButton1.Command = new Command(() => {
                ExecuteCommandGotoPlansFromPop();
            });
            popup.button1.GestureRecognizers.Add(tapButton1);

            var tapButton2 = new TapGestureRecognizer();
            tapButton2.Command = new Command(() => {
                ExecuteCommandClosePop();
            });
            popup.button2.GestureRecognizers.Add(tapButton2);

            await PopupNavigation.Instance.PushAsync(popup);
        }

        /// <summary>
        /// Pops the popup first so it does not stay on top of the plans page pushed next.
        /// </summary>
        async void ExecuteCommandGotoPlansFromPop()
        {
            await PopupNavigation.Instance.PopAsync();
            await Navigation.PushAsync(new PagePlans());

        }

        /// <summary>
        /// After closing the popup, replaces the whole main page with a new RootPage, which drops
        /// this page's navigation stack.
        /// </summary>
        async void ExecuteCommandClosePop()
        {
            await PopupNavigation.Instance.PopAsync();
            Application.Current.MainPage = new RootPage();
        }

        /// <summary>
        /// Shows a loading indicator around LoadData, then checks the success flag before the
        /// record count so a failed load shows the failure message and never the empty one; only a
        /// successful, non-empty result produces one row per record in list order.
        /// </summary>
        public async System.Threading.Tasks.Task ConsultsBuild(StackLayout slRoot)
        {
            UserDialogs.Instance.ShowLoading("");
            var consultations = await bind.LoadData();
            UserDialogs.Instance.HideLoading();

            if (!bind.succesDataLoad)
            {
                await bind.ShowFailLoading();
            }
            else if (consultations.Count == 0)
            {
                await bind.ShowEmptyLoading();
            }
            else
            {
                foreach (ConsultationRecord cr in consultations)
                {
                    ConsultBuid(cr, slRoot);
                }
            }
        }

        /// <summary>
        /// Appends one record block to slRoot: captioned date, doctor and diagnosis lines, then a
        /// bottom row with the detail link and the recipe option, closed by a separator.
        /// </summary>
        void ConsultBuid(ConsultationRecord cr, StackLayout slRoot)
        {
            StackLayout slRow = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
            };
            slRoot.Children.Add(slRow);

            var lblTitleHistoria = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "Fecha de consulta",
                FontAttributes = FontAttributes.Bold,
                TextColor = ColorManager.UXGray,
            };

            slRow.Children.Add(lblTitleHistoria);

            // Formatted day/month/year with zero padding, e.g. 5 March 2021 gives "05/03/2021".
            var lblSubtitleHistoria = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = cr.fecha.ToString("dd/MM/yyyy"),
                TextColor = ColorManager.UXGray,
            };
            slRow.Children.Add(lblSubtitleHistoria);

            var lblTitleHistoriaDoctor = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "Doctor",
                FontAttributes = FontAttributes.Bold,
                TextColor = ColorManager.UXGray,
            };

            slRow.Children.Add(lblTitleHistoriaDoctor);

            // nombreMedico and apPatMedico joined by a single space.
            var lblSubtitleHistoriaDoctor = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = $"{cr.nombreMedico} {cr.apPatMedico}",
                TextColor = ColorManager.UXGray,
            };
            slRow.Children.Add(lblSubtitleHistoriaDoctor);


            var lblTitleHistoriaDiagnostico = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "Diagnóstico",
                FontAttributes = FontAttributes.Bold,
                TextColor = ColorManager.UXGray,
            };
            slRow.Children.Add(lblTitleHistoriaDiagnostico);

            // An empty disease list shows a "Sin diagnostico" placeholder; otherwise each entry
            // gets its own label, in list order.
            if (cr.enfermedades.Count == 0)
            {
                var lblTitleHistoriaDiagnosticoSubtitle = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Text = "Sin diagnostico",
                    TextColor = ColorManager.UXGray,
                };
                slRow.Children.Add(lblTitleHistoriaDiagnosticoSubtitle);

            }
            else
            {
                foreach (String s in cr.enfermedades)
                {
                    var lblTitleHistoriaDiagnosticoSubtitle = new Label
                    {
                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Text = s,
                        TextColor = ColorManager.UXGray,
                    };
                    slRow.Children.Add(lblTitleHistoriaDiagnosticoSubtitle);
                }
            }

            StackLayout slRowBottom = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
            };
            slRow.Children.Add(slRowBottom);

            var lblDetail = CreateCustomHref("Ver más");

            lblDetail.VerticalOptions = LayoutOptions.CenterAndExpand;
            slRowBottom.Children.Add(lblDetail);

            var tapGestureRecognizerDetail = new TapGestureRecognizer();
            // The handler captures this row's cr, so each "Ver más" opens the detail page for its
            // own record.
            tapGestureRecognizerDetail.Command = new Command(async () => {
                await Navigation.PushAsync(new PageConsultationDetail(cr, true));
            });
            lblDetail.GestureRecognizers.Add(tapGestureRecognizerDetail);


            var lblRecipe = CreateCustomOptions("Receta",null,ColorManager.UIKitPurple);
            lblRecipe.VerticalOptions = LayoutOptions.End;
            slRowBottom.Children.Add(lblRecipe);

            var tapGestureRecognizerRecipe = new TapGestureRecognizer();
            // Likewise bound to this row's record, opening its recipe page.
            tapGestureRecognizerRecipe.Command = new Command(async () => {
                await Navigation.PushAsync(new PageRecipe(cr));
            });
            lblRecipe.GestureRecognizers.Add(tapGestureRecognizerRecipe);

            // Added inside slRow as its last child, so each record block ends with its own divider
            // line.
            CreateSeparator(slRow);
        }

        /// <summary>
        /// Appends a 1-unit-high gray line with 5 units of vertical margin to the given layout and
        /// returns it for callers that need to adjust it.
        /// </summary>
        BoxView CreateSeparator(StackLayout sl)
        {
            var separator = new BoxView
            {
                BackgroundColor = ColorManager.UIKitGray,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                MinimumWidthRequest = 10,
                Margin = new Thickness(0,5, 0, 5)
            };
            sl.Children.Add(separator);
            return separator;
        }
    }
}
