/*
 * Shows one Tip row with an icon, a title and a heart that marks whether the tip is a favorite.
 * All three views are filled when the heart image's binding context changes, reading the cell's
 * Tip. Tapping the heart toggles the favorite on a background task behind a loading dialog. On
 * success it asks the parent's VMProtocol to reload favorites, otherwise it shows a toast.
 */
using Acr.UserDialogs;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.ViewModels.Protocol;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCellTip : ViewCell
    {
        StackLayout slRoot;
        public VCellTip()
        {
            View = slRoot = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10),

                Children =
                {
                    new Image
                    {
                        // This default embedded icon stays in place unless the bound Tip supplies
                        // a non-null icon resource name.
                        Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_table.png"),
                        WidthRequest = 30,
                        HeightRequest = 30,
                        Aspect = Aspect.AspectFit,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center
                    }.Assign(out Image imgIcon),
                    new Label
                    {
                        FontSize =  Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                        TextColor = Color.Black,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center
                    }.Assign(out Label lblTitle),
                    new Image
                    {
                        Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_heart.png"),
                        WidthRequest = 25,
                        HeightRequest = 25,
                        Aspect = Aspect.AspectFill,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center
                    }.Assign(out Image imgHeart)
                    .OnBindingContextChanged((sender, i) =>
                    {
                        if (BindingContext != null)
                        {
                            var item = (Tip)BindingContext;

                            // A filled heart marks a favorite and an outline marks a non-favorite.
                            // The source is set in both cases because the cell can be rebound.
                            if (item.isFavorite)
                                imgHeart.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_full_heart.png");
                            else
                                imgHeart.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_heart.png");

                            if (item.icon != null)
                                imgIcon.Source = ImageSource.FromResource(item.icon);

                            // string.Compare is case-sensitive, so only the exact media name
                            // "EMAIL" uses the statement subject. Any other tip shows its
                            // multimedia file name, for example "respirar.mp4" as "respirar".
                            if (string.Compare(item.media.name, "EMAIL") == 0)
                                lblTitle.Text = item.statement.subject;
                            else lblTitle.Text = item.multimedia.name.Replace(".mp4", "");
                        }
                    })
                }
            };

            // The recognizer sits on imgHeart, so the sender passed to OnHeartTapped is that
            // image.
            var tapHeart = new TapGestureRecognizer { CommandParameter = imgHeart };
            tapHeart.Tapped += OnHeartTapped;
            imgHeart.GestureRecognizers.Add(tapHeart);
        }

        void OnHeartTapped(object sender, System.EventArgs e) {
            // The tip and the parent's view model are read on the tapping thread, before the task
            // starts. The parent's BindingContext must be a VMProtocol or the cast throws.
            var tip = (Tip)BindingContext;
            var imgCast = (Image)sender;
            var vm = ((VMProtocol)Parent.BindingContext);
            UserDialogs.Instance.ShowLoading("");
            // The toggle runs on a separate task, so the tap handler returns at once while the
            // loading dialog stays up.
            Task.Factory.StartNew(() =>
            {
                if (Implementations.Accesibility.ToggleProtocolFavorite(tip))
                    vm.ReloadFavorites();
                else UserDialogs.Instance.Toast("No se pudo sincronizar sus favoritos");
                // The loading dialog is hidden after either outcome, after the reload or the
                // toast.
                UserDialogs.Instance.HideLoading();
            });
        }
    }
}
