/*
 * Shows one plan slide with deferred and cash payment options and lets the user confirm a plan
 * through a benefits popup. The constructor takes the benefit and plan lists and wires
 * SetPlanSelectedCommand and HideBenefitsModalCommand to the same methods that the popup taps
 * call. Each benefits command first resolves planToSend through OnGetPlan, using DeferredPlanId or
 * CashPlanId, then builds the popup, attaches accept and close taps, and pushes it. Accepting
 * closes the popup and publishes planToSend through MessagingCenter as "PlanSelectedEvent";
 * closing only pops it. Every display property except SourceListBenefits raises PropertyChanged on
 * set.
 */
using SolnoVio.Interfaces;
using SolnoVio.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Microsoft.AppCenter.Analytics;
using SolnoVio.Implementations;
using SolnoVio.Helpers;
using Newtonsoft.Json.Linq;
using SolnoVio.AlertDialogs;
using Rg.Plugins.Popup.Services;

namespace SolnoVio.ViewModels.Plans
{
    public partial class VMSlidePlan : ViewModelMaster
    {
        #region Declaracion de variables
            /// <summary>
            /// Replaced by the constructor arguments; benefits is handed to every popup, and plans
            /// is searched by OnGetPlan.
            /// </summary>
            List<Benefit> benefits = new List<Benefit>();
            List<Plan> plans = new List<Plan> ();
        #endregion Declaracion de variables

        #region Constructor

        /// <summary>
        /// The lists are kept by reference, so OnGetPlan's changes to a plan's programaId are
        /// visible to whoever passed the list in.
        /// </summary>
        public VMSlidePlan(INavigation navigation, List<Benefit> benefits, List<Plan> plans)
        {
            Navigation = navigation;
            this.benefits = benefits;
            this.plans = plans;

            // Both commands call the methods that the popup's tap recognizers also call, so a
            // bound control and a popup tap behave the same.
            SetPlanSelectedCommand = new Command(SetPlanSelectedCommandExecute);
            HideBenefitsModalCommand = new Command(HideBenefitsModalCommandExecute);

        }
        #endregion Constructor

        #region Atributos

        Xamarin.Forms.ImageSource imageSource;
        public const string ImageSourcePropertyName = "ImageSource";
        public Xamarin.Forms.ImageSource ImageSource { get { return imageSource;} set { imageSource = value; OnPropertyChanged(ImageSourcePropertyName); } }

        string typePlan;
        public const string TypePlanPropertyName = "TypePlan";
        public string TypePlan { get { return typePlan; } set { typePlan = value; OnPropertyChanged(TypePlanPropertyName); } }

        string descriptionPlan;
        public const string DescriptionPlanPropertyName = "DescriptionPlan";
        public string DescriptionPlan { get { return descriptionPlan; } set { descriptionPlan = value; OnPropertyChanged(DescriptionPlanPropertyName); } }

        double descriptionPlanFontSize;
        public const string DescriptionPlanFontSizePropertyName = "DescriptionPlanFontSize";
        public double DescriptionPlanFontSize { get { return descriptionPlanFontSize; } set { descriptionPlanFontSize = value; OnPropertyChanged(DescriptionPlanFontSizePropertyName); } }

        string pricePerMonth;
        public const string PricePerMonthPropertyName = "PricePerMonth";
        public string PricePerMonth { get { return pricePerMonth; } set { pricePerMonth = value; OnPropertyChanged(PricePerMonthPropertyName); } }

        string cashPrice;
        public const string CashPricePropertyName = "CashPrice";
        public string CashPrice { get { return cashPrice; } set { cashPrice = value; OnPropertyChanged(CashPricePropertyName); } }

        string totalAnnualPrice;
        public const string TotalAnnualPricePropertyName = "TotalAnnualPrice";
        public string TotalAnnualPrice { get { return totalAnnualPrice; } set { totalAnnualPrice = value; OnPropertyChanged(TotalAnnualPricePropertyName); } }

        string title;
        public const string TitlePropertyName = "Title";
        public string Title { get { return title; } set { title = value; OnPropertyChanged(TitlePropertyName); } }

        string months;
        public const string MonthsPropertyName = "Months";
        public string Months { get { return months; } set { months = value; OnPropertyChanged(MonthsPropertyName); } }

        string subtitle;
        public const string SubtitlePropertyName = "Subtitle";
        public string Subtitle { get { return subtitle; } set { subtitle = value; OnPropertyChanged(SubtitlePropertyName); } }

        string subtitle2;
        public const string Subtitle2PropertyName = "Subtitle2";
        public string Subtitle2 { get { return subtitle2; } set { subtitle2 = value; OnPropertyChanged(Subtitle2PropertyName); } }

        Color monthsColor;
        public Color MonthsColor { get { return monthsColor; } set { monthsColor = value; OnPropertyChanged(MonthsColorPropertyName); } }
        public const string MonthsColorPropertyName = "MonthsColor";

        /// <summary>
        /// The paired deferred and cash colors let the slide style the two payment options
        /// separately; this class only stores and announces them.
        /// </summary>
        Color backGroundColorMainDeferred;
        public Color BackGroundColorMainDeferred { get { return backGroundColorMainDeferred; } set { backGroundColorMainDeferred = value; OnPropertyChanged(BackGroundColorMainDeferredPropertyName); } }
        Color backGroundColorMainCash;
        public Color BackGroundColorMainCash { get { return backGroundColorMainCash; } set { backGroundColorMainCash = value; OnPropertyChanged(BackGroundColorMainCashPropertyName); } }
        public const string BackGroundColorMainDeferredPropertyName = "BackGroundColorMainDeferred";
        public const string BackGroundColorMainCashPropertyName = "BackGroundColorMainCash";

        public const string TextColorDeferredPropertyName = "TextColorDeferred";
        public const string TextColorCashPropertyName = "TextColorCash";
        Color textColorDeferred;
        public Color TextColorDeferred { get { return textColorDeferred; } set { textColorDeferred = value; OnPropertyChanged(TextColorDeferredPropertyName); } }
        Color textColorCash;
        public Color TextColorCash { get { return textColorCash; } set { textColorCash = value; OnPropertyChanged(TextColorCashPropertyName); } }

        public const string LineColorDeferredPropertyName = "LineColorDeferred";
        public const string LineColorCashPropertyName = "LineColorCash";
        Color lineColorDeferred;
        public Color LineColorDeferred { get { return lineColorDeferred; } set { lineColorDeferred = value; OnPropertyChanged(LineColorDeferredPropertyName); } }
        Color lineColorCash;
        public Color LineColorCash { get { return lineColorCash; } set { lineColorCash = value; OnPropertyChanged(LineColorCashPropertyName); } }

        Color backGroundColorSecond;
        public Color BackGroundColorSecond { get { return backGroundColorSecond; } set { backGroundColorSecond = value; OnPropertyChanged(BackGroundColorSecondPropertyName); } }
        public const string BackGroundColorSecondPropertyName = "BackGroundColorSecond";

        bool isDeferredPlanSelected;
        public const string IsDeferredPlanSelectedPropertyName = "IsDeferredPlanSelected";
        public bool IsDeferredPlanSelected { get { return isDeferredPlanSelected; } set { isDeferredPlanSelected = value; OnPropertyChanged(IsDeferredPlanSelectedPropertyName); } }

        bool isCashPlanSelected;
        public const string IsCashPlanSelectedPropertyName = "IsCashPlanSelected";
        public bool IsCashPlanSelected { get { return isCashPlanSelected; } set { isCashPlanSelected = value; OnPropertyChanged(IsCashPlanSelectedPropertyName); } }

        /// <summary>
        /// ATTRIBUTE THAT CONTAINS THE PLAN TO SEND TO AN EVENT
        /// </summary>
        public const string PlanToSendPropertyName = "PlanToSend";
        /// <summary>
        /// The benefits handlers assign the field directly, so no PlanToSend change event is raised
        /// then; SetPlanSelectedCommandExecute sends whatever this field holds at that moment.
        /// </summary>
        Plan planToSend;
        public Plan PlanToSend { get { return planToSend; } set { planToSend = value; OnPropertyChanged(PlanToSendPropertyName); } }
    
        public const string DeferredPlanIdPropertyName = "DeferredPlanId";
        /// <summary>
        /// Stays 0 until assigned; OnGetPlan treats 0 as a fallback to the plan with programaId 1.
        /// </summary>
        int deferredPlanId;
        public int DeferredPlanId { get { return deferredPlanId; } set { deferredPlanId = value; OnPropertyChanged(DeferredPlanIdPropertyName); } }

        public const string CashPlanIdPropertyName = "CashPlanId";
        /// <summary>
        /// Stays 0 until assigned; OnGetPlan treats 0 as a fallback to the plan with programaId 3.
        /// </summary>
        int cashPlanId;
        public int CashPlanId { get { return cashPlanId; } set { cashPlanId = value; OnPropertyChanged(CashPlanIdPropertyName); } }

        /// <summary>
        /// LIST BENEFITS OF EACH PLAN
        /// </summary>
        public const string SourceListBenefitsPropertyName = "SourceListBenefits";
        List<Benefit> sourceListBenefits;
        /// <summary>
        /// Unlike the other properties here, this setter raises no change notification.
        /// </summary>
        public List<Benefit> SourceListBenefits { get { return sourceListBenefits; } set { sourceListBenefits = value; } }


        Command commandBenefits;
        public Command CommandBenefits
        {
            get
            {
                // Created on first read and reused; the deferred handler builds a fresh popup each
                // time it runs.
                return this.commandBenefits ?? (this.commandBenefits = new Command(async () => await ExecuteCommandDeferredBenefits()));
            }
        }

        Command commandAnnualBenefits;
        public Command CommandAnnualBenefits
        {
            get
            {
                return this.commandAnnualBenefits ?? (this.commandAnnualBenefits = new Command(async () => await ExecuteCommandAnnualBenefits()));
            }
        }

        public const string CommandBenefitsPropertyName = "CommandBenefits";
        public const string CommandAnnualBenefitsPropertyName = "CommandAnnualBenefits";

        public ICommand SetPlanSelectedCommand { get; set; }
        public ICommand HideBenefitsModalCommand { get; set; }

        #endregion Atributos

        #region Metodos

        /// <summary>
        /// Resolves the deferred plan before building the popup so that the accept tap sends that
        /// plan; new recognizers are made for each popup.
        /// </summary>
        async Task ExecuteCommandDeferredBenefits()
        {
            // These lines only print the ids and type to the console output.
            System.Console.WriteLine("Beneficios");
            System.Console.WriteLine("deferredPlanId: " + deferredPlanId);
            System.Console.WriteLine("TypePlan: " + typePlan);
            planToSend = OnGetPlan("DEFERRED");

            // The title uses a fixed family-membership label, then a line break and the payment
            // label, whatever TypePlan holds.
            string title = "Membresía familiar" + "\n" + "Pago diferido";
            // typePlan, the shared benefits list and the page's Navigation are passed through
            // unchanged.
            BenefitsPopup popup = new BenefitsPopup(planToSend, benefits, title, typePlan, Navigation);

            // Taps on the popup's button confirm the selection, and taps on closeBtn dismiss it;
            // both go through the methods this view model also exposes as commands.
            TapGestureRecognizer accept = new TapGestureRecognizer();
            accept.Command = new Command(() => {
                SetPlanSelectedCommandExecute();
            });
            popup.button.GestureRecognizers.Add(accept);

            TapGestureRecognizer cancel = new TapGestureRecognizer();
            cancel.Command = new Command(() => {
                HideBenefitsModalCommandExecute();
            });
            popup.closeBtn.GestureRecognizers.Add(cancel);

            await PopupNavigation.Instance.PushAsync(popup);

        }

        /// <summary>
        /// Same flow as the deferred handler, but with the "ANNUAL" lookup keyed by cashPlanId and
        /// the cash-payment title.
        /// </summary>
        async Task ExecuteCommandAnnualBenefits()
        {
            System.Console.WriteLine("Beneficios");
            System.Console.WriteLine("cashPlanId: " + cashPlanId);
            System.Console.WriteLine("TypePlan: " + typePlan);

            /* Obtengo el plan seleccionado */
            planToSend = OnGetPlan("ANNUAL");

            string title = "Membresía familiar" + "\n" + "Pago de contado";
            BenefitsPopup popup = new BenefitsPopup(planToSend, benefits, title, typePlan, Navigation);

            TapGestureRecognizer accept = new TapGestureRecognizer();
            accept.Command = new Command(() =>
            {
                SetPlanSelectedCommandExecute();
            });
            popup.button.GestureRecognizers.Add(accept);

            TapGestureRecognizer cancel = new TapGestureRecognizer();
            cancel.Command = new Command(() =>
            {
                HideBenefitsModalCommandExecute();
            });
            popup.closeBtn.GestureRecognizers.Add(cancel);

            await PopupNavigation.Instance.PushAsync(popup);
        }

        /// <summary>
        /// Returns the first plan in list order whose programaId matches the id for the requested
        /// payment type; a zero id falls back to programaId 1 for "DEFERRED" and 3 for "ANNUAL".
        /// Any other string, or no match, yields a new empty Plan rather than null.
        /// </summary>
        public Plan OnGetPlan(string typePayment)
        {
            Plan plan = new Plan();

            // This loop can return only for "DEFERRED": it takes the first plan matching
            // deferredPlanId or, when that id is 0, the first plan whose programaId is 0 or 1.
            foreach (var p in this.plans)
                if (typePayment == "DEFERRED")
                    if (p.programaId == deferredPlanId || (deferredPlanId == 0 && p.programaId == 1))
                    {
                        // Only changes a matched plan whose programaId was 0. Example: with
                        // deferredPlanId 0 and plans ordered [id 0, id 1], the first is returned
                        // and its programaId becomes 1 in the shared list.
                        if (deferredPlanId == 0)
                        {
                            p.programaId = 1;
                        }
                        return p;
                    }

            // Cash counterpart, which can return only for "ANNUAL"; with cashPlanId 0 it takes the
            // first plan whose programaId is 0 or 3.
            foreach (var p in this.plans)
                if (typePayment == "ANNUAL")
                    if (p.programaId == cashPlanId || (cashPlanId == 0 && p.programaId == 3))
                    {
                        // A matched plan with programaId 0 becomes 3 in the shared list; a plan
                        // already at 3 is unaffected.
                        if (cashPlanId == 0)
                        {
                            p.programaId = 3;
                        }
                        return p;
                    }
            // The empty Plan is returned when nothing matched, so the popup and the published
            // message get a non-null object.
            return plan;
        }

        /// <summary>
        /// Closes the top popup without awaiting it, then publishes planToSend at once to
        /// MessagingCenter subscribers registered for sender type VMSlidePlan and the message
        /// "PlanSelectedEvent"; they may run before the popup has finished closing.
        /// </summary>
        public void SetPlanSelectedCommandExecute()
        {
            /* Se cierra el popup */
            PopupNavigation.Instance.PopAsync();

            /* Se dispara un evento que recibe el plan seleccionado para mandarlo a la data [PASO 1] */
            MessagingCenter.Send<VMSlidePlan, Plan>(this, "PlanSelectedEvent", planToSend);
        } // end SetPlanSelectedCommand

        /// <summary>
        /// Pops whatever popup is on top of PopupNavigation's stack, without awaiting it.
        /// </summary>
        public void HideBenefitsModalCommandExecute()
        {
            /* Se cierra el popup */
            PopupNavigation.Instance.PopAsync();
        }

        #endregion Metodos
    }
}
