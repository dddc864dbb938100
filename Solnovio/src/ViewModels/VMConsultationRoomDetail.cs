/*
 * Loads a consulting room's address and schedule and exposes them as text properties for a bound
 * page. The constructor starts LoadDefault without awaiting it, so the properties stay null until
 * both requests finish. The property setters do not raise change notifications. LoadDefault writes
 * the backing fields directly and announces all four values together at the end. CommandSchedule
 * fetches the schedule again and opens the schedule page only when the service returns schedule
 * items.
 */
using System;
using Xamarin.Forms;
using SolnoVio.Models.Consultation;
using SolnoVio.Models;
using SolnoVio.Implementations;
using SolnoVio.Helpers;
using Acr.UserDialogs;
using SolnoVio.AlertDialogs;
using Rg.Plugins.Popup.Services;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using SolnoVio.Pages.Consultations;
using SolnoVio.Interfaces;
using System.Globalization;

namespace SolnoVio.ViewModels
{
    public class VMConsultationRoomDetail : ViewModelMaster
    {
        ConsultingRoom room;

        private string textSchedule;
        public const string TextSchedulePropertyName = "TextSchedule";

        private string textStatus;
        public const string TextStatusPropertyName = "TextStatus";

        private string textHour;
        public const string TextHourPropertyName = "TextHour";

        private string textDoctor;
        public const string TextDoctorPropertyName = "TextDoctor";

        private string textAddress;
        public const string TextAddressPropertyName = "TextAddress";

        Command commandSchedule;
        public const string CommandSchedulePropertyName = "CommandSchedule";

        
        public string TextSchedule
        {
            get { return textSchedule; }
            set { textSchedule = value; }
        }
        public string TextStatus
        {
            get { return textStatus; }
            set { textStatus = value; }
        }
        public string TextHour
        {
            get { return textHour; }
            set { textHour = value; }
        }
        public string TextDoctor
        {
            get { return textDoctor; }
            set { textDoctor = value; }
        }
        public string TextAddress
        {
            get { return textAddress; }
            set { textAddress = value; }
        }
        public Command CommandSchedule
        {
            get {
                // Created on first access; later reads return the same Command instance.
                return commandSchedule ?? (commandSchedule = new Command(() => ExecuteCommandSchedule()));
            }
        }


        private readonly IOperations operServices = new Operations();
        public VMConsultationRoomDetail(INavigation navigation, ConsultingRoom room)
        {
            this.Navigation = navigation;
            this.room = room;
            LoadDefault();
        }

        /// <summary>
        /// Declared async void, so the constructor cannot await it and callers cannot observe its
        /// exceptions. The address and schedule requests run one after the other while a loading
        /// indicator is shown.
        /// </summary>
        public async void LoadDefault()
        {
            UserDialogs.Instance.ShowLoading("");
            OperResult<JObject> responseAddr = await this.operServices.GetClinicAddress(room.id);
            OperResult<JObject> task = await this.operServices.GetClinicSchedule(room.id);
            UserDialogs.Instance.HideLoading();
            // The item may arrive as a single object or as an array; in the array case only its
            // first element is used. A missing response or missing item leaves d null, so the
            // address stays null.
            JToken d = responseAddr?.data?["data"]?["item"];
            if (d != null && d.Type == JTokenType.Array)
            {
                d = d[0];
            }
            textAddress = (string)d?["DIRECCION"];

            // The schedule is used only when data and data.item both exist and have values.
            // Otherwise the same failure toast used below is shown.
            if (task?.data?["data"] != null && task.data["data"].HasValues && task.data["data"]["item"]?.HasValues == true)
            {
                JToken s = task.data["data"]["item"];
                if (s.Type == JTokenType.Array)
                {
                    s = s[0];
                }

                TextInfo ti = CultureInfo.GetCultureInfo("en-US").TextInfo;
                // The name is lowercased first because ToTitleCase leaves words that are entirely
                // uppercase unchanged. For example, "ABC DEF" becomes "Abc Def".
                textDoctor = ti.ToTitleCase(((string)s["FULLNAME"]).ToLower());

                String shiftStart = ((string)s["SHIFT_START"]);
                String shiftEnd = ((string)s["SHIFT_END"]);
                DateTime start;
                String parseFormat = "HH:mm:ss";
                // Only the first eight characters are parsed, as HH:mm:ss. For example,
                // "08:30:00.0000000" becomes 08:30. A value shorter than eight characters makes
                // Substring throw.
                if (DateTime.TryParseExact(shiftStart.Substring(0, 8), parseFormat, null, DateTimeStyles.None, out start))
                {
                    // HH keeps the 24-hour clock while tt appends the current culture's AM/PM
                    // designator. Under en-US, 14:00:00 is shown as "14:00 PM".
                    string format = "{0:HH:mm tt}";
                    textSchedule = String.Format(format, start);

                    DateTime end;
                    if (DateTime.TryParseExact(shiftEnd.Substring(0, 8), parseFormat, null, DateTimeStyles.None, out end))
                    {
                        textSchedule += " " + String.Format(format, end);
                        // The status label is set only when both ends parse. If the start fails,
                        // no toast is shown and the schedule stays null. If only the end fails,
                        // the text keeps the start time alone.
                        textStatus = "Horario:";
                    }
                    else
                    {
                        UserDialogs.Instance.Toast(" No se pudo obtener el horario");
                    }
                }
            }
            else
            {
                UserDialogs.Instance.Toast(" No se pudo obtener el horario");
            }

            // These four notifications are the only change events raised; TextHour is never
            // announced.
            OnPropertyChanged(TextDoctorPropertyName);
            OnPropertyChanged(TextSchedulePropertyName);
            OnPropertyChanged(TextStatusPropertyName);
            OnPropertyChanged(TextAddressPropertyName);
        }

        /// <summary>
        /// Fetches the schedule with its own Operations instance rather than the field. It
        /// navigates only when data and data.item have values, and otherwise shows the failure
        /// toast.
        /// </summary>
        async void ExecuteCommandSchedule()
        {
            if (room != null)
            {
                UserDialogs.Instance.ShowLoading("");
                IOperations operServices = new Operations();
                var task = await operServices.GetClinicSchedule(room.id);
                UserDialogs.Instance.HideLoading();
                if (task.data["data"].HasValues && task.data["data"]["item"].HasValues)
                {
                    await Navigation.PushAsync(new PageConsultationSchedule(room, Navigation));
                }
                else
                {
                    UserDialogs.Instance.Toast(" No se pudo obtener el horario");
                }
            }
        }


    }

    

}
