/*
 * Static helpers shared by the whole app that wrap IOperations service calls for family limits,
 * membership and plan lookup, card selection, protocol tips with favorites and push-token refresh,
 * plus small formatting helpers. Service-backed members such as isValidMembresy, GetPlan and
 * LoadProtocols block their caller. They start a task that awaits an async helper and Wait on it,
 * and the helper reports its result through static fields such as wasMembresyLoaded, wasSelected
 * or ProtocolLoaded, which the caller reads afterwards. Plans and protocol pages are held both in
 * static fields and in Melveto.Cache, with protocols stored under a key per user id. Tips must be
 * in ProtocolsData before favorites are applied, because favorites are matched to tips by step
 * number.
 */
using System;
using Acr.UserDialogs;
using Xamarin.Forms;
using System.Collections.Generic;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using System.Linq;
using SolnoVio.Helpers;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolnoVio.Implementations
{
    /// <summary>
    /// All members are static, so every page shares one set of plans, cards, protocol data and
    /// status flags.
    /// </summary>
    public class Accesibility
    {

        /// <summary>
        /// One service instance serves every request made by this class.
        /// </summary>
        private static readonly IOperations operServices = new Operations();
        /// <summary>
        /// Read from the cache once, when the type is first used. If nothing was cached it stays
        /// null until LoadPlans succeeds.
        /// </summary>
        static List<Plan> planes = Melveto.Cache.GetCachedObject<List<Plan>>(CacheKeys.Plans);
        public static int MaxFamily;

        #region User Familiy

        /// <summary>
        /// Returns true when the user may not add family: always for non-owners, and for owners
        /// once members plus the owner exceed MaxFamily. With the limit of 2, an owner with one
        /// member gives 2 &lt; 2, which is false; with two members it gives 2 &lt; 3, which is
        /// true.
        /// </summary>
        public static bool isMaxFamily(User user)
        {
            // Reads the cached user, which must be present; both branches set the limit to 2.
            if (Melveto.Cache.GetCachedObject<User>(CacheKeys.User).requisitionId != 0)
            {
                MaxFamily = 2;
            }
            else
            {
                MaxFamily = 2;
            }

            if (!user.isOwner)
            {
                return true;
            }
            else
            {
                if (MaxFamily < (user.family.Count + 1))
                {
                    return true;
                }

            }

            return false;
        }
        #endregion


        #region Membership
        public static DateTime lastMembresyChecked;
        /// <summary>
        /// Holds the formatted end date, or null, as written by LoadMembershipDetail, and is
        /// overwritten with "Loaded" after a successful check.
        /// </summary>
        public static string wasMembresyLoaded;
        static bool wasMembresyValid;
        static int defaultMembresy;
        /// <summary>
        /// Blocks until the membership detail arrives, then treats the membership as valid while
        /// its end date is not before now. Ids that are empty or the literal "NULL" return false
        /// without a request.
        /// </summary>
        public static bool isValidMembresy(User user)
        {
            if (!string.IsNullOrEmpty(user.membresiaId) && user.membresiaId != "NULL")
            {
                // Cleared first so a value left from an earlier call cannot be mistaken for this
                // request's result.
                wasMembresyLoaded = null;
                Task.Factory.StartNew(() =>
                {
                    LoadMembershipDetail(user.membresiaId).Wait();
                }).Wait();
                if (!string.IsNullOrEmpty(wasMembresyLoaded))
                {
                    // The end date was reduced to its date part, so it parses as midnight of the
                    // end day. Compared with DateTime.Now, the check therefore fails from the
                    // start of that day.
                    lastMembresyChecked = Convert.ToDateTime(wasMembresyLoaded);
                    if (lastMembresyChecked >= DateTime.Now)
                    {
                        wasMembresyValid = true;
                        wasMembresyLoaded = "Loaded";
                        return true;
                    }
                }
                wasMembresyValid = false;
                return false;
            }
            else
            {
                return false;
            }
        }

        private static async Task LoadMembershipDetail(string membresiaId)
        {
            var requestResult = await operServices.getMembershipDetail(membresiaId);

            if (requestResult.success)
            {
                // Keeps only the text before 'T' in fechaFin, parses it and formats it with the
                // full month name. isValidMembresy parses this string back, so both steps rely on
                // the current culture.
                wasMembresyLoaded = DateTime.Parse(requestResult.data.fechaFin.Split('T')[0]).ToString("MMMM dd, yyyy");
            }
            else
            {
                wasMembresyLoaded = null;
            }
        }

        /// <summary>
        /// Stores the fallback plan id for getCurrentPlan and works out ownership: a family member
        /// is treated as non-owner, anyone else by user.isOwner. The resulting flag steers
        /// GetValidPlan.
        /// </summary>
        public static Plan GetPlan(int _defaultMembresy, User user, bool isFamilyMember = false)
        {
            defaultMembresy = _defaultMembresy;
            // A true isFamilyMember becomes false; a false one takes user.isOwner.
            isFamilyMember = isFamilyMember ? !isFamilyMember : user.isOwner;
            var plan = getCurrentPlan(user, isFamilyMember);
            return plan;
        }

        /// <summary>
        /// Uses the plan encoded in membresiaId when the user's membership is valid, otherwise the
        /// default id saved by GetPlan.
        /// </summary>
        private static Plan getCurrentPlan(User user, bool isOwner)
        {
            if (user.isValidMembresy)
            {
                return GetPlan(user.membresiaId, isOwner);
            }
            else
            {
                return GetPlan(defaultMembresy, isOwner);
            }
        }
        private static Plan GetPlan(string membresiaId, bool isOwner)
        {
            // Reads the two characters at positions 12 and 13 of the id as the plan number, so the
            // id needs at least 14 characters and digits there.
            int currentPlan = int.Parse(membresiaId.Substring(12, 2));
            currentPlan = GetValidPlan(isOwner, currentPlan);
            return GetPlan(currentPlan);
        }

        /// <summary>
        /// Swaps between paired plan ids by ownership. For non-owners 1 becomes 2 and 3 becomes 4;
        /// for owners 2 becomes 1 and 4 becomes 3; every other id is returned unchanged. For
        /// example, an owner given 4 gets 3.
        /// </summary>
        private static int GetValidPlan(bool isOwner, int currentPlan)
        {
            if(!isOwner)
            {
                if (currentPlan == 1)
                {
                    currentPlan = 2;
                }
                else if (currentPlan == 3)
                {
                    currentPlan = 4;
                }
            }
            else if(isOwner)
            {
                if (currentPlan == 2)
                {
                    currentPlan = 1;
                }
                else if (currentPlan == 4)
                {
                    currentPlan = 3;
                }
            }

            return currentPlan;
        }

        private static Plan GetPlan(int currentPlan, bool isOwner)
        {
            currentPlan = GetValidPlan(isOwner, currentPlan);
            return GetPlan(currentPlan);
        }

        /// <summary>
        /// Loads the plan list on first need, blocking the caller, then finds the plan by
        /// programaId. Find yields null when no plan matches.
        /// </summary>
        public static Plan GetPlan(int currentPlan)
        {
            if (planes == null)
            {
                Task.Factory.StartNew(() =>
                {
                    LoadPlans(currentPlan).Wait();
                    return planes.Find(x => x.programaId == currentPlan);
                }).Wait();
            }
            return planes.Find(x => x.programaId == currentPlan);
        }

        /// <summary>
        /// Same lazy, blocking load as GetPlan(int), but returns the whole list.
        /// </summary>
        public static List<Plan> GetPlanes()
        {
            if (planes == null)
            {
                Task.Factory.StartNew(() =>
                {
                    LoadPlans().Wait();
                    return planes;
                }).Wait();
            }
            return planes;
        }

        /// <summary>
        /// On success stores the list in the cache and reloads planes from it; on failure planes
        /// keeps its earlier value.
        /// </summary>
        private static async Task LoadPlans(int currentPlan = 0)
        {
            OperResult<List<Plan>> result = new OperResult<List<Plan>>();
            result = await operServices.GetAllPlans();
            if (result.success)
            {
                Melveto.Cache.SetCachedObject(CacheKeys.Plans, result.data, 90000);
                planes = Melveto.Cache.GetCachedObject<List<Plan>>(CacheKeys.Plans);
            }
        }
        #endregion

        #region Credit Card
        /// <summary>
        /// An empty list is the signal for the getters below to fetch cards from the service.
        /// </summary>
        static List<CreditCard> _currentCreditCards = new List<CreditCard>();
        /// <summary>
        /// Resets both the selection and the list so the next read fetches again.
        /// </summary>
        public static void ClearCreditCards()
        {
            _selectedCreditCard = null;
            _currentCreditCards = new List<CreditCard>();
        }

        static CreditCard _selectedCreditCard;
        /// <summary>
        /// Outcome of the last selection attempt, which the setter reads after SelectCreditCard
        /// finishes.
        /// </summary>
        public static bool wasSelected;
        public static CreditCard SelectedCreditCard
        {
            get
            {
                // Fetching the cards also sets _selectedCreditCard from the card marked
                // seleccionado = 1.
                if (_currentCreditCards.Count == 0)
                {
                    ReloadCreditCards();
                }
                return _selectedCreditCard;
            }
            set
            {
                // Re-selecting the current card, matched by tarjetaId, skips the service call.
                if (_selectedCreditCard != null && _selectedCreditCard.tarjetaId == value.tarjetaId)
                {
                    wasSelected = true;
                    _selectedCreditCard = value;
                }
                else
                {
                    // Sends the selection to the service and blocks until it answers. On success
                    // every selected card is cleared, the card equal to value gets seleccionado =
                    // 1, and the session user's current card is updated.
                    Task.Factory.StartNew(() =>
                    {
                        SelectCreditCard(value).Wait();
                        if (wasSelected)
                        {
                            if (_currentCreditCards.Count > 0)
                            {
                                var cards = _currentCreditCards;
                                foreach (var card in cards.Where(ca => ca.selected).ToList())
                                {
                                    card.seleccionado = 0;
                                }
                                cards.Where(ca => ca.Equals(value)).FirstOrDefault().seleccionado = 1;
                                _currentCreditCards = cards;
                                _selectedCreditCard = value;
                                Melveto.Session.CurrentUser.currentCard = value;
                            }
                        }
                    }).Wait();
                }
            }
        }
        /// <summary>
        /// Sends only the card id. Success stores the card and sets wasSelected; failure clears the
        /// flag and leaves the previous selection.
        /// </summary>
        private static async Task SelectCreditCard(CreditCard card)
        {
            var request = new
            {
                tarjetaId = card.tarjetaId
            };
            var result = (await operServices.SelectCreditCard(request));
            if (result.success)
            {
                _selectedCreditCard = card;
                wasSelected = true;
            }
            else
            {
                wasSelected = false;
            }
        }
        /// <summary>
        /// Creates the list lazily and blocks on a fetch while it is empty. A failed fetch leaves
        /// it empty, so the next read tries again.
        /// </summary>
        public static   List<CreditCard> CurrentCreditCards
        {
            get
            {
                if (_currentCreditCards == null)
                {
                    _currentCreditCards = new List<CreditCard>();
                }
                if (_currentCreditCards.Count == 0)
                {
                    #region GetCreditCards
                    Task.Factory.StartNew(() =>
                    {
                        GetCreditCards().Wait();
                    }).Wait();
                    #endregion
                }
                return _currentCreditCards;
            }
            set
            {
                _currentCreditCards = value;
            }
        }

        /// <summary>
        /// Empties the list so the CurrentCreditCards getter performs a blocking fetch. The task
        /// started here also fetches in the background without being waited for, so the list may be
        /// replaced again after this returns.
        /// </summary>
        public static List<CreditCard> ReloadCreditCards()
        {
            if (_currentCreditCards.Count > 0)
            {
                _currentCreditCards.Clear();
            }
            Task.Factory.StartNew(() =>
            {
                GetCreditCards().Wait();
            });
            return CurrentCreditCards;
        }
        /// <summary>
        /// Builds a fresh list instead of filling the old one. If several cards carry seleccionado
        /// = 1, the last one becomes selected. On failure a toast is shown and the current list is
        /// kept.
        /// </summary>
        private static async Task GetCreditCards()
        {
            var result = (await operServices.GetCreditCards());
            if (result.success)
            {
                _currentCreditCards = new List<CreditCard>();
                foreach (var card in result.data)
                {
                    if (card.seleccionado == 1)
                    {
                        _selectedCreditCard = card;
                    }
                    _currentCreditCards.Add(card);
                }
            }
            else
            {
                UserDialogs.Instance.Toast("No se pudo obtener información de tarjetas");
            }
        }
        #endregion

        #region ProtocolPage
        private static ProtocolPage _protocolData = new ProtocolPage();
        /// <summary>
        /// Only all and expirationDate hold data: the category lists are recomputed from all on
        /// each read, and their setters discard the value. A tip can appear in more than one list;
        /// a code containing both "AF" and "NUT", for example, is in nutricion and actividad.
        /// </summary>
        public class ProtocolPage
        {
            public List<Tip> favoritos
            {
                get
                {
                    return new List<Tip>(all.Where(x => x.isFavorite));
                }
                set { }
            }
            public List<Tip> nutricion
            {
                get
                {
                    return new List<Tip>(all.Where(x => x.statement != null && x.statement.code.Contains("NUT")));
                }
                set { }
            }
            public List<Tip> salud
            {
                get
                {
                    return new List<Tip>(all.Where(x => x.statement != null && x.statement.code.Contains("SMM")));
                }
                set { }
            }
            public List<Tip> actividad
            {
                get
                {
                    // Takes tips with no statement, codes containing "AF", and codes matching
                    // neither "SMM" nor "NUT".
                    return new List<Tip>(all.Where(x => x.statement == null || (x.statement != null && ( x.statement.code.Contains("AF") || (!x.statement.code.Contains("SMM") && !x.statement.code.Contains("NUT"))))));
                }
                set { }
            }
            public DateTime expirationDate { get; set; }

            public List<Tip> all { get; set; } = new List<Tip>();
        }
        public static ProtocolPage ProtocolsData
        {
            get
            {
                return _protocolData;
            }
            set
            {
                _protocolData = value;
            }
        }

        /// <summary>
        /// Empties the in-memory tips and resets the expiry to DateTime.MinValue, then loads again;
        /// LoadProtocols still checks the per-user cache first.
        /// </summary>
        public static ProtocolPage RestartProtocols()
        {
            ProtocolsData.all.Clear();
            ProtocolsData.expirationDate = new DateTime();
            return LoadProtocols();
        }

        /// <summary>
        /// Uses the per-user cache while it has not expired, otherwise fetches the given page and
        /// gives it a 15-day expiry. Favorites are applied only after the tips are in place.
        /// Returns null when the fetch fails. The result reaches the cache only through
        /// SaveProtocols.
        /// </summary>
        public static ProtocolPage LoadProtocols(int page = 1)
        {
            var ProtocolCache = Melveto.Cache.GetCachedObject<ProtocolPage>(CacheKeys.Protocols + Melveto.Session.CurrentUser.usuarioId);
            if (ProtocolCache != null && DateTime.Now < ProtocolCache.expirationDate)
            {
                // The shared ProtocolsData is replaced by the cached object before favorites are
                // marked on it.
                ProtocolsData = ProtocolCache;
                Task.Factory.StartNew(() =>
                {
                    LoadFavorites().Wait();
                }).Wait();
                return ProtocolCache;
            }
            else
            {
                Task.Factory.StartNew(() =>
                {
                    LoadProtocolService(page).Wait();
                }).Wait();
                if (ProtocolLoaded == true)
                {
                    ProtocolsData.expirationDate = DateTime.Now.AddDays(15);
                    Task.Factory.StartNew(() =>
                    {
                        LoadFavorites().Wait();
                    }).Wait();
                    return ProtocolsData;
                }
                else
                {
                    return null;
                }
            }
        }

        public static void SaveProtocols()
        {
            Melveto.Cache.SetCachedObject(CacheKeys.Protocols + Melveto.Session.CurrentUser.usuarioId, ProtocolsData, 90000);
        }


        public static bool ProtocolLoaded;
        /// <summary>
        /// Gets a clinics token first and stores its access_token in the session before the steps
        /// request. The steps for the current user's monitoringPlanId replace the previous page,
        /// and the page count goes to the session. ProtocolLoaded reports the outcome; only a
        /// failed steps request shows a toast.
        /// </summary>
        private static async Task LoadProtocolService(int page = 1)
        {
            OperResult<JObject> resultToken = await operServices.GetClinicsToken();
            if (resultToken.success)
            {
                Melveto.Session.tokenClinic = (string)resultToken.data["access_token"];
                OperResult<JObject> resultProtocol = await operServices.GetProtocolSteps(Melveto.Session.CurrentUser.protocol.monitoringPlanId, page.ToString());
                if (resultProtocol.success)
                {
                    // Cleared because fillSteps appends, so each call leaves only the requested
                    // page.
                    ProtocolsData.all.Clear();
                    fillSteps(resultProtocol.data["data"]["steps"]);
                }
                else
                {
                    ErrorGettingData();
                    ProtocolLoaded = false;
                    return;
                }
                var pages = (int)resultProtocol.data["pages"];
                Melveto.Session.totalPagesProtocol = pages;
            }
            else
            {
                ProtocolLoaded = false;
                return;
            }
            ProtocolLoaded = true;
        }

        private static bool ProtocolFavoritesLoaded;
        /// <summary>
        /// Marks the first tip with each favorite step number. It only sets flags to true, so tips
        /// already marked keep their flag.
        /// </summary>
        public static async Task LoadFavorites()
        {
            OperResult<List<Newtonsoft.Json.Linq.JObject>> resultFavoriteProtocol = await operServices.GetFavoriteTips();
            if (resultFavoriteProtocol.success)
            {
                foreach (var fav in resultFavoriteProtocol.data.ToArray())
                {
                    // The favorite's step is read as a string and parsed to int before comparing
                    // with Tip.step.
                    var tip = ProtocolsData.all.FirstOrDefault(i => i.step == int.Parse((string)fav["step"]));
                    if (tip != null)
                    {
                        tip.isFavorite = true;
                    }
                }
                ProtocolFavoritesLoaded = true;
            }
            else
            {
                ErrorGettingData();
                ProtocolFavoritesLoaded = false;
            }
        }

        /// <summary>
        /// Deserializes the steps, picks an icon from the statement code after its first character,
        /// and appends them to all. Checks run in the order NUT, AF, SMM, so a code containing
        /// several gets the first match. Tips without a statement get no icon here.
        /// </summary>
        private static void fillSteps(JToken data)
        {
            var steps = data.ToObject<List<Tip>>();
            foreach (var step in steps)
            {
                if (step.statement != null)
                {
                    string TypeStep = step.statement.code.Substring(1);
                    if (TypeStep.Contains("NUT"))
                    {
                        step.icon = "SolnoVio.Images.img_solnovio_pera.png";
                    }
                    else if (TypeStep.Contains("AF"))
                    {
                        step.icon = "SolnoVio.Images.img_solnovio_salud.png";
                    }
                    else if (TypeStep.Contains("SMM"))
                    {
                        step.icon = "SolnoVio.Images.img_solnovio_table.png";
                    }
                    else
                    {
                        step.icon = "SolnoVio.Images.img_solnovio_salud.png";
                    }
                }
            }
            ProtocolsData.all = ProtocolsData.all.Concat(steps).ToList();
        }

        /// <summary>
        /// Flips the tip's flag before calling the service and blocks until it answers, then writes
        /// ProtocolsData to the cache whatever the result. The flipped flag stays on the tip even
        /// when the save fails; the return value is the service's success flag.
        /// </summary>
        public static bool ToggleProtocolFavorite(Tip tip)
        {
            Task.Factory.StartNew(() =>
            {
                tip.isFavorite = !tip.isFavorite;
                SetProtocolFavoriteService(tip).Wait();
            }).Wait();
            SaveProtocols();
            return ProtocolFavoriteSaved;
        }
        static bool ProtocolFavoriteSaved;
        /// <summary>
        /// On success copies the new flag onto every tip in all with the same step, since the tip
        /// passed in may be a different object from the stored ones.
        /// </summary>
        private static async Task SetProtocolFavoriteService(Tip newFavTip)
        {
            OperResult<JObject> resultFavProtocol = await operServices.SaveFavoriteTip(newFavTip.step.ToString(), newFavTip.isFavorite);
            if (resultFavProtocol.success)
            {
                ProtocolFavoriteSaved = true;
                var tip = ProtocolsData.all.FirstOrDefault(i => i.step == newFavTip.step);
                if (tip != null)
                {
                    tip.isFavorite = newFavTip.isFavorite;
                }
                foreach (var step in ProtocolsData.all.Where(t => t.step == newFavTip.step).ToList()) //Bocetado por el cambio de objetos en el Concat anterior
                {
                    step.isFavorite = newFavTip.isFavorite;
                }
            }
            else
            {
                ProtocolFavoriteSaved = false;
            }
        }

        private static void ErrorGettingData()
        {
            UserDialogs.Instance.Toast("No se pudo obtener la información intente mas tarde");
        }
        #endregion

        #region Firebase
        /// <summary>
        /// Being async void, it cannot be awaited and callers never see its exceptions. It needs a
        /// cached AppConfig and returns without a request when no device token is stored.
        /// </summary>
        public async static void FireBaseRefresh()
        {
            var firebaseCache = Melveto.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken;
            if (string.IsNullOrEmpty(firebaseCache))
            {
                return;
            }
            var request = new
            {
                fcmToken = firebaseCache
            };
            System.Console.WriteLine("Push-Request:" + request);
            var result = await operServices.setFireBaseRefresh(request);
            System.Console.WriteLine("Push-Response:" + result);
        }
        #endregion

        #region DeviceEvents
        /// <summary>
        /// Only iOS does anything, resigning first responder on the key window; Android takes no
        /// action.
        /// </summary>
        public static void HideKeyboard()
        {
            if (Device.RuntimePlatform == Device.Android)
            {

            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                var uiWindow = UIKit.UIApplication.SharedApplication.KeyWindow;
                var controller = uiWindow.RootViewController;
                uiWindow.ResignFirstResponder();
            }
        }
        #endregion


        #region Global
        /// <summary>
        /// Text that does not parse counts as 0. Whole amounts get grouping with no decimals,
        /// others get two decimals. With comma grouping and a dot decimal, "1500" gives "1,500" and
        /// "1234.567" gives "1,234.57".
        /// </summary>
        public static string GetCurrencyFormat(string currency)
        {
            decimal amount = 0;
            decimal.TryParse(currency, out amount);
            if (amount % 1 == 0)
            {
                return string.Format("{0:n0}", amount);
            }
            return amount.ToString("#,##0.00");
        }
        
        /// <summary>
        /// Keeps the text before the first space, dropping any time part, and parses it with the
        /// current culture; if parsing fails it returns default(DateTime).
        /// </summary>
        public static DateTime GetDateTime(string date)
        {
            var current = System.Globalization.CultureInfo.GetCultureInfo("es-ES");
            date = date.Split(' ')[0];
            DateTime dt;
            DateTime.TryParse(date, out dt);
            return dt;
        }
        #endregion
    }
}
