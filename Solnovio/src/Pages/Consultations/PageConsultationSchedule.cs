/*
 * Builds the screen for booking a consultation in one consulting room: it fetches that room's
 * clinic schedule, then shows a calendar with Sundays marked, a horizontal row of 20-minute time
 * slots computed from the doctor's shift, and the doctor's name. Calendar taps and slot taps are
 * forwarded to VMConsultationSchedule through dateCalendarSelected and hourSelected. The view
 * model also drives three full-screen overlays (confirm, success, warning) through bound
 * visibility flags and commands. slWrapHours is shared: ScreenBuilder fills it with cells from
 * buildHourCell, and reBuildHourCell walks it to bold the tapped cell. If no usable schedule comes
 * back, a toast is shown and the page is popped.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.Models.Consultation;
using SolnoVio.ViewModels.Consultations;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using XamForms.Controls;

namespace SolnoVio.Pages.Consultations
{
    /// <summary>
    /// The page content is a RelativeLayout holding the scrolling form, with the three overlays
    /// stacked on top of it; the overlays stay hidden until their bound flags turn true.
    /// </summary>
    public class PageConsultationSchedule : ContentPage
    {

        /// <summary>
        /// Root layout. Children added later are drawn above earlier ones, so the overlays added
        /// after the form cover it whenever they are visible.
        /// </summary>
        RelativeLayout bgLayout = new RelativeLayout();

        StackLayout sLNavigation = new StackLayout();
        StackLayout slRoot = new StackLayout();
        /// <summary>
        /// Only its id is read here, to request the schedule.
        /// </summary>
        ConsultingRoom room;
        /// <summary>
        /// The INavigation passed in by the caller, used to pop this page when the schedule cannot
        /// be used. The view model is given the page's own Navigation property instead.
        /// </summary>
        INavigation navigation;

        StackLayout sLAlert = new StackLayout();
        /// <summary>
        /// Assigned partway through ScreenBuilder and null before that. Every child is a two-label
        /// StackLayout from buildHourCell, which reBuildHourCell relies on.
        /// </summary>
        StackLayout slWrapHours;
        /// <summary>
        /// This field and slWarning are handed to alertSuccess and alertWarning in the constructor.
        /// </summary>
        StackLayout slSuccess = new StackLayout();
        StackLayout slWarning = new StackLayout();

        /// <summary>
        /// Public view model instance. The calendar tap handler reads it only when a tap happens,
        /// so it is set by then.
        /// </summary>
        public VMConsultationSchedule bind;
        public PageConsultationSchedule(ConsultingRoom consultingRoom, INavigation navigation)
        {
            Title = "Programar consulta";
            room = consultingRoom;
            this.navigation = navigation;
            BackgroundColor = Color.White;
            // Not awaited, so the constructor carries on once ScreenBuilder reaches its first
            // await. The overlays and binding context are set while the schedule loads, and the
            // rest of slRoot fills in when the fetch completes.
            ScreenBuilder(slRoot);
            // The form's scroll view is 60 units shorter than the screen, while each overlay below
            // uses the full screen height.
            bgLayout.Children.Add(new ScrollView()
            {
                Content = slRoot
            }, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height - 60));
            // Overlay order matters: confirm, then success, then warning, each later one drawn
            // above the earlier ones if several are visible at once.
            bgLayout.Children.Add(alertConfirm(sLAlert), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));
            bgLayout.Children.Add(alertSuccess(slSuccess), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));
            bgLayout.Children.Add(alertWarning(slWarning), Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));

            bind = new VMConsultationSchedule(Navigation, consultingRoom);
            // The overlays and labels bind by property name ("IsVisibleConfirmDate", "TextDoctor",
            // command names), and these resolve against this context once it is assigned.
            BindingContext = bind;

            var _this = bgLayout;
            Content = _this;
        }

        private async Task<StackLayout> ScreenBuilder(StackLayout layout)
        {
            layout.Orientation = StackOrientation.Vertical;
            layout.Padding = 20;
            layout.Spacing = 10;

            // The loading dialog covers only the network call. It is hidden before any parsing, so
            // a parse failure further down leaves no spinner on screen.
            UserDialogs.Instance.ShowLoading();
            OperResult<JObject> result = await new Operations().GetClinicSchedule(room.id);
            UserDialogs.Instance.HideLoading();


            // The schedule record is read from data.item. That token may be missing, a JSON null,
            // an object or an array.
            var json = result.data["data"]["item"];
            // A JSON null token is not a C# null, so it is turned into one here. After this, the
            // later json != null checks treat a missing item and an explicit null the same way.
            if (json != null && json.Type == JTokenType.Null)
                json = null;


            Label label = new Label()
            {
                Text = "Fecha de cita",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray

            };
            layout.Children.Add(label);

            var calendar = new XamForms.Controls.Calendar()
            {
                BorderColor = Color.White,
                BorderWidth = 3,
                BackgroundColor = Color.White,
                StartDay = DayOfWeek.Sunday,
                MinDate = DateTime.Now.AddDays(-1),
                MaxDate = DateTime.Now.AddDays(31),
                DisabledBackgroundColor = ColorManager.UIKitPurple,
                DisableDatesLimitToMaxMinRange = true,
                DisabledTextColor = Color.White,
                StartDate = DateTime.Now,
                SelectedBackgroundColor = ColorManager.UIKitAqua,
                SelectedTextColor = Color.White,
                SelectedBorderColor = ColorManager.UIKitAqua,
                TitleLabelTextColor = ColorManager.UIKitAqua,
                SelectedDate = null
            };
            // Sets SelectedDate to null again and empties SelectedDates, so the calendar opens
            // with nothing selected and the tap handler only sees the user's own choice.
            calendar.SelectedDate = null;
            calendar.SelectedDates.Clear();
            // When the item is an array, only its first element is used from here on.
            if (json != null && json.Type == JTokenType.Array) // Check if it's an array
            {
                json = json[0];

            }
            // Sunday marking happens only when an item exists and its TIPO is anything other than
            // "AAA". For "AAA", no special dates are added.
            if (json != null && !((string)json["TIPO"]).Equals("AAA"))
            {
                // availableDays is 31, so i runs 0..30: today through 30 days ahead. A day at
                // Now+31 is still in range but is never marked.
                for (var i = 0; i < availableDays; i++)
                {
                    var date = DateTime.Now.AddDays(i);
                    if (isWeekend(date))
                        calendar.SpecialDates.Add(new SpecialDate(date)

                        {
                            BackgroundColor = ColorManager.UIKitPurple,
                            TextColor = Color.White
                        }
                        );
                }

            }

            // Special dates were added straight to the collection, so the calendar is told
            // explicitly to redraw them.
            calendar.RaiseSpecialDatesChanged();
            // Only the first entry of SelectedDates is forwarded. If a tap leaves the collection
            // empty, the view model is not called.
            calendar.DateClicked += (sender, e) =>
            {
                if (calendar.SelectedDates.Count > 0)
                {
                    var date = calendar.SelectedDates[0];

                    bind.dateCalendarSelected(date);
                }
            };


            layout.Children.Add(calendar);

            StackLayout slHours = new StackLayout() { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Spacing = 0 };
            Label labelHurrs = new Label()
            {
                Text = "Hora de cita",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray
            };
            slHours.Children.Add(labelHurrs);
            Image separtor1 = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_linegreen.png"),
                WidthRequest = 179.2,
                HeightRequest = 18.9,
                HorizontalOptions = LayoutOptions.Center,
            };
            slHours.Children.Add(separtor1);

            // Slot cells are appended left to right in this horizontal row, which sits inside a
            // horizontal scroll view so long shifts can be swiped through.
            slWrapHours = new StackLayout()
            {
                Padding = 10,
                Spacing = 5,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            slHours.Children.Add(new ScrollView() { Content = slWrapHours, Orientation = ScrollOrientation.Horizontal });


            layout.Children.Add(slHours);

            Label labelDoctor = new Label()
            {
                Text = "Médico en turno",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.DarkGray
            };

            StackLayout slDoctor = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 6,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            Label labelNameDoctor = new Label()
            {
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            };

            // Bound to TextDoctor, but ScreenBuilder also assigns Text directly when a schedule
            // item is present.
            labelNameDoctor.SetBinding(Label.TextProperty, "TextDoctor");

            Label labelIDDoctor = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Gray
            };

            slDoctor.Children.Add(labelNameDoctor);
            slDoctor.Children.Add(labelIDDoctor);

            layout.Children.Add(labelDoctor);
            layout.Children.Add(slDoctor);



            StackLayout slBottom = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };
            // Adds the "Siguiente" control, passing "CommandComtinue" as the second argument.
            layout.Children.Add(UI.CreateCustomOptions("Siguiente", "CommandComtinue"));
            layout.Children.Add(slBottom);

            if (json != null)
            {
                if (json.Type == JTokenType.Array) // Check if it's an array
                {
                    json = json[0];
                }

                // The name is lower-cased and then title-cased with en-US rules, so "ABC DEF"
                // becomes "Abc Def". The record's ID is then appended after a space.
                var fullName = (CultureInfo.GetCultureInfo("en-US")).TextInfo.ToTitleCase(((string)json["FULLNAME"]).ToLower());
                labelNameDoctor.Text = string.Concat(fullName, " ", (string)json["ID"]);

                String startTime = (string)json["SHIFT_START"];
                String endTime = (string)json["SHIFT_END"];
                DateTime startTimeDft;
                string format = "HH:mm:ss";
                // Only the first 8 characters, "HH:mm:ss", are parsed. With no date in the input,
                // the parsed value carries today's date, so the end-minus-start difference
                // measures time within one day.
                if (DateTime.TryParseExact(startTime.Substring(0, 8), format, null, System.Globalization.DateTimeStyles.None, out startTimeDft))
                {
                    DateTime endTimeDft;
                    if (DateTime.TryParseExact(endTime.Substring(0, 8), format, null, System.Globalization.DateTimeStyles.None, out endTimeDft))
                    {
                        // Slot count is the shift length in minutes divided by 20, kept as a
                        // double. For example, 09:00:00 to 13:00:00 gives 240 / 20 = 12 slots,
                        // starting at 09:00, 09:20 and so on up to 12:40.
                        TimeSpan difference = endTimeDft - startTimeDft;
                        var qtyCitas = difference.TotalMinutes / 20;

                        // A fractional count adds one more slot. For example, 09:00 to 13:10 gives
                        // 12.5, so i runs 0..12 and the last slot starts at 13:00. If the end is
                        // before the start, the count is negative and no slots are built.
                        for (int i = 0; i < qtyCitas; i++)
                        {
                            var itHour = startTimeDft.AddMinutes(i * 20);
                            // hour holds the 24-hour "HH:mm" text. schedule holds the invariant
                            // AM/PM designator, so 14:20 shows as "14:20" over "PM".
                            Hour hour = new Hour { hour = itHour.ToString("HH:mm"), schedule = itHour.ToString("tt", CultureInfo.InvariantCulture) };
                            slWrapHours.Children.Add(buildHourCell(hour));

                        }
                    }
                    else
                    {
                        // Reached only when the end time fails to parse. A start time that fails
                        // to parse skips this block, so no slots are added and the page stays
                        // open.
                        UserDialogs.Instance.Toast(" No se pudo obtener el horario");
                        await navigation.PopAsync();
                    }
                }

            }
            else
            {
                // No schedule item at all: show a toast and leave the page through the caller's
                // navigation.
                UserDialogs.Instance.Toast(" No se pudo obtener el horario");
                await navigation.PopAsync();
            }
            return layout;
        }


        /// <summary>
        /// Builds one 60 by 45 slot cell holding two labels, the time at index 0 and the AM/PM text
        /// at index 1. reBuildHourCell depends on that order.
        /// </summary>
        public StackLayout buildHourCell(Hour hour)
        {
            StackLayout slWrap = new StackLayout()
            {
                WidthRequest = 60,
                HeightRequest = 45,
                Orientation = StackOrientation.Vertical
            };
            // The view model is read from BindingContext at tap time. It is told about the slot
            // first, and then the cell highlight is updated.
            var tapGestureCell = new Command((obj) =>
            {
                (BindingContext as VMConsultationSchedule).hourSelected(hour);
                reBuildHourCell(slWrap);
            });

            var tapRecognizer = new TapGestureRecognizer();
            tapRecognizer.Command = tapGestureCell;

            Label labelTop = new Label()
            {
                Text = hour.hour,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };
            Label labelBottom = new Label()
            {
                Text = hour.schedule,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };
            slWrap.Children.Add(labelTop);
            slWrap.Children.Add(labelBottom);
            slWrap.GestureRecognizers.Add(tapRecognizer);
            return slWrap;
        }

        /// <summary>
        /// Bolds both labels of the tapped cell and clears bold on every other cell, so at most one
        /// cell looks selected.
        /// </summary>
        public void reBuildHourCell(StackLayout layout)
        {
            // Cells are matched by reference, and each child is cast to StackLayout with Labels at
            // indexes 0 and 1, the shape buildHourCell produces.
            foreach (View view in slWrapHours.Children)
            {
                if (view == layout)
                {
                    var sLayout = view as StackLayout;
                    ( sLayout.Children[0] as Label).FontAttributes = FontAttributes.Bold;
                    (sLayout.Children[1] as Label).FontAttributes = FontAttributes.Bold;
                }
                else
                {
                    var sLayout = view as StackLayout;
                    (sLayout.Children[0] as Label).FontAttributes = FontAttributes.None;
                    (sLayout.Children[1] as Label).FontAttributes = FontAttributes.None;
                }
            }

        }


        /// <summary>
        /// Confirmation overlay. It shows the chosen date and time, and its accept and cancel taps
        /// go to view-model commands.
        /// </summary>
        private StackLayout alertConfirm(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            // 60% opaque black backdrop that dims the form beneath the centred card.
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);

            // Shown or hidden by the view model through IsVisibleConfirmDate.
            layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleConfirmDate");
            StackLayout slWait = new StackLayout()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Frame frameWait = new Frame()
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White,
            };

            StackLayout slWrapWait = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 8,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            Label title = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans = {
                            new Span {
                                Text = "Confirmar consulta\n",
                                ForegroundColor = ColorManager.UIKitAqua,
                                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                                FontAttributes = FontAttributes.Bold

                            }

                    }
                }
            };
            Label label = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = "Al presionar ACEPTAR confirmas tu cita para la siguiente fecha y hora.\n"
            };

            StackLayout dateTime = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };

            // The literal text appears only until the binding on the next line supplies
            // TextConfirmDate.
            Label labelDate = new Label
            {
                Text = "18 Oct 18",
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            labelDate.SetBinding(Label.TextProperty, "TextConfirmDate");

            StackLayout slSepadator = new StackLayout()
            {
                HeightRequest = 30,
                WidthRequest = 1,
                BackgroundColor = ColorManager.UIKitAqua,
            };
            // Likewise, this literal is replaced by the bound TextConfirmHour.
            Label labelTime = new Label
            {
                Text = "4:00 Am",
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            labelTime.SetBinding(Label.TextProperty, "TextConfirmHour");
            dateTime.Children.Add(labelDate);
            dateTime.Children.Add(slSepadator);
            dateTime.Children.Add(labelTime);

            TapGestureRecognizer tapRecognizerAccept = new TapGestureRecognizer();
            // Accepting runs the view model's CommandConfirmDdate, looked up by that exact name.
            tapRecognizerAccept.SetBinding(TapGestureRecognizer.CommandProperty, "CommandConfirmDdate");

            Image imageAccept = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_btnaccept.png"),
                WidthRequest = 227.7,
                HeightRequest = 27.5,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            imageAccept.GestureRecognizers.Add(tapRecognizerAccept);

            TapGestureRecognizer tapRecognizerCancel = new TapGestureRecognizer();
            // Cancel runs CommandCancel. Hiding the overlay is left to the view model through the
            // visibility binding.
            tapRecognizerCancel.SetBinding(TapGestureRecognizer.CommandProperty, "CommandCancel");

            Label labelCancel = new Label()
            {
                Text = "Cancelar",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
            };
            labelCancel.GestureRecognizers.Add(tapRecognizerCancel);

            slWrapWait.Children.Add(title);
            slWrapWait.Children.Add(label);
            slWrapWait.Children.Add(dateTime);
            slWrapWait.Children.Add(imageAccept);
            slWrapWait.Children.Add(labelCancel);

            frameWait.Content = slWrapWait;
            slWait.Children.Add(frameWait);
            layout.Children.Add(slWait);
            return layout;
        }

        /// <summary>
        /// Success overlay, shown through IsVisibleSuccess. Its card is 70% of the screen width,
        /// compared with 75% for the other two.
        /// </summary>
        private StackLayout alertSuccess(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);
            layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleSuccess");
            StackLayout slWait = new StackLayout()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Frame frameWait = new Frame()
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.7,
                CornerRadius = 10,
                BackgroundColor = Color.White,
            };

            StackLayout slWrapWait = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            Label title = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans = {
                            new Span {
                                Text = "¡Consulta programada!\n",
                                ForegroundColor = ColorManager.UIKitAqua,
                                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                                FontAttributes = FontAttributes.Bold

                            }

                    }
                }
            };
            Label label = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = "Tu consulta ha sido programada.\nTe recomendamos presentarte 10 minutos antes."
            };
            TapGestureRecognizer tapRecognizer = new TapGestureRecognizer();
            // "Entendido" is bound to CommandUnderstood, the same command the warning overlay uses
            // to close.
            tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "CommandUnderstood");
            Label labelCloseWait = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = "\n Entendido",
                FontAttributes = FontAttributes.Bold
            };
            labelCloseWait.GestureRecognizers.Add(tapRecognizer);
            slWrapWait.Children.Add(title);
            slWrapWait.Children.Add(label);
            slWrapWait.Children.Add(labelCloseWait);

            frameWait.Content = slWrapWait;
            slWait.Children.Add(frameWait);
            layout.Children.Add(slWait);
            return layout;
        }

        /// <summary>
        /// Warning overlay, shown through IsVisibleWarning. It has the same dimmed full-screen
        /// structure as the other two, with three message labels.
        /// </summary>
        private StackLayout alertWarning(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.BackgroundColor = Color.FromRgba(0, 0, 0, 0.6);
            layout.SetBinding(StackLayout.IsVisibleProperty, "IsVisibleWarning");

            StackLayout slWait = new StackLayout()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Frame frameWait = new Frame()
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White,
            };

            StackLayout slWrapWait = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            Label title = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans = {
                            new Span {
                                Text = "¡Tu salud es muy importante!\n",
                                ForegroundColor = ColorManager.UIKitAqua,
                                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                                FontAttributes = FontAttributes.Bold

                            }

                    }
                }
            };
            Label label = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = "Te recomendamos visitar \n regularmente a tu médico."
            };
            Label label2 = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = "\n¡No desatiendas tu salud!"
            };
            Label label3 = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = "\nSiempre estaremos aquí para ayudarte."
            };
            TapGestureRecognizer tapRecognizer = new TapGestureRecognizer();
            // Shares CommandUnderstood with the success overlay, so one view-model command serves
            // both dismiss taps.
            tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "CommandUnderstood");
            Label labelCloseWait = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = "\n Entendido",
                FontAttributes = FontAttributes.Bold
            };
            labelCloseWait.GestureRecognizers.Add(tapRecognizer);
            slWrapWait.Children.Add(title);
            slWrapWait.Children.Add(label);
            slWrapWait.Children.Add(label2);
            slWrapWait.Children.Add(label3);
            slWrapWait.Children.Add(labelCloseWait);

            frameWait.Content = slWrapWait;
            slWait.Children.Add(frameWait);
            layout.Children.Add(slWait);
            return layout;
        }


        /// <summary>
        /// Number of days, counted from today, that ScreenBuilder scans for Sundays to mark.
        /// </summary>
        static int availableDays = 31;
        /// <summary>
        /// Returns true only for Sunday. Saturday returns false, so only Sundays get the purple
        /// marking.
        /// </summary>
        public bool isWeekend(DateTime day)
        {
            return day.DayOfWeek == DayOfWeek.Sunday;
        }



    }
}
