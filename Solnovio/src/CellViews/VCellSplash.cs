/*
 * Builds one onboarding slide for items that expose ImageSource, Title, SubTitle and ButtonLogin.
 * The slide shows an image, a title, a subtitle and a start control whose visibility follows
 * ButtonLogin. Tapping start records seenSlider in the cached AppConfig, then replaces the
 * application's main page with a white navigation page around PageInitSession.
 */
using System;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.Pages.Session;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    /// <summary>
    /// The whole layout is built in the constructor, and every visible value comes from bindings,
    /// so the cell keeps no per-item state.
    /// </summary>
    public class VCellSplash : ViewCell
    {
        public VCellSplash()
        {
            var slStart = UI.CreateCustomOptions("Comenzar", null, ColorManager.UXBlueLight, 44, false);
            // The start control's padding and vertical fill are set here, after creation,
            // overriding whatever the factory call produced.
            slStart.Padding = new Thickness(40, 20, 40, 25);
            slStart.VerticalOptions = LayoutOptions.FillAndExpand;
            var tapStart = new TapGestureRecognizer();
            tapStart.Tapped += OnTapped;
            // A single recognizer instance is added to both UI.tempFrame and slStart, so a tap on
            // either runs OnTapped.
            UI.tempFrame.GestureRecognizers.Add(tapStart);
            UI.tempFrame.VerticalOptions = LayoutOptions.FillAndExpand;
            slStart.GestureRecognizers.Add(tapStart);

            // The star rows split the height 5:2:1.5:0.5 out of 9, giving the image about 56%, the
            // texts about 22% and the button about 17%. The last row holds no child and leaves
            // about 6% as bottom space.
            View = new Grid
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 55, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Star)},
                    new RowDefinition{ Height = new GridLength(2, GridUnitType.Star)},
                    new RowDefinition{ Height = new GridLength(1.5, GridUnitType.Star)},
                    new RowDefinition{ Height = new GridLength(.5, GridUnitType.Star)}
                },
                Children =
                {
                    {
                        new Image
                        {
                            // AspectFit keeps the whole image visible inside its 35-unit margins
                            // without cropping.
                            Aspect = Aspect.AspectFit,
                            Margin = new Thickness(35, 35),
                        }.Bind(Image.SourceProperty,"ImageSource")
                        .Assign(out Image imgActivity)
                        .OnBindingContextChanged(OnImageBindingContextChanged),
                        0, 0
                    },
                    {
                        new StackLayout
                        {
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            Margin = new Thickness(25,0,25,10),
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            Padding = new Thickness(15),
                            Orientation = StackOrientation.Vertical,
                            Children =
                            {
                                new Label
                                {
                                    TextColor = ColorManager.UXBlueLight,
                                    FontAttributes = FontAttributes.Bold,
                                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                                    FontSize = 18,
                                    HorizontalTextAlignment = TextAlignment.Center ,
                                }.Bind(Label.TextProperty, "Title"),
                                new Label
                                {
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 300,
                                    FontSize = 16,
                                }
                                .Bind(Label.TextProperty, "SubTitle")
                            }
                        },
                        0, 1
                    },
                    {
                        slStart.Bind(VisualElement.IsVisibleProperty, "ButtonLogin"),
                        0, 2
                    }
                }
            };
        }

        /// <summary>
        /// The cached flag is written before the page is swapped, so the configuration already
        /// reads seenSlider as true when PageInitSession appears.
        /// </summary>
        void OnTapped(object sender, EventArgs e)
        {
            var appConfig = Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig);
            appConfig.seenSlider = true;
            // An expiry of 90000 days (about 246 years) keeps the flag for as long as the cache
            // holds the entry.
            Melveto.Cache.SetCachedObject(CacheKeys.AppConfig, appConfig, TimeSpan.FromDays(90000));

            // Assigning MainPage discards the current page stack instead of pushing onto it, so
            // back navigation cannot return to the slides.
            Application.Current.MainPage = new NavigationPage(new PageInitSession())
            {
                BarBackgroundColor = Color.White,
                BarTextColor = Color.DimGray
            };
        }

        private void OnImageBindingContextChanged(object sender, EventArgs i)
        {
            // This does nothing except forward to ViewCell's base OnBindingContextChanged.
            base.OnBindingContextChanged();
        }
    }
}
