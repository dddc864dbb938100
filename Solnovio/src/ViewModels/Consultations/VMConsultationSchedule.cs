/*
 * Collects a day from the calendar and a time from a time cell, checks that together they lie in
 * the future, and then moves through overlays driven by the IsVisible flags. The page fills
 * selectedDate and selectedHour through its callbacks before the continue command runs. The
 * confirm command reads selectedDate.Value and selectedHour, so it must run only after continue
 * has passed its checks and shown the confirmation. Booking sends the room id, the user's id and
 * name, and the date and hour as plain strings.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models.Consultation;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.Consultations
{
    /// <summary>
    /// Date and time choice for a visit to a clinic. "Siguiente" asks for confirmation, "ACEPTAR"
    /// shows the booked visit and "Cancelar" a reminder to see a doctor; "Entendido" closes
    /// either. "ACEPTAR" books the visit with the clinic.
    /// </summary>
    public class VMConsultationSchedule : ViewModelMaster
    {
        /// <summary>
        /// Null until the calendar reports a day; it holds the day only, with no time.
        /// </summary>
        DateTime? selectedDate;
        /// <summary>
        /// Its hour string is expected in 24-hour "HH:mm" form.
        /// </summary>
        Hour selectedHour;
        /// <summary>
        /// Only its id is sent when booking.
        /// </summary>
        readonly ConsultingRoom room;

        public VMConsultationSchedule(INavigation navigation, ConsultingRoom room)
        {
            Navigation = navigation;
            this.room = room;
        }

        #region Properties
        string textDoctor;
        public const string TextDoctorPropertyName = "TextDoctor";
        public string TextDoctor
        {
            get { return textDoctor; }
            set { textDoctor = value; OnPropertyChanged(TextDoctorPropertyName); }
        }

        string textConfirmDate;
        public const string TextConfirmDatePropertyName = "TextConfirmDate";
        public string TextConfirmDate
        {
            get { return textConfirmDate; }
            set { textConfirmDate = value; OnPropertyChanged(TextConfirmDatePropertyName); }
        }

        string textConfirmHour;
        public const string TextConfirmHourPropertyName = "TextConfirmHour";
        public string TextConfirmHour
        {
            get { return textConfirmHour; }
            set { textConfirmHour = value; OnPropertyChanged(TextConfirmHourPropertyName); }
        }

        bool isVisibleConfirmDate;
        public const string IsVisibleConfirmDatePropertyName = "IsVisibleConfirmDate";
        public bool IsVisibleConfirmDate
        {
            get { return isVisibleConfirmDate; }
            set { isVisibleConfirmDate = value; OnPropertyChanged(IsVisibleConfirmDatePropertyName); }
        }

        bool isVisibleSuccess;
        public const string IsVisibleSuccessPropertyName = "IsVisibleSuccess";
        public bool IsVisibleSuccess
        {
            get { return isVisibleSuccess; }
            set { isVisibleSuccess = value; OnPropertyChanged(IsVisibleSuccessPropertyName); }
        }

        bool isVisibleWarning;
        public const string IsVisibleWarningPropertyName = "IsVisibleWarning";
        public bool IsVisibleWarning
        {
            get { return isVisibleWarning; }
            set { isVisibleWarning = value; OnPropertyChanged(IsVisibleWarningPropertyName); }
        }
        #endregion

        #region Commands
        Command commandComtinue;
        public const string CommandComtinuePropertyName = "CommandComtinue";
        public Command CommandComtinue => commandComtinue ?? (commandComtinue = new Command(ExecuteCommandContinue));

        Command commandConfirmDdate;
        public const string CommandConfirmDdatePropertyName = "CommandConfirmDdate";
        public Command CommandConfirmDdate => commandConfirmDdate ?? (commandConfirmDdate = new Command(async () => await ExecuteCommandConfirmDate()));

        Command commandCancel;
        public const string CommandCancelPropertyName = "CommandCancel";
        public Command CommandCancel => commandCancel ?? (commandCancel = new Command(ExecuteCommandCancel));

        Command commandUnderstood;
        public const string CommandUnderstoodPropertyName = "CommandUnderstood";
        public Command CommandUnderstood => commandUnderstood ?? (commandUnderstood = new Command(async () => await ExecuteCommandUnderstood()));
        #endregion

        /// <summary>
        /// Called by the calendar with the first selected day.
        /// </summary>
        public void dateCalendarSelected(DateTime date)
        {
            // The time part is dropped, so a selection made at 14:30 is stored as midnight of that
            // day.
            selectedDate = date.Date;
        }

        /// <summary>
        /// Called by the tapped time cell.
        /// </summary>
        public void hourSelected(Hour hour)
        {
            selectedHour = hour;
        }

        void ExecuteCommandContinue()
        {
            // Both choices are required before any parsing happens.
            if (selectedDate == null || selectedHour == null)
            {
                UserDialogs.Instance.Toast("Selecciona la fecha y la hora de tu cita");
                return;
            }

            // "14:30" gives a TimeOfDay of 14 h 30 min. A string in any other form makes
            // ParseExact throw FormatException.
            var time = DateTime.ParseExact(selectedHour.hour, "HH:mm", CultureInfo.InvariantCulture).TimeOfDay;
            // Compared against local time: picking today at 09:00 when it is 10:15 is rejected.
            if (selectedDate.Value.Add(time) < DateTime.Now)
            {
                UserDialogs.Instance.Toast("Selecciona una fecha y hora posteriores a este momento");
                return;
            }

            // Spanish month abbreviations are used for the date shown to the user.
            var spanish = CultureInfo.GetCultureInfo("es-MX");
            TextConfirmDate = selectedDate.Value.ToString("dd MMM yy", spanish);
            // The time is shown in invariant 12-hour form, so "14:30" appears as "2:30 PM".
            TextConfirmHour = DateTime.Today.Add(time).ToString("h:mm tt", CultureInfo.InvariantCulture);
            IsVisibleConfirmDate = true;
        }

        async Task ExecuteCommandConfirmDate()
        {
            var user = Mclub.Session.CurrentUser;
            UserDialogs.Instance.ShowLoading();
            // Trim drops the trailing space when apPaterno is empty. The date goes out as
            // "yyyy-MM-dd" in invariant culture, and the hour exactly as the cell gave it.
            var result = await new Operations().BookClinicConsultation(room.id, user.usuarioId, $"{user.nombre} {user.apPaterno}".Trim(),
                selectedDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), selectedHour.hour);
            // Loading is hidden and the confirmation closed whatever the result. On failure the
            // user stays on the schedule and can confirm again.
            UserDialogs.Instance.HideLoading();
            IsVisibleConfirmDate = false;
            if (result.success)
                IsVisibleSuccess = true;
            else
                UserDialogs.Instance.Toast("No se pudo programar tu consulta");
        }

        void ExecuteCommandCancel()
        {
            IsVisibleConfirmDate = false;
            // The confirmation is swapped for the reminder overlay.
            IsVisibleWarning = true;
        }

        /// <summary>
        /// After a booked visit the user goes back to the start; after the reminder the schedule
        /// stays open to pick again.
        /// </summary>
        async Task ExecuteCommandUnderstood()
        {
            // The flag is read before it is cleared, because it decides whether to leave the page.
            var booked = IsVisibleSuccess;
            IsVisibleSuccess = false;
            IsVisibleWarning = false;
            if (booked)
                await Navigation.PopToRootAsync();
        }
    }
}
