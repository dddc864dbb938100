/*
 * Shows a rating popup where the user picks one to five stars and, for low scores, a reason and an
 * optional text, then submits the rating. Star taps go to drawStar, which stores the zero-based
 * star index in serviceRating and shows the reason panel only below the fourth star. Reason taps
 * go to drawIcon, which stores selectedReason and swaps the icon images. The send button runs
 * ExecuteSendCommand, which checks those fields in order and then, unless fromTwilio is set,
 * registers the service and sends the rating. Both constructors build the same view, but only the
 * first receives a status callback.
 */
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using static Xamarin.Forms.Device;

namespace SolnoVio.AlertDialogs
{

    public class CalificaDialog : PopupPage
    {

        Xamarin.Forms.INavigation superNavigation;
        string otherCalifica;
        /// <summary>
        /// Matches the OtherCalifica property name and is handed to the entry helper; the dialog is
        /// its own BindingContext, so the name refers to this instance's property.
        /// </summary>
        public const string OtherCalificaPropertyName = "OtherCalifica";
        /// <summary>
        /// Holds the free-text reason. drawIcon and drawStar reset it to empty whenever Others is
        /// not the chosen reason, and ExecuteSendCommand requires it to be non-empty while the text
        /// entry is visible.
        /// </summary>
        public string OtherCalifica
        {
            get
            { return otherCalifica; }

            set
            {
                otherCalifica = value;
            }
        }

        public const string SendCommandPropertyName = "SendCommand";
        Command sendCommand;

        /// <summary>
        /// Created on first read and reused afterwards. The lambda starts ExecuteSendCommand
        /// without awaiting it, so the command returns before the network calls finish.
        /// </summary>
        public Command SendCommand
        {
            get
            {
                return sendCommand ?? (sendCommand = new Command(() =>

               {
                   ExecuteSendCommand();
               }));
            }
        }
        /// <summary>
        /// slRateLow holds the reason icons and slOtherRate holds the text entry. CreateLowRate and
        /// CreateOtherRate assign them during InitializeComponent, before any tap can read them.
        /// </summary>
        StackLayout slRateLow;
        StackLayout slOtherRate;
        IPreviousStatus previousStatus;

        readonly IOperations operServices = new SolnoVio.Implementations.Operations();
        /// <summary>
        /// Filled in display order. stars holds five images (index 0 to 4), and icons holds four
        /// reason images whose indexes match iconsEmpty, iconsSelected and the captions.
        /// </summary>
        List<Xamarin.Forms.Image> stars = new List<Xamarin.Forms.Image>();
        List<Xamarin.Forms.Image> icons = new List<Xamarin.Forms.Image>();
        string[] iconsEmpty = new string[] {
                "SolnoVio.Images.img_solnovio_punctuality.png",
                 "SolnoVio.Images.img_solnovio_quality.png",
                 "SolnoVio.Images.img_solnovio_atitude.png",
                 "SolnoVio.Images.img_solnovio_others.png"
        };
        string[] iconsSelected = new string[] {
                "SolnoVio.Images.img_solnovio_full_punctuality.png",
                 "SolnoVio.Images.img_solnovio_full_quality.png",
                 "SolnoVio.Images.img_solnovio_full_atitude.png",
                 "SolnoVio.Images.img_solnovio_full_others.png"
        };
        /// <summary>
        /// -1 means nothing has been chosen yet. serviceRating is a zero-based star index, so
        /// tapping the third star stores 2 and sends 3.
        /// </summary>
        int serviceRating = -1;
        int selectedReason = -1;
        int serviceId = -1;
        /// <summary>
        /// Index of the reason icon last highlighted, so drawIcon resets only that image; it starts
        /// at 0, the int default.
        /// </summary>
        int selectedReasonOld;
        string membresiaId = null;
        /// <summary>
        /// When true, a valid send only closes the popup and makes no network calls.
        /// </summary>
        bool fromTwilio = false;
        public StackLayout button1;
        public StackLayout button2;
        /// <summary>
        /// previousStatus may be null, and ExecuteSendCommand checks for that before calling it.
        /// </summary>
        public CalificaDialog(Xamarin.Forms.INavigation navigation, int serviceId, IPreviousStatus previousStatus, string title, string descripcion, string membresiaId)
        {
            this.serviceId = serviceId;
            this.previousStatus = previousStatus;
            this.membresiaId = membresiaId;
            this.superNavigation = navigation;
            InitializeComponent(title, descripcion);
            CloseWhenBackgroundIsClicked = false;
        }

        /// <summary>
        /// This constructor leaves previousStatus null, so a saved rating triggers no finish
        /// callback.
        /// </summary>
        public CalificaDialog(Xamarin.Forms.INavigation navigation, int serviceId, string title, string descripcion, string membresiaId, bool fromTwilio)
        {
            this.serviceId = serviceId;
            this.membresiaId = membresiaId;
            this.fromTwilio = fromTwilio;
            this.superNavigation = navigation;
            InitializeComponent(title, descripcion);
            CloseWhenBackgroundIsClicked = false;
        }

        /// <summary>
        /// Builds the card from top to bottom: title, description, a row of five star images, the
        /// hidden reason grid, the hidden text entry, and the send button named by
        /// SendCommandPropertyName. BindingContext is set first, so the property names handed to
        /// the helpers refer to this dialog's properties.
        /// </summary>
        void InitializeComponent(string title, string descripcion)
        {
            this.BindingContext = this;

            var frame = new Frame
            {
                HasShadow = false,
                CornerRadius = 10,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(15, 0),
                HorizontalOptions = LayoutOptions.Center,
            };
            var stacklayoutContainer = new StackLayout
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(5, 5, 5, 5),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 10)
            };
            frame.Content = stacklayoutContainer;

            Label lblTitle = new Label()
            {
                Text = title,
                TextColor = ColorManager.UXBlueLight,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
            };



            stacklayoutContainer.Children.Add(lblTitle);
            Label lblDesc = new Label()
            {
                Text = descripcion,
                TextColor = ColorManager.UIKitGray,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            stacklayoutContainer.Children.Add(lblDesc);

            var stackGridRate = new StackLayout
            {
                Padding = new Thickness(10),
                Spacing = 5,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            for (int i = 0; i < 5; i++)
            {
                var img = CreateStar(i);
                stars.Add(img);
                stackGridRate.Children.Add(img);
            }

            stacklayoutContainer.Children.Add(stackGridRate);
            stacklayoutContainer.Children.Add(CreateLowRate());
            stacklayoutContainer.Children.Add(CreateOtherRate());
            stacklayoutContainer.Children.Add(UI.CreateCustomOptions("Enviar", SendCommandPropertyName));
            this.Content = frame;


        }

        /// <summary>
        /// Builds the free-text entry and keeps it in slOtherRate, hidden until drawIcon selects
        /// index 3.
        /// </summary>
        private StackLayout CreateOtherRate()
        {
            var stackLayoutSingin = UI.CreateCustomEntry("¿Qué Paso?", "¿Qué Paso?", OtherCalificaPropertyName, true, null, true, null, 250);
            slOtherRate = stackLayoutSingin;
            slOtherRate.IsVisible = false;
            return stackLayoutSingin;
        }

        /// <summary>
        /// Builds the reason panel, hidden until a star below the fourth is tapped. It holds a
        /// label over a grid of two equal rows and four equal columns, with the icon in row 0 and
        /// the caption in row 1 of column i.
        /// </summary>
        private StackLayout CreateLowRate()
        {
            var stack = new StackLayout()
            {
                Spacing = 10,
                IsVisible = false,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };
            Label lblTitleRateLow = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "¿Por que tan mala calificación?",
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            stack.Children.Add(lblTitleRateLow);
            var GridRateLow = new Grid();
            GridRateLow.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            GridRateLow.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            GridRateLow.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            GridRateLow.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            GridRateLow.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            GridRateLow.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            string[] rLbl = new string[] {
                "Puntualidad",
                 "Calidad",
                 "Actitud",
                 "Otros",
            };
            stack.Children.Add(GridRateLow);

            for (int i = 0; i < 4; i++)
            {
                var img = new Xamarin.Forms.Image
                {
                    Source = ImageSource.FromResource(iconsEmpty[i]),
                    WidthRequest = 35,
                    HeightRequest = 35,
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                var lblIcon = new Label
                {
                    Text = rLbl[i],
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) - 2,
                    TextColor = ColorManager.UIKitGray,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                var gr = new TapGestureRecognizer();
                gr.CommandParameter = i;
                // Copy of the loop variable. A for loop's variable is shared by every iteration,
                // so capturing i directly would make every tap pass 4. The handler reads this
                // copy, not CommandParameter.
                var index = i;
                gr.Tapped += (sender, e) => drawIcon(index);
                img.GestureRecognizers.Add(gr);
                icons.Add(img);
                GridRateLow.Children.Add(img, i, 0);
                GridRateLow.Children.Add(lblIcon, i, 1);
            }
            slRateLow = stack;
            return stack;
        }

        /// <summary>
        /// Marks a reason as chosen: it fills that icon, restores the empty image on the previously
        /// chosen one, and shows the text entry only for index 3. drawStar calls it with -1, which
        /// matches no icon, so it only clears the old highlight and hides the entry, and
        /// selectedReason returns to -1. Example: tapping icon 1 after icon 0 fills icon 1 and
        /// empties icon 0.
        /// </summary>
        private void drawIcon(int index)
        {
            selectedReason = index;

            for (int i = 0; i < icons.Count; i++)
            {
                var img = icons[i];
                if (i == index)
                {
                    img.Source = ImageSource.FromResource(iconsSelected[index]);
                }
                else
                {
                    // Only the previous selection needs its image reset, since it is the only icon
                    // that can still be filled.
                    if (selectedReasonOld == i)
                    {
                        img.Source = ImageSource.FromResource(iconsEmpty[i]);
                    }
                }
            }
            if (index == 3)
            {
                slOtherRate.IsVisible = true;
            }
            else
            {
                slOtherRate.IsVisible = false;
                OtherCalifica = "";
            }
            // Stored so the next call knows which image to clear.
            selectedReasonOld = index;
        }

        /// <summary>
        /// Each star's tap handler captures its own index parameter, so no loop copy is needed
        /// here.
        /// </summary>
        Xamarin.Forms.Image CreateStar(int index)
        {
            var img = new Xamarin.Forms.Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_star.png"),
                WidthRequest = 35,
                HeightRequest = 35,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            var gr = new TapGestureRecognizer();
            gr.CommandParameter = index;
            gr.Tapped += (sender, e) => drawStar(index);
            img.GestureRecognizers.Add(gr);
            return img;
        }

        /// <summary>
        /// Stores the star index, fills stars 0 through index and empties the rest. Index 0 to 2
        /// (one to three stars) shows the reason panel. Index 3 or 4 hides it and clears the reason
        /// and text through drawIcon(-1). Example: tapping index 4 fills all five stars and leaves
        /// selectedReason at -1, which passes validation because a reason is only required below 3.
        /// </summary>
        void drawStar(int index)
        {
            serviceRating = index;
            slRateLow.IsVisible = index < 3;
            if (index >= 3)
            {//estrellas mayores o iguales a 3
                slOtherRate.IsVisible = false;
                OtherCalifica = "";
                drawIcon(-1);
            }
            for (int i = 0; i < stars.Count; i++)
            {
                var img = stars[i];
                if (i <= index)
                {//estrellas menores o iguales a la seleccionada
                    img.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_full_star.png");
                }
                else
                {
                    img.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_star.png");
                }
            }
        }


        /// <summary>
        /// Checks in order: a star must be chosen, a reason must be chosen below the fourth star,
        /// and text is required while the Others entry is visible. Each failed check shows a toast
        /// and stops there. After that, fromTwilio only closes the popup. Otherwise the method
        /// registers the service and, only if that succeeds, sends serviceRating + 1 (1 to 5). The
        /// loading indicator is hidden on both response paths, and a failed step shows the same
        /// error toast.
        /// </summary>
        async System.Threading.Tasks.Task ExecuteSendCommand()
        {
            if (serviceRating == -1)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Debe seleccionar una calificación");
            }
            else if (serviceRating < 3 && selectedReason == -1)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Debe seleccionar una razón");
            }
            else if (slOtherRate.IsVisible && string.IsNullOrEmpty(OtherCalifica))
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Debe escribir un comentario");
            }
            else if (this.fromTwilio)
            {
                await  PopupNavigation.Instance.PopAsync(true);
            }
            else
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowLoading("");
                Console.WriteLine("Servicio:" + serviceRating.ToString() + ",id:" + serviceId.ToString());
                var resAgregarService = await operServices.RegisterService(serviceId, membresiaId);

                if (resAgregarService.success)
                {
                    var res = await operServices.RateService(serviceRating + 1, serviceId, membresiaId);
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    if (res.success)
                    {
                        // Runs only after the rating is saved, and only when the first constructor
                        // supplied a callback.
                        if (this.previousStatus != null)
                        {
                            await this.previousStatus.OnFinishAsync(null);
                        }
                    }
                    else
                    {

                        Acr.UserDialogs.UserDialogs.Instance.Toast("No se pudo guardar la calificación");
                    }
                }
                else
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    Acr.UserDialogs.UserDialogs.Instance.Toast("No se pudo guardar la calificación");
                }
            }
        }
    }

    /// <summary>
    /// Plain holder of a rating, a reason index and its text, all as public fields.
    /// </summary>
    public class CalificaData
    {
        public int serviceRating;
        public int selectedReason;
        public string textReason;

    }
}
