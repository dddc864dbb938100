/*
 * Shows the detail screen for one consulting room: address, status with schedule, on-duty doctor
 * and a hidden phone row, with a scheduling button below them. The constructor builds the whole
 * layout first and only then sets a VMConsultationRoomDetail as the binding context, so every
 * label that uses SetBinding gets its text from that view model by property name rather than from
 * the room object. The room is stored in a field before the layout is built because ScreenBuilder
 * reads its phone value directly.
 */
using Xamarin.Forms;
using SolnoVio.ViewModels;
using SolnoVio.Models.Consultation;
using static SolnoVio.Implementations.UI;
using SolnoVio.Helpers;

namespace SolnoVio.Pages.Consultations
{
    public class PageConsultationRoomDetail : ContentPage
    {
        /// <summary>
        /// Absolute-positioning root that becomes the page Content; it holds the scrollable-free
        /// column built by ScreenBuilder.
        /// </summary>
        RelativeLayout bgLayout;
        StackLayout sLNavigation;
        StackLayout slRoot;
        /// <summary>
        /// Set in the constructor before ScreenBuilder runs; the phone label reads it while the
        /// layout is being built.
        /// </summary>
        ConsultingRoom room;

        public PageConsultationRoomDetail(ConsultingRoom consultingRoom)
        {
            // The layouts are created before anything else because ScreenBuilder fills slRoot in
            // place and returns the same instance.
            bgLayout = new RelativeLayout();
            sLNavigation = new StackLayout();
            slRoot = new StackLayout();

            Title = "Búsqueda";
            room = consultingRoom;
            BackgroundColor = Color.White;

            // Constant constraints are evaluated once, so the column is pinned at the origin and
            // sized to the screen dimensions known at construction time rather than following
            // later size changes.
            bgLayout.Children.Add(ScreenBuilder(slRoot),
                                      Constraint.Constant(0),
                                      Constraint.Constant(0),
                                      Constraint.Constant(Mclub.Screen.Width),
                                      Constraint.Constant(Mclub.Screen.Height));

            // Added after ScreenBuilder has already appended its four rows, so the scheduling
            // option always sits at the bottom of the column.
            var sl = CreateCustomOptions("Programar consulta", "CommandSchedule", ColorManager.UIKitAqua);

            slRoot.Children.Add(sl);

            // Assigned after the layout exists; the string paths given to SetBinding inside
            // ScreenBuilder only resolve once this context reaches the labels through Content.
            BindingContext = new VMConsultationRoomDetail(Navigation, room);

            Content = bgLayout;
        }

        /// <summary>
        /// Configures the given layout as a padded vertical column and appends four horizontal rows
        /// to it, each an icon followed by one or more labels; returns the same layout so the
        /// caller can place it directly.
        /// </summary>
        public StackLayout ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Padding = 20;
            layout.Spacing = 15;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;

            StackLayout slMenu1 = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 20,
                Padding = 10,
            };
            var imageLocation = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_detail_location.png"),
                WidthRequest = 25.6,
                HeightRequest = 25.6,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var lblDescripcion = new Label
            {
                TextColor = ColorManager.UXGray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };
            // Address text comes from the view model property TextAddress, not from the room
            // passed to the page.
            lblDescripcion.SetBinding(Label.TextProperty, "TextAddress");
            slMenu1.Children.Add(imageLocation);
            slMenu1.Children.Add(lblDescripcion);

            StackLayout slMenu2 = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 20,
                Padding = 10,
            };
            var imageType = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_detail_clock.png"),
                WidthRequest = 25.6,
                HeightRequest = 25.6,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // Bold status text sits between the clock icon and the schedule label, so the row
            // reads as status then schedule.
            var lblStatus = new Label { FontAttributes = FontAttributes.Bold } ;
            lblStatus.TextColor = Color.DarkGray;
            lblStatus.SetBinding(Label.TextProperty, "TextStatus");
            var lblSchedule = new Label
            {
                TextColor = Color.DarkGray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };
            lblSchedule.SetBinding(Label.TextProperty, "TextSchedule");
            slMenu2.Children.Add(imageType);
            slMenu2.Children.Add(lblStatus);
            slMenu2.Children.Add(lblSchedule);

            StackLayout slMenu3 = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 20,
                Padding = 10,
            };
            var imageDuration = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_user.png"),
                WidthRequest = 22.5,
                HeightRequest = 22.5,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // Fixed caption; only the label after it is bound, to TextDoctor.
            var lblLabelMedico = new Label { Text = "Médico en turno: ", FontAttributes = FontAttributes.Bold };
            lblLabelMedico.TextColor = Color.DarkGray;
            var lblMedic = new Label
            {
                TextColor = ColorManager.UXGray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };
            lblMedic.SetBinding(Label.TextProperty, "TextDoctor");
            slMenu3.Children.Add(imageDuration);
            slMenu3.Children.Add(lblLabelMedico);
            slMenu3.Children.Add(lblMedic);

            // Built and added like the other rows but starts hidden, so it takes no space until
            // something sets IsVisible to true.
            StackLayout slMenu4 = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 20,
                Padding = 10,
                IsVisible = false,
            };
            var imagePhone = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_detail_phone.png"),
                WidthRequest = 25.6,
                HeightRequest = 25.6,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // Starts with the room's phone as its text and then also gets a binding to TextPhone,
            // which supplies the text once the binding context is set.
            var lblPhone = new Label
            {
                Text = room.phone,
                TextColor = ColorManager.UXGray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };
            lblPhone.SetBinding(Label.TextProperty, "TextPhone");
            slMenu4.Children.Add(imagePhone);
            slMenu4.Children.Add(lblPhone);


            // Rows are added in display order: address, status and schedule, doctor, phone.
            layout.Children.Add(slMenu1);
            layout.Children.Add(slMenu2);
            layout.Children.Add(slMenu3);
            layout.Children.Add(slMenu4);

            return layout;
        }
    }
}
