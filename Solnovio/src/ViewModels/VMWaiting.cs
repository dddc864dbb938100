/*
 * Backs a waiting screen with a cancel confirmation layout. The cancel command shows the layout,
 * the wait command hides it, and the not-now command marks the chat as canceled in the session and
 * replaces the app's main page with a new RootPage. The visibility setter does not notify, so both
 * toggling commands raise the IsVisibleCancelLayout change themselves.
 */
using System;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.MasterDetail;
using Microsoft.AppCenter.Analytics;
using Plugin.SimpleAudioPlayer;
using Xamarin.Forms;

namespace SolnoVio.ViewModels
{
    public class VMWaiting : ViewModelMaster
    {
        #region Attributes

        Command commandCancel;
        public const string CommandCancelPropertyName = "CommandCancel";

        Command commandNotNow;
        public const string CommandNotNowPropertyName = "CommandNotNow";

        Command commandWait;
        public const string CommandWhyPropertyName = "CommandWait";

        bool isVisibleCancelLayout;
        public const string IsVisibleCancelLayoutPropertyName = "IsVisibleCancelLayout";

        #endregion

        /// <summary>
        /// Only stores the navigation; nothing is loaded at construction.
        /// </summary>
        public VMWaiting(INavigation navigation)
        {
            Navigation = navigation;
        }

        #region Properties

        public Command CommandCancel => commandCancel ?? (commandCancel = new Command(async () => await ExecuteCommandCancel()));

        public Command CommandNotNow => commandNotNow ?? (commandNotNow = new Command(async () => await ExecuteCommandNotNow()));

        public Command CommandWait => commandWait ?? (commandWait = new Command(async () => await ExecuteCommandWait()));

        public bool IsVisibleCancelLayout
        {
            get => isVisibleCancelLayout;
            set { isVisibleCancelLayout = value; }
        }

        #endregion

        #region CommandMethods

        async Task ExecuteCommandCancel()
        {
            IsVisibleCancelLayout = true;

            OnPropertyChanged(IsVisibleCancelLayoutPropertyName);
        }

        async Task ExecuteCommandNotNow()
        {
            // The session flag is written before the main page is replaced, which leaves this
            // page's navigation stack behind.
            Mclub.Session.CanceledChat = true;

            Application.Current.MainPage = new RootPage();
        }

        async Task ExecuteCommandWait()
        {
            IsVisibleCancelLayout = false;

            OnPropertyChanged(IsVisibleCancelLayoutPropertyName);
        }

        #endregion
    }
}
