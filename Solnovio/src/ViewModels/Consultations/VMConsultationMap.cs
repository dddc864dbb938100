/*
 * View model for a map screen of consulting rooms. Construction loads the session's room list and
 * shows a one-time instruction alert driven by a cached config flag. Typing filters rooms by
 * description and tags each match with its distance from the current position.
 * consultationSelected opens a detail panel and stores roomSel, which the show-detail and schedule
 * commands consume and clear. Property setters only store values; methods raise OnPropertyChanged
 * themselves so bindings refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Models.Consultation;
using SolnoVio.Pages.Consultations;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;


namespace SolnoVio.ViewModels.Consultations
{
    public class VMConsultationMap : ViewModelMaster
    {
        /// <summary>
        /// Room whose detail panel is open; set only by consultationSelected and reset to null
        /// after either navigation command, so each command acts once per selection.
        /// </summary>
        ConsultingRoom roomSel;
        Command commandComtinue;
        public const string CommandComtinuePropertyName = "CommandComtinue";
        readonly IOperations operServices = new Operations();
        bool isVisibleAlertInstruction; 
        public const string IsVisibleAlertInstructionPropertyName = "IsVisibleAlertInstruction";
        bool isVisibleSearchBar; 
        public const string IsVisibleSearchBarPropertyName = "IsVisibleSearchBar";
        string textSearch; 
        public const string TextSearchPropertyName = "TextSearch";
        bool isVisibleResults; 
        public const string IsVisibleResultsPropertyName = "IsVisibleResults";
        bool isVisibleDetail; 
        public const string IsVisibleDetailPropertyName = "IsVisibleDetail";
        string textConsulRoomName; 
        public const string TextConsulRoomNamePropertyName = "TextConsulRoomName";
        string textConsulRoomAddress; 
        public const string TextConsulRoomAddressPropertyName = "TextConsulRoomAddress";
        Command commandShowDetail;
        public const string CommandShowDetailPropertyName = "CommandShowDetail";
        Command commandSchedule;
        public const string CommandSchedulePropertyName = "CommandSchedule";
        ObservableCollection<ConsultingRoom> sourceListRooms;
        public const string SourceListRoomsPropertyName = "SourceListRooms";
        ConsultingRoom selectedRoom;
        public const string SelectedRoomPropertyName = "SelectedRoom";



        /// <summary>
        /// Navigation is assigned before LoadDefault so the commands have it ready once the view
        /// binds.
        /// </summary>
        public VMConsultationMap(INavigation navigation )
        {
            Navigation = navigation;          
            LoadDefault();
        }

        public Command CommandComtinue
        {
            get
            {
                // Created on first read and cached, so every read returns the same Command
                // instance.
                return commandComtinue ?? (commandComtinue = new Command(() => ExecuteCommandContinue()));
            }
        }
        /// <summary>
        /// Like the other plain properties here, the setter raises no change notification; code
        /// that must refresh the view writes the field and calls OnPropertyChanged.
        /// </summary>
        public bool IsVisibleAlertInstruction
        {
            get
            {
                return isVisibleAlertInstruction;
            }
            set
            {
                isVisibleAlertInstruction = value;
            }
        }
        public bool IsVisibleSearchBar
        {
            get
            {
                return isVisibleSearchBar;
            }
            set
            {
                isVisibleSearchBar = value;
            }
        }
        public string TextSearch
        {
            get
            {
                return textSearch;
            }
            set
            {
                textSearch = value;
            }
        }
        public bool IsVisibleResults
        {
            get
            {
                return isVisibleResults;
            }
            set
            {
                isVisibleResults = value;
            }
        }
        public bool IsVisibleDetail
        {
            get
            {
                return isVisibleDetail;
            }
            set
            {
                isVisibleDetail = value;
            }
        }
        public string TextConsulRoomName
        {
            get
            {
                return textConsulRoomName;
            }
            set
            {
                textConsulRoomName = value;
            }
        }
        public string TextConsulRoomAddress
        {
            get
            {
                return textConsulRoomAddress;
            }
            set
            {
                textConsulRoomAddress = value;
            }
        }
        public Command CommandShowDetail
        {
            get
            {
                return commandShowDetail ?? (commandShowDetail = new Command(() => ExecuteCommandShowDetail()));
            }
        }
        public Command CommandSchedule
        {
            get
            {
                return commandSchedule ?? (commandSchedule = new Command(() => ExecuteCommandSchedule()));
            }
        }
        public ObservableCollection<ConsultingRoom> SourceListRooms
        {
            get
            {
                return sourceListRooms;
            }
            set
            {
                sourceListRooms = value;
            }
        }
        /// <summary>
        /// A non-null room copies its description into the search text and hides the result list;
        /// it does not open the detail panel or set roomSel. Null only clears the field.
        /// </summary>
        public ConsultingRoom SelectedRoom
        {
            get
            {
                return selectedRoom;
            }
            set
            {
                selectedRoom = value;
                if(selectedRoom!=null)
                {
                    textSearch = selectedRoom.description;
                    OnPropertyChanged(TextSearchPropertyName);
                    hideResults();
                }
                
               
            }
        }

        /// <summary>
        /// Hides the search bar and detail panel, binds the full session room list, and decides
        /// whether the instruction alert shows.
        /// </summary>
        public void LoadDefault()
        {
            showSearchBar(false);
            // First visit: seenMapAdvice is false, so it is set true and written back to the cache
            // (lifetime argument 90000) and the alert shows; later visits read true and keep it
            // hidden.
            if (!Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).seenMapAdvice)
            {
                AppConfig modelConf = Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig);
                modelConf.seenMapAdvice = true;
                Melveto.Cache.SetCachedObject(CacheKeys.AppConfig, modelConf, 90000);
                isVisibleAlertInstruction = true;
            }
            else
            {
                isVisibleAlertInstruction = false; 
            }
            OnPropertyChanged(IsVisibleAlertInstructionPropertyName);
            isVisibleDetail = false;
            OnPropertyChanged(IsVisibleDetailPropertyName);
            // The view shares the session collection here; a search later swaps in a new
            // collection instead of editing this one, so the session list keeps every room.
            sourceListRooms = Melveto.Session.Consultorios;
            OnPropertyChanged(SourceListRoomsPropertyName);
        }
        /// <summary>
        /// Bound to the alert's continue action; only dismisses the alert.
        /// </summary>
        public void ExecuteCommandContinue()
        {
            isVisibleAlertInstruction = false; 
            OnPropertyChanged(IsVisibleAlertInstructionPropertyName);
        }
        /// <summary>
        /// Clears the search text, remembers the room for the two commands, fills the name and
        /// address labels, then shows the detail panel and hides the result list.
        /// </summary>
        public void consultationSelected(ConsultingRoom consultingRoom)
        {
            textSearch = ""; 
            OnPropertyChanged(TextSearchPropertyName);
            roomSel = consultingRoom;
            textConsulRoomName = consultingRoom.description;
            textConsulRoomAddress = consultingRoom.address;
            OnPropertyChanged(TextConsulRoomNamePropertyName);
            OnPropertyChanged(TextConsulRoomAddressPropertyName);
            isVisibleDetail = true;
            OnPropertyChanged(IsVisibleDetailPropertyName);
            isVisibleResults = false;
            OnPropertyChanged(IsVisibleResultsPropertyName);
        }
        /// <summary>
        /// Does nothing without a selected room; roomSel is cleared after the page push completes.
        /// </summary>
        async void ExecuteCommandShowDetail()
        {
            if(roomSel!=null)
            {
                await Navigation.PushAsync(new PageConsultationRoomDetail(roomSel));
                roomSel = null;
            }
           
        }
        /// <summary>
        /// Shows a loading dialog while the clinic schedule is fetched by room id, then opens the
        /// schedule page or reports failure; roomSel is cleared in both branches.
        /// </summary>
        async void ExecuteCommandSchedule()
        {
            if (roomSel != null)
            {
                UserDialogs.Instance.ShowLoading(""); 
                OperResult <JObject> response = await new Operations().GetClinicSchedule(roomSel.id);
                UserDialogs.Instance.HideLoading(); 
                // Both the "data" node and its "item" child must have values; a reply like
                // {"data":{"item":[]}} takes the else branch, hiding the detail panel and showing
                // a toast that the schedule could not be obtained.
                if (response.data["data"].HasValues && response.data["data"]["item"].HasValues)
                {
                 await Navigation.PushAsync(new PageConsultationSchedule(roomSel, Navigation));   
                }
                else
                {
                    hideDetailPin();
                    UserDialogs.Instance.Toast(" No se pudo obtener el horario");
                }
                roomSel = null;
            }
           
        }
        public void hideDetailPin()
        {
            isVisibleDetail = false;
            OnPropertyChanged(IsVisibleDetailPropertyName);
        }
        /// <summary>
        /// Empty or null text just hides the results.
        /// </summary>
        public void searchConsultingRoom(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                hideResults();
                return;
            }
            // Matching is a case-sensitive Contains against the upper-cased query, so "sur"
            // becomes "SUR" and matches "CLINICA SUR" but not "Clinica Sur".
            IEnumerable<ConsultingRoom> consultations = Melveto.Session.Consultorios.Where(
                c => c.description.Contains(text.ToUpper()));
            ObservableCollection<ConsultingRoom> itemsAux = new ObservableCollection<ConsultingRoom>();
            if (consultations != null && consultations.ToList().Count > 0)
            {
                foreach (var item in consultations.ToList())
                {
                    double localLat = Convert.ToDouble(item.latitiud);
                    double localLong = Convert.ToDouble(item.longitud);
                    Position localPosition = new Position()
                    {
                        Latitude = localLat,
                        Longitude = localLong
                    };
                    // The distance string is written onto the shared room object; format "#.##"
                    // turns 3.14159 into "3.14 km" and 0.5 into ".5 km".
                    item.distance = HaversineDistance(Melveto.Session.CurrentPosition, localPosition).ToString("#.##") + " km";
                    itemsAux.Add(item);
                }
               
                // A fresh collection replaces the bound one, and the property notification makes
                // the list rebind to the matches.
                sourceListRooms = itemsAux;
                
                
                OnPropertyChanged(SourceListRoomsPropertyName);
                isVisibleResults = true;
                OnPropertyChanged(IsVisibleResultsPropertyName);
            }
            else
            {
                hideResults(); 
            }
        }
        public void hideResults()
        {
            isVisibleResults = false;
            OnPropertyChanged(IsVisibleResultsPropertyName);
        }
        /// <summary>
        /// Sets the search bar's visibility and notifies the view; LoadDefault calls it with false.
        /// </summary>
        public void showSearchBar(bool visible)
        {
            isVisibleSearchBar = visible;
            OnPropertyChanged(IsVisibleSearchBarPropertyName);
        }

        /// <summary>
        /// Converts degrees to radians; 180 gives π.
        /// </summary>
        static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        /// <summary>
        /// Great-circle distance in kilometres by the haversine formula on a sphere of radius 6371
        /// km. Example: two points one degree of latitude apart on one meridian give dLat ≈
        /// 0.017453, a ≈ 7.615e-5, c ≈ 0.017453, so d ≈ 111.19 km.
        /// </summary>
        public double HaversineDistance(Position pos1, Position pos2)
        {
            double R = 6371; // Radius of the earth in km
            double dLat = DegreesToRadians(pos2.Latitude - pos1.Latitude);
            double dLon = DegreesToRadians(pos2.Longitude - pos1.Longitude);
            double a =
            Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
            Math.Cos(DegreesToRadians(pos1.Latitude)) * Math.Cos(DegreesToRadians(pos2.Latitude)) *
            Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // Math.Min caps sqrt(a) at 1 so floating-point rounding near antipodal points cannot
            // push Asin's argument above its domain and return NaN.
            double c = 2 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
            double d = R * c;
            return d;
        }


    }
}
