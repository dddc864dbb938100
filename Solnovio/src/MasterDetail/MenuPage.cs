/*
 * Builds the drawer page as three absolutely placed bands in a RelativeLayout: a user profile
 * header, the menu list, and a close-session row at the bottom. A VMMenuPage is created first,
 * kept in Mclub.Session and made the BindingContext. Every binding in the builders (photo, name,
 * email, profile visibility, close-session command) therefore resolves against it. The builders
 * run inside the constructor, so Menu already holds a list when a caller subscribes to it right
 * after construction.
 */
using ImageCircle.Forms.Plugin.Abstractions;
using SolnoVio.Helpers;
using Xamarin.Forms;

namespace SolnoVio.MasterDetail
{
    public class MenuPage : ContentPage
    {
        public ListView Menu { get; set; }

        public MenuPage()
        {
            var content = new RelativeLayout();
            content.BackgroundColor = Color.White;
            // The view model is stored in the session before it becomes the BindingContext.
            // MenuBindingContext keeps the same object, so other code can reach the menu's view
            // model through the session.
            Mclub.Session.vmMenuPage = new VMMenuPage(this.Navigation);
            this.BindingContext = Mclub.Session.vmMenuPage;
            Mclub.Session.MenuBindingContext = this.BindingContext;
            /*
             * PROFILE
             */ 
            StackLayout _profileLayout = new StackLayout();
            ProfileBuilder(_profileLayout);
            // Profile band: anchored at the top-left, as wide as the parent, and fixed at 95 units
            // tall.
            content.Children.Add(
                _profileLayout,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent((Parent) =>
                {
                    return Parent.Width;
                }),
                Constraint.Constant(95));
            /*
             * MENU
             */
            StackLayout _menuLayout = new StackLayout();
            MenuBuilder(_menuLayout);

            // The menu band starts at 130, leaving 35 units below the 95-unit profile band, and
            // its height is the screen height minus 95.
            content.Children.Add(
                 _menuLayout,
                 Constraint.Constant(0),
                 Constraint.Constant(130),
                 Constraint.RelativeToParent((Parent) =>
                 {
                     return Parent.Width;
                 }),
                 Constraint.Constant(Mclub.Screen.Height - 95));
            /*
             * SESSION
             */
            StackLayout _SessionLayout = new StackLayout();
            SessionBuilder(_SessionLayout);
            // The session band's top sits 70 units above the screen height and it is 70 tall, so
            // on a 640-unit screen it spans 570 to 640.
            content.Children.Add(
            _SessionLayout,
            Constraint.Constant(0),
            Constraint.Constant(Mclub.Screen.Height-70),
                Constraint.RelativeToParent((Parent) =>
                {
                    return Parent.Width;
                }),
                Constraint.Constant(70));
            
            Content = content;
        }
        /// <summary>
        /// Fills the given stack with a horizontal row followed by a one-unit gray divider. The row
        /// holds the circular photo, the name and email stacked together, and a small image at the
        /// end.
        /// </summary>
        public void ProfileBuilder(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.Spacing = 1;
            layout.Orientation = StackOrientation.Vertical;

            StackLayout LayoutBasic = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.Center, Padding = new Thickness(20, 25, 20, 20) };
            StackLayout Layout = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand, Padding = new Thickness{Left=0,Right=0,Top=20,Bottom=10 } };

            CircleImage imgPhoto = new CircleImage { BorderThickness = 1f,BorderColor=ColorManager.UIKitPurple,HeightRequest=50,WidthRequest=50,Aspect= Aspect.AspectFill,HorizontalOptions= LayoutOptions.Center };
            // The photo, name and email come from the page's view model, since this layout
            // inherits the page's BindingContext.
            imgPhoto.SetBinding(Image.SourceProperty, "SourcePhotoUser");
            Layout.Children.Add(imgPhoto);

            StackLayout LayoutLabel = new StackLayout { HorizontalOptions = LayoutOptions.StartAndExpand, Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.CenterAndExpand };
            Label lblName = new Label { FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold,TextColor=Color.Gray };
            lblName.SetBinding(Label.TextProperty, "TextNameUser");

            Label lblEmail = new Label { FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center ,TextColor = Color.Gray};
            lblEmail.SetBinding(Label.TextProperty, "TextEmailUser");

            LayoutLabel.Children.Add(lblName);
            LayoutLabel.Children.Add(lblEmail);

            Image imgslector = new Image { Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_userstar.png"), WidthRequest = 10, HeightRequest = 9.4, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center };

            LayoutBasic.Children.Add(Layout);
            LayoutBasic.Children.Add(LayoutLabel);
            LayoutBasic.Children.Add(imgslector);

            layout.Children.Add(LayoutBasic);

            StackLayout LayoutBorderBottom = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1 };
            LayoutBorderBottom.BackgroundColor = ColorManager.UXGray;
            layout.Children.Add(LayoutBorderBottom);

            // The binding is set on the passed-in layout, so a false IsVisibleProfiel hides the
            // whole header band, divider included.
            layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleProfiel");
        }
        /// <summary>
        /// Besides filling the layout, this sets the page's own Icon, Title and background.
        /// Xamarin.Forms requires a Title on a page used as a MasterDetailPage's Master, and
        /// RootPage uses this page that way. Each call assigns a new list to Menu, replacing any
        /// earlier one.
        /// </summary>
        public void MenuBuilder(StackLayout layout)
        {
            layout.Spacing = 0;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            Icon = "ico_burger.png";
            Title = "menu";


            BackgroundColor = Color.White;

            Menu = new MenuListView();

            // With transparent separators and background, the list draws no built-in lines and the
            // white page shows through behind the rows.
            Menu.SeparatorColor = Color.Transparent;

            Menu.BackgroundColor = Color.Transparent;

            var Header = new ContentView { Padding = new Thickness(10, 36, 0, 5), Content = new Label { TextColor = Color.White, Text = "Fom" } };

            layout.Children.Add(Menu);
        }

        /// <summary>
        /// Lays out a horizontal row: the close-session icon, its label filling the middle, and the
        /// version label at the end.
        /// </summary>
        public void SessionBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            layout.VerticalOptions = LayoutOptions.CenterAndExpand;
            layout.Padding = new Thickness(20, 0, 20, 0);
            // The tap recognizer sits on the whole row, so touching the icon, the text or the
            // version label all runs CommanddCloseSession from the page's BindingContext.
            TapGestureRecognizer closesession = new TapGestureRecognizer();
            closesession.SetBinding(TapGestureRecognizer.CommandProperty, "CommanddCloseSession");
            layout.GestureRecognizers.Add(closesession);

            Image imgClear = new Image { Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_cssession.png"), WidthRequest = 40, HeightRequest = 40,HorizontalOptions=LayoutOptions.Center,VerticalOptions=LayoutOptions.Center };

            Label lblcs = new Label { HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start,VerticalTextAlignment = TextAlignment.Center,Text= "Cerrar Sesión", TextColor=Color.Gray};

            Label lblv = new Label { HorizontalOptions = LayoutOptions.End, HorizontalTextAlignment = TextAlignment.Start,VerticalTextAlignment = TextAlignment.Center, Text = "Versión: 1.1.0",TextColor=Color.Gray,FontSize=12 };

            layout.Children.Add(imgClear);
            layout.Children.Add(lblcs);
            layout.Children.Add(lblv);
        }
    }
}
