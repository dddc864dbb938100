/*
 * Builds the allergy step of the health survey as a code-only Xamarin.Forms page driven by a
 * VMAllergy kept on Melveto.Session. The constructor creates that view model, makes it the binding
 * context, and places the vertical stack from ScreenBuilder inside a RelativeLayout. ScreenBuilder
 * stacks a title, a yes/no question row whose framed buttons come from buttons(), the allergy
 * entry and list section from buildListMedicine, and a "Siguiente" control. Commands, colors,
 * visibility, list height and items are all bound by property name to the view model, so renaming
 * a property there leaves the matching binding here without a value.
 */
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.ViewModels;
using Xamarin.Forms;

namespace SolnoVio.Pages.HealthSurvey
{
    public class PageAllergy : ContentPage
    {
        /// <summary>
        /// Sole child host of the page; the constraints given in the constructor fix where the root
        /// stack sits.
        /// </summary>
        RelativeLayout bgLayout = new RelativeLayout();
        StackLayout sLNavigation = new StackLayout();
        StackLayout sLRoot = new StackLayout();
        StackLayout slOverAlert = new StackLayout();
        StackLayout slMedicine = new StackLayout();
        public PageAllergy()
        {
            Title = "Cuestionario de salud";
            BackgroundColor = Color.White;
            // The view model is stored on the session before anything is built, because buttons()
            // writes its labels into Melveto.Session.vmAllergy; swapping these steps would leave
            // those writes aimed at a missing or earlier view model.
            Melveto.Session.vmAllergy = new VMAllergy(Navigation);
            BindingContext = Melveto.Session.vmAllergy;
            // The root stack starts 10 units down, spans the screen width and is screen height
            // minus 100 tall, so an 800-high screen gives 700; Constraint.Constant values are
            // computed once here.
            bgLayout.Children.Add(ScreenBuilder(sLRoot), Constraint.Constant(0), Constraint.Constant(10), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height-100));
            Content = bgLayout;
        }

        /// <summary>
        /// Fills the passed layout in place and returns that same instance.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {

            layout.Orientation = StackOrientation.Vertical;
            layout.Spacing = 10;

            StackLayout slTitle = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20, 20, 20, 0)
            };

            Label labelTitle = new Label
            {
                Text = "Alergias",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UIKitPurple,
                FontAttributes = FontAttributes.Bold
            };
            slTitle.Children.Add(labelTitle);

            layout.Children.Add(slTitle);

            Frame alert = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 65,
                HasShadow = false,
                BorderColor = ColorManager.UXGray
            };

            StackLayout sl = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 5
            };

            Label label = new Label
            {
                Text = "¿Padeces algún tipo de alergia?",
                TextColor = Color.Gray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                WidthRequest = Width - 40
            };

            // The text picks the label and the session slot it is stored in, the second argument
            // is the command name for the tap, and the color sets the starting background and the
            // text color.
            Frame btnNo = buttons("NO", "CommandNo", ColorManager.UIKitPurple);
            Frame btnSi = buttons("SI", "CommandSi", ColorManager.UIKitWhite);
            // These 30 by 30 sizes override the width of 10 that buttons() sets.
            btnNo.WidthRequest = 30;
            btnNo.HeightRequest = 30;
            btnSi.WidthRequest = 30;
            btnSi.HeightRequest = 30;
            // Once the binding context applies, ColorNo and ColorSi from the view model replace
            // the colors passed to buttons(), so the view model controls both backgrounds.
            btnNo.SetBinding(BackgroundColorProperty, "ColorNo");
            btnSi.SetBinding(BackgroundColorProperty, "ColorSi");
           
            sl.Children.Add(label);
            sl.Children.Add(btnNo);
            sl.Children.Add(btnSi);
            alert.Content = sl;

            StackLayout slSubTitle = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(20, 0, 20, 20) };
            StackLayout slBtn = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Horizontal };

            layout.Children.Add(alert);
            // The allergy section is built into the slMedicine field and added below the yes/no
            // row.
            layout.Children.Add(buildListMedicine(slMedicine));

            // Holds the next control, pushed 20 units below the allergy section by its top
            // padding.
            StackLayout slOverAlert = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 20, 0, 0),
                Spacing = 15
            };
            // The command is passed by the name CommandNext, which must exist on the view model
            // for the tap to do anything.
            StackLayout btn = UI.CreateCustomOptions("Siguiente", "CommandNext", default(Color), 44, false);
            btn.Margin = new Thickness(15, 0);
            slOverAlert.Children.Add(btn);
            layout.Children.Add(slOverAlert);
            return layout;
        }

        /// <summary>
        /// Builds an entry with an add image beside it, then a list of entered allergies; the whole
        /// section shows or hides through IsVisibleMedicine.
        /// </summary>
        private StackLayout buildListMedicine(StackLayout layout)
        {
            layout.Padding = new Thickness(20, 0, 20, 0);
            StackLayout slFrame = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = 10
            };
            StackLayout cont = new StackLayout 
            { 
                HorizontalOptions = LayoutOptions.FillAndExpand, 
                Orientation = StackOrientation.Vertical, 
                Padding = new Thickness(0, 5, 0, 0) 
            };

            CustomEntry entryAlergia = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Entry)),
                Placeholder = "Alergia",
            };

            // Typed text is pushed to the view model's TextOne property.
            entryAlergia.SetBinding(Entry.TextProperty, "TextOne");

            // A stack one unit high with a gray background serves as the underline below the
            // entry.
            StackLayout lineAlergia = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 1,
                BackgroundColor = ColorManager.UXGray,
            };

            cont.Children.Add(entryAlergia);
            cont.Children.Add(lineAlergia);

            // Tapping the image runs CommandAddMedicine on the view model.
            TapGestureRecognizer tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "CommandAddMedicine");
            Image image = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_addphoto.png"),
                WidthRequest = 24.25,
                HeightRequest = 24.25,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            image.GestureRecognizers.Add(tap);


            slFrame.Children.Add(cont);
            slFrame.Children.Add(image);

            // This local stack wraps only the list; its height comes from HeightList, so the list
            // shows as many rows as the view model makes room for.
            StackLayout slMedicine = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            slMedicine.Padding = new Thickness(10, 0,5,0);
            slMedicine.SetBinding(HeightRequestProperty, "HeightList");

            // Each row is drawn by CellViews.VCellAllergy with a fixed height of 30.
            ListView listMedCon = new ListView
            {
                ItemTemplate = new DataTemplate(typeof(CellViews.VCellAllergy)),
            };

            listMedCon.SetBinding(ListView.ItemsSourceProperty, new Binding("SourceLisMedicine", BindingMode.TwoWay));

            listMedCon.SeparatorVisibility = SeparatorVisibility.None;
            listMedCon.RowHeight = 30;
            listMedCon.ItemSelected += (object sender, SelectedItemChangedEventArgs e) =>
            {
                // Clearing SelectedItem below raises ItemSelected again with null, and this early
                // return stops that second call from looping.
                if (e.SelectedItem == null) return;
                ((ListView)sender).SelectedItem = null; //de-select the row
            };
            slMedicine.Children.Add(listMedCon);
            layout.Children.Add(slFrame);
            layout.Children.Add(slMedicine);
            
            // One binding hides the entry, add image and list together.
            layout.SetBinding(IsVisibleProperty, "IsVisibleMedicine");

            return layout;
        }

        /// <summary>
        /// Builds a small framed label that acts as a button; its label is also stored on the
        /// session view model so the view model can reach it.
        /// </summary>
        private Frame buttons(string text, string binding, Color color)
        {
            Frame conButton = new Frame { CornerRadius = 5 };
            conButton.BorderColor = Color.Black;
            conButton.BackgroundColor = color;
            conButton.HorizontalOptions = LayoutOptions.Center;
            conButton.VerticalOptions = LayoutOptions.Center;
            // "SI" gets 7 units of side padding against 5 for any other text, e.g. "NO".
            conButton.Padding = new Thickness(5 + (text == "SI" ? 2 : 0), 5, 5 + (text == "SI" ? 2 : 0), 5);
            conButton.HasShadow = false;
            conButton.WidthRequest = 10;
            StackLayout slCon = new StackLayout 
            { 
                HorizontalOptions = LayoutOptions.Center, 
                VerticalOptions = LayoutOptions.Center 
            };
            // Text is white on the purple background and black on any other color.
            Label label = new Label
            {
                Text = text,
                TextColor = color == ColorManager.UIKitPurple ? Color.White : Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };

            // Any text other than "SI" lands in labelNo, so a second non-"SI" button would replace
            // the first one's label there.
            switch (text)
            {
                case "SI":
                    Melveto.Session.vmAllergy.labelSI = label;
                    break;
                default:
                    Melveto.Session.vmAllergy.labelNo = label;
                    break;
            }

            slCon.Children.Add(label);
            conButton.Content = slCon;

            TapGestureRecognizer tap = new TapGestureRecognizer();
            // The command is resolved by the given property name on the inherited binding context.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, binding);
            conButton.GestureRecognizers.Add(tap);




            return conButton;
        }

    }
}
