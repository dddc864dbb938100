using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SolnoVio.MasterDetail;
using SolnoVio.Models;
using SolnoVio.ViewModels;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;

namespace SolnoVio.Helpers
{
    /// <summary>
    /// Session state, cache, screen size and input rules shared by the whole app. Also reached as
    /// Mclub, which derives from it and adds nothing.
    /// </summary>
    public class Melveto
    {
        /// <summary>
        /// State of the running app; nothing here is saved, the cache keeps what must survive a
        /// restart.
        /// </summary>
        public static class Session
        {
            public static User CurrentUser { get; set; }
            public static bool IsOwner { get; set; }
            public static List<User> Family { get; set; }
            public static User UserForChat { get; set; }
            public static string tokenClinic { get; set; }

            public static Encuesta Encuesta { get; set; } = new Encuesta();
            public static List<Plan> PlansFam { get; set; } = new List<Plan>();
            public static ObservableCollection<Models.Consultation.ConsultingRoom> Consultorios { get; set; } = new ObservableCollection<Models.Consultation.ConsultingRoom>();
            public static Position CurrentPosition { get; set; }

            public static Page CurrentPage { get; set; }
            public static TabbedPage TabbedMenu { get; set; }
            public static object MenuBindingContext { get; set; }
            public static bool IsBackground { get; set; }
            public static bool wasChat { get; set; }
            public static bool CanceledChat { get; set; }
            public static string currentPageProtocol { get; set; }
            public static int totalPagesProtocol { get; set; }

            public static VMHome homePage { get; set; }
            public static VMRoot vmRoot { get; set; }
            public static VMMenuPage vmMenuPage { get; set; }
            public static VMAllergy vmAllergy { get; set; }
            public static VMMedicine vmMedicine { get; set; }
            public static VMPayments vmPayments { get; set; }
        }

        /// <summary>
        /// Static face of the one CacheManager the app uses.
        /// </summary>
        public static class Cache
        {
            static readonly CacheManager manager = new CacheManager();

            public static void Init()
            {
                manager.Init();
            }

            public static T GetCachedObject<T>(string key)
            {
                return manager.GetCachedObject<T>(key);
            }

            public static void SetCachedObject<T>(string key, T value, int expday = 90000)
            {
                manager.SetCachedObject(key, value, expday);
            }

            /// <summary>
            /// The lifetime is counted in whole days, as in the int overload.
            /// </summary>
            public static void SetCachedObject<T>(string key, T value, TimeSpan expiration)
            {
                manager.SetCachedObject(key, value, (int)expiration.TotalDays);
            }
        }

        /// <summary>
        /// Screen size in Xamarin.Forms units, as the platform reported it at start.
        /// </summary>
        public static class Screen
        {
            public static float Width
            {
                get { return (float)Device.Info.ScaledScreenSize.Width; }
            }

            public static float Height
            {
                get { return (float)Device.Info.ScaledScreenSize.Height; }
            }
        }

        /// <summary>
        /// Checks on what the user types; a null or empty text never passes.
        /// </summary>
        public static class Regex
        {
            public static bool IsValidEmail(string text)
            {
                return !string.IsNullOrEmpty(text)
                    && System.Text.RegularExpressions.Regex.IsMatch(text, @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$");
            }

            /// <summary>
            /// Digits only, as phone and card numbers are typed.
            /// </summary>
            public static bool IsNumeric(string text)
            {
                return !string.IsNullOrEmpty(text)
                    && System.Text.RegularExpressions.Regex.IsMatch(text, @"^[0-9]+$");
            }

            /// <summary>
            /// A birth date: before now and no more than 100 years back, the rule the registration
            /// form applies.
            /// </summary>
            public static bool IsValidDate(DateTime date)
            {
                return date < DateTime.Now && date.Year >= DateTime.Now.Year - 100;
            }

            /// <summary>
            /// Mexican tax id: 3 letters (company) or 4 (person), the date as yymmdd and a 3-character
            /// check code. Lower case is accepted.
            /// </summary>
            public static bool IsValidRFC(string text)
            {
                return !string.IsNullOrEmpty(text)
                    && System.Text.RegularExpressions.Regex.IsMatch(text.ToUpperInvariant(), @"^[A-ZÑ&]{3,4}[0-9]{2}(0[1-9]|1[0-2])(0[1-9]|[12][0-9]|3[01])[A-Z0-9]{3}$");
            }
        }
    }

    /// <summary>
    /// The same helper under its other name.
    /// </summary>
    public class Mclub : Melveto
    {
    }
}
