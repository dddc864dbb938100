/*
 * Builds a tip detail page whose layout depends on the tip's media name. A tip whose media name is
 * VIDEO gets a full-screen black web view, and any other tip gets a white grid with a title bar
 * above a web view. Both web views render HTML bound to CurrentHTML on the VMTipDetail set as the
 * page's binding context, and the title label binds to TextTitle on it. The heart icon instead
 * binds to the page's own SourceCardImage property. Tapping it toggles the tip's favorite flag and
 * asks the VMProtocol passed in to persist it through updateFav, behind a loading overlay.
 */
using SolnoVio.Pages;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolnoVio.Models;
using SolnoVio.ViewModels.Protocol;
using SolnoVio.Helpers;
using SolnoVio.Components;
using Xamarin.Forms.Maps;
using Plugin.Geolocator;
using Xamarin.Essentials;
using XamForms.Controls;
using Plugin.Media;
using Acr.UserDialogs;
using Plugin.Media.Abstractions;
using Uri = System.Uri;
using Plugin.Permissions.Abstractions;

namespace SolnoVio.Pages.Protocol
{
    public class PageTipDetail : ContentPage
    {
        /// <summary>
        /// Backing field for the heart icon's image; the setter raises change notification so the
        /// bound Image refreshes.
        /// </summary>
        private ImageSource sourceCardImage;
        public const string SourceCardImagePropertyName = "SourceCardImage";
        public ImageSource SourceCardImage
        {
            get
            { return sourceCardImage; }
            set
            {
                sourceCardImage = value;
                OnPropertyChanged(SourceCardImagePropertyName);
            }
        }
        Tip tip;
        VMProtocol parentPage;

        public PageTipDetail(Tip tip,VMProtocol parentPage)
        {
            Title = "Consejo de salud";
            this.parentPage = parentPage;
            this.tip = tip;
            
            // The view model is set before either builder runs, so the bindings they create
            // resolve CurrentHTML and TextTitle against this context through inheritance.
            BindingContext = new VMTipDetail(this.Navigation, tip);

            // Only the exact string VIDEO selects the video layout, and tip.media must be non-null
            // here.
            if (tip.media.name == "VIDEO")
            {
                this.BackgroundColor = Color.Black;
                Content = ContentVideo();
                Content.BackgroundColor = Color.Black;
                Content.VerticalOptions = LayoutOptions.FillAndExpand;
                Content.HorizontalOptions = LayoutOptions.FillAndExpand;
            }
            else
            {
                this.BackgroundColor = Color.White;
                Content = ContentBuilder();
            }
        }


        public Grid ContentBuilder()
        {
            var mainGrid = new Grid()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // Row 0 is a fixed 50-unit title bar; row 1 takes all remaining height for the web
            // view.
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 50 });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            CustomWebview wvObject = new CustomWebview();
            var bindedSource = new HtmlWebViewSource();
            // The HTML comes from the view model's CurrentHTML, so the page shows whatever that
            // property holds when it notifies a change.
            bindedSource.SetBinding(HtmlWebViewSource.HtmlProperty, "CurrentHTML", BindingMode.TwoWay);
            wvObject.Source = bindedSource;


            mainGrid.Children.Add(BuildTitle(), 0, 0);
            mainGrid.Children.Add(wvObject, 0, 1);

            return mainGrid;
        }

        /// <summary>
        /// The video layout has no title bar or favorite toggle, only a web view filling a black
        /// page.
        /// </summary>
        public StackLayout ContentVideo()
        {
            var mainGrid = new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand

            };
            mainGrid.BackgroundColor = Color.Black;

            CustomWebview wvObject = new CustomWebview();
            wvObject.BackgroundColor = Color.Black;
            wvObject.VerticalOptions = LayoutOptions.FillAndExpand;
            wvObject.HorizontalOptions = LayoutOptions.FillAndExpand;

            var bindedSource = new HtmlWebViewSource();

            bindedSource.SetBinding(HtmlWebViewSource.HtmlProperty, "CurrentHTML", BindingMode.TwoWay);
            wvObject.Source = bindedSource;
           
            mainGrid.Children.Add(wvObject);

            return mainGrid;
        }

        Xamarin.Forms.View BuildTitle()
        {

            // Horizontal strip where the expanding label takes the free width and the heart sits
            // at the right end.
            var _stackLayout = new StackLayout()
            {
                Padding = new Thickness(10),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var imageIcon = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_table.png"),
                WidthRequest = 40,
                HeightRequest = 40,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            var text = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            text.TextColor = ColorManager.UIKitAqua;
            text.FontAttributes = FontAttributes.Bold;
            text.HorizontalOptions = LayoutOptions.FillAndExpand;
            text.HorizontalTextAlignment = TextAlignment.Center;
            text.VerticalTextAlignment = TextAlignment.Center;
            text.SetBinding(Label.TextProperty, new Binding("TextTitle", BindingMode.TwoWay));



            var imageHeart = new Image
            {
                
                WidthRequest = 30,
                HeightRequest = 30,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            // The initial icon follows the tip's flag: a filled heart for a favorite, an outline
            // otherwise.
            if (tip.isFavorite)
            {
                SourceCardImage = ImageSource.FromResource("SolnoVio.Images.img_solnovio_full_heart.png");
            }
            else
            {
                SourceCardImage = ImageSource.FromResource("SolnoVio.Images.img_solnovio_heart.png");
            }
            OnPropertyChanged(SourceCardImagePropertyName);

            // Replaces the inherited VMTipDetail context so that the SourceCardImage path resolves
            // on the page itself.
            imageHeart.BindingContext = this;
            imageHeart.SetBinding(Image.SourceProperty, SourceCardImagePropertyName);

            imageHeart.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () =>
                {
                    UserDialogs.Instance.ShowLoading("");
                    // StartNew with an async lambda returns Task<Task>, and Unwrap makes the await
                    // wait for the inner work, including updateFav. This keeps HideLoading from
                    // running before the outcome is known.
                    await Task.Factory.StartNew(async () => {

                        // newTip refers to the same Tip object as tip, so the next line flips the
                        // shared flag before the call. For example, false becomes true and
                        // updateFav receives true.
                        var newTip = tip;
                        newTip.isFavorite = !tip.isFavorite;

                        if (await parentPage.updateFav(newTip))
                        {
                            // On success the flag already holds the new value; the icon is
                            // switched to match it.
                            tip.isFavorite = newTip.isFavorite;
                            if (tip.isFavorite)
                            {
                                SourceCardImage = ImageSource.FromResource("SolnoVio.Images.img_solnovio_full_heart.png");
                            }
                            else
                            {
                                SourceCardImage = ImageSource.FromResource("SolnoVio.Images.img_solnovio_heart.png");
                            }
                            OnPropertyChanged(SourceCardImagePropertyName);

                        }
                        else
                        {
                            // On failure the flag is set back to its pre-tap value and the icon is
                            // left as it was, with a toast telling the user the sync failed.
                            tip.isFavorite = !newTip.isFavorite;
                            UserDialogs.Instance.Toast("No se pudo sincronizar favorito");
                        }
                    }).Unwrap();
                    UserDialogs.Instance.HideLoading();

                })
            });

            _stackLayout.Children.Add(text);
            _stackLayout.Children.Add(imageHeart);

            return _stackLayout;
        }
    }
}
