/*
 * Builds the medication step of the health survey: a yes/no question, a medicine entry with an add
 * button and a list, and a Next button. The constructor stores a new VMMedicine in Melveto.Session
 * and binds the page to it. ScreenBuilder then assembles the sections. buttons hands each yes/no
 * label to that session view model, and buildListMedicine binds the entry, the add command, the
 * list source, the list height and the section's visibility by property name. Answers, colors and
 * the medicine list live in the view model, not in the page.
 */
using Xamarin.Forms;

using SolnoVio.CellViews;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Components;
using SolnoVio.ViewModels;

namespace SolnoVio.Pages.HealthSurvey
{
    public class PageMedicine:ContentPage
    {
        #region Components
        RelativeLayout bgLayout = new RelativeLayout();
        StackLayout sLNavigation = new StackLayout(), sLRoot = new StackLayout(), slOverAlert = new StackLayout(), slMedicine = new StackLayout();

        #endregion

        public PageMedicine()
        {
            Title = "Cuestionario de salud";
            BackgroundColor = Color.White;

            // The view model must exist in Melveto.Session before ScreenBuilder runs, because
            // buttons() writes its labels into Session.vmMedicine. Creating it later would throw
            // or hand the labels to a stale instance. Each new page replaces the session instance.
            Melveto.Session.vmMedicine = new VMMedicine(Navigation);
            BindingContext = Melveto.Session.vmMedicine;
            
            // Unlike the notice page, only 100 units are taken off the screen height here.
            bgLayout.Children.Add(ScreenBuilder(sLRoot), Constraint.Constant(0), Constraint.Constant(10), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height - 100));
            Content = bgLayout;
        }

        /// <summary>
        /// Returns the given layout after adding, in order: title bar, the framed question, the
        /// medicine section from buildListMedicine, and the Next button block.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Spacing = 10;
            StackLayout slfTitleBar = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            slfTitleBar.Padding = new Thickness(20, 20, 20, 0);                       
            Label lblTitle = new Label
            {
                Text = "Medicamentos",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UIKitPurple,
                FontAttributes = FontAttributes.Bold
            };

            slfTitleBar.Children.Add(lblTitle);
            layout.Children.Add(slfTitleBar);            
            

            // A fixed 65-unit bordered frame holds the question text and the NO/SI buttons in one
            // horizontal row.
            Frame frQuestion = new Frame();
            frQuestion.HorizontalOptions = LayoutOptions.FillAndExpand;
            frQuestion.HeightRequest = 65;
            frQuestion.HasShadow = false;
            frQuestion.BorderColor = ColorManager.UXGray;
            StackLayout slfQuestion = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 5,                
            };

            Label lblQuestion = new Label
            {
                Text = "¿Tomas algún medicamento actualmente?",                
                TextColor = Color.Gray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                WidthRequest = Width - 40
            };

            // The colors passed here only set the initial background and decide the text color
            // inside buttons. Purple gives white text on NO, white gives black text on SI.
            Frame frNo = buttons("NO", "CommandNo", ColorManager.UIKitPurple);
            Frame frSi = buttons("SI", "CommandSi", ColorManager.UIKitWhite);
            frNo.WidthRequest = 30;
            frNo.HeightRequest = 30;
            frSi.WidthRequest = 30;
            frSi.HeightRequest = 30;
            // Backgrounds then follow ColorNo and ColorSi from the view model. The text colors are
            // not bound, so the view model can only change them through the label references
            // buttons stored.
            frNo.SetBinding(VisualElement.BackgroundColorProperty, "ColorNo");
            frSi.SetBinding(VisualElement.BackgroundColorProperty, "ColorSi");


            slfQuestion.Children.Add(lblQuestion);
            slfQuestion.Children.Add(frNo);
            slfQuestion.Children.Add(frSi);
            frQuestion.Content = slfQuestion;


            layout.Children.Add(frQuestion);            
            // slMedicine is filled in place and added after the question frame, so the list
            // appears directly under it.
            layout.Children.Add(buildListMedicine(slMedicine));

            StackLayout slfOptions = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 15,
                Padding = new Thickness(0,20,0,0)                           
            };

            StackLayout slfCancel = Implementations.UI.CreateCustomOptions("Siguiente", "CommandNext");
            slfCancel.Margin = new Thickness(15, 0, 15, 0);
            slfOptions.Children.Add(slfCancel);
            layout.Children.Add(slfOptions);

            return layout;
        }

        /// <summary>
        /// Builds the input row (entry plus add icon) and the list beneath it into the given
        /// layout. The whole section shows only while IsVisibleMedicine is true.
        /// </summary>
        StackLayout buildListMedicine(StackLayout layout)
        {
            layout.Padding = new Thickness(20, 0, 20, 0);
            StackLayout slOptions = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = 10
            };
            StackLayout slTexts = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0,5,0,0)
            };
            CustomEntry ceMedicine = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Entry)),
                Placeholder = "Medicamento"
            };
            // Two-way, so typed text reaches TextOne, and the view model can clear or set the
            // entry by changing TextOne.
            ceMedicine.SetBinding(Entry.TextProperty, "TextOne", BindingMode.TwoWay);
            ceMedicine.Unfocused += UI.KeyLostFocus;

            StackLayout ceLine = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 1,
                BackgroundColor = ColorManager.UXGray                
            };

            slTexts.Children.Add(ceMedicine);
            slTexts.Children.Add(ceLine);

            TapGestureRecognizer gesture = new TapGestureRecognizer
            {
            };
            // Tapping the add icon runs CommandAddMedicine. The entry's text is available to it
            // through the TextOne binding.
            gesture.SetBinding(TapGestureRecognizer.CommandProperty, "CommandAddMedicine");
            Image imgAdd = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_addphoto.png"),
                WidthRequest = 24.25,
                HeightRequest = 24.25,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            imgAdd.GestureRecognizers.Add(gesture);
            slOptions.Children.Add(slTexts);            
            slOptions.Children.Add(imgAdd);

            StackLayout slMedicineList = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            slMedicineList.Padding = new Thickness(10, 0, 5, 0);
            // The list's container height comes from HeightList. The view model can then size it
            // to the number of rows, each 30 units high (RowHeight below), instead of letting the
            // ListView take its own height.
            slMedicineList.SetBinding(StackLayout.HeightRequestProperty, "HeightList");
            ListView listView = new ListView();
            listView.ItemTemplate = new DataTemplate(typeof(VCellMedicine));
            // Rows are VCellMedicine cells over whatever collection SourceLisMedicine exposes.
            listView.SetBinding(ListView.ItemsSourceProperty, new Binding("SourceLisMedicine", BindingMode.TwoWay));                          
            listView.SeparatorVisibility = SeparatorVisibility.None;
            listView.RowHeight = 30;
            // Clears each selection right away so rows never stay highlighted. Setting
            // SelectedItem to null raises ItemSelected again with a null item, and the null check
            // returns there instead of looping.
            listView.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem == null)
                {
                    return;
                }
                ((ListView)sender).SelectedItem = null;
            };

            slMedicineList.Children.Add(listView);

            layout.Children.Add(slOptions);
            layout.Children.Add(slMedicineList);
            layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleMedicine");

            return layout;
        }

        /// <summary>
        /// Builds one small bordered answer button whose tap runs the command named by binding. As
        /// a side effect, it stores its label on Melveto.Session.vmMedicine, which must already be
        /// set.
        /// </summary>
        Frame buttons(string text, string binding, Color color)
        {
            Frame frShape = new Frame
            {
                CornerRadius = 5,
                BorderColor=Color.Black,
                BackgroundColor = color,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(5 + (text == "SI" ? 2 : 0), 5, 5 + (text == "SI" ? 2 : 0), 5),
                HasShadow=false,
                WidthRequest=10                
            };

            StackLayout slfText = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            Label lblText = new Label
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
            // Any text other than "SI", including "NO", is stored as labelNo. A second call with
            // the same text replaces the earlier reference.
            if (text == "SI")
            {
                Melveto.Session.vmMedicine.labelSI = lblText;
            }
            else
            {
                Melveto.Session.vmMedicine.labelNo = lblText;
            }
            slfText.Children.Add(lblText);

            frShape.Content = slfText;

            TapGestureRecognizer gestureRG = new TapGestureRecognizer();
            gestureRG.SetBinding(TapGestureRecognizer.CommandProperty, binding);
            frShape.GestureRecognizers.Add(gestureRG);




            return frShape;
        }
    }
}
