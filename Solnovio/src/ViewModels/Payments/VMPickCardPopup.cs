/*
 * Shows the cards held in Accesibility.CurrentCreditCards so the user can pick one, then passes
 * the chosen card back to the IPreviousStatus given at construction. RefreshCards copies the list
 * into a new observable collection and sets the list height from the number of cards. It runs once
 * from the constructor and can be called again when the cards change. The pay command reads
 * Accesibility.SelectedCreditCard, so the selection is kept outside this class.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using static SolnoVio.Helpers.Melveto;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages;
using SolnoVio.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SolnoVio.ViewModels.Payments
{
    public class VMPickCardPopup : ViewModelMaster
    {
        private readonly IOperations operServices = new Operations();

        readonly IPreviousStatus previousStatus;

        bool isVisibleModalPayment;
        public const string IsVisibleModalPaymentPropertyName = "IsVisibleModalPayment";
        /// <summary>
        /// Like HeightList and IsVisibleWrapCards, its setter raises no change notification.
        /// Bindings see a new value only when a notification for this name is raised elsewhere, as
        /// RefreshCards does for HeightList.
        /// </summary>
        public bool IsVisibleModalPayment
        {
            get { return isVisibleModalPayment; }
            set
            {
                isVisibleModalPayment = value;
            }

        }

        double heightList;
        public const string HeightListPropertyName = "HeightList";
        public double HeightList
        {
            get { return heightList; }
            set
            {
                heightList = value;
            }

        }

        bool isVisibleWrapCards;
        public const string IsVisibleWrapCardsPropertyName = "IsVisibleWrapCards";
        public bool IsVisibleWrapCards
        {
            get { return isVisibleWrapCards; }
            set
            {
                isVisibleWrapCards = value;
            }

        }



        ObservableCollection<CreditCard> sourceListCreditCards;
        public const string SourceListCreditCardsPropertyName = "SourceListCreditCards";
        public ObservableCollection<CreditCard> SourceListCreditCards
        {
            get { return sourceListCreditCards; }
            set
            {
                sourceListCreditCards = value;
                OnPropertyChanged(SourceListCreditCardsPropertyName);
            }
        }

        #region Commands
        Command commandToReviewAndPay;
        public const string CommandToReviewAndPayPropertyName = "CommandToReviewAndPay";
        public Command CommandToReviewAndPay
        {
            get
            {
                return commandToReviewAndPay ??
                (commandToReviewAndPay = new Command(async () => await ExecuteCommandToReviewAndPayAsync()));
            }
        }
        #endregion


        public VMPickCardPopup(IPreviousStatus previousStatus)
        {
            this.previousStatus = previousStatus;
            LoadDefault();
        }

        void LoadDefault()
        {

            RefreshCards();

        }

        /// <summary>
        /// Each card adds 70 to the height, so 3 cards give a HeightList of 210. The source list is
        /// reported twice, once by its setter and once below.
        /// </summary>
        public void RefreshCards()
        {
            SourceListCreditCards = new ObservableCollection<CreditCard>(Accesibility.CurrentCreditCards);
            HeightList = SourceListCreditCards.Count * 70;

            OnPropertyChanged(HeightListPropertyName);
            OnPropertyChanged(SourceListCreditCardsPropertyName);
        }

        /// <summary>
        /// With no selection, a toast asks the user to choose a payment method and previousStatus
        /// is not called.
        /// </summary>
        public async Task ExecuteCommandToReviewAndPayAsync()
        {
            CreditCard card = Accesibility.SelectedCreditCard;

            if (card == null)
            {
                UserDialogs.Instance.Toast("Seleccionar el metodo de pago");
            }
            else
            {
                await previousStatus.OnFinishAsync(card);
            }
        }
    }

}
