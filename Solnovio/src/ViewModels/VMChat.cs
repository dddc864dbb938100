/*
 * Backs a chat screen whose cancel flow is a confirmation layout driven by three commands. Cancel
 * shows the layout, wait hides it, and not-now records the cancellation in the session and resets
 * the app's main page. Construction disables the master-detail swipe gesture when the main page is
 * a MasterDetailPage. The participant name and profile image are bindable through setters that
 * notify.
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
    public class VMChat : ViewModelMaster
    {
        #region Attributes

        Command commandCancel;
        public const string CommandCancelPropertyName = "CommandCancel";

        Command commandNotNow;
        public const string CommandNotNowPropertyName = "CommandNotNow";

        Command commandWait;
        public const string CommandWhyPropertyName = "CommandWait";

        string participantName = "Doctor";
        public const string ParticipantNamePropertyName = "ParticipantName";

        /// <summary>
        /// The string converts implicitly to an ImageSource and is shown until SourceProfile is
        /// replaced.
        /// </summary>
        ImageSource sourceProfile = "SolnoVio.Images.img_solnovio_profile.png";
        public const string SourceProfilePropertyName = "SourceProfile";

        bool isVisibleCancelLayout;
        public const string IsVisibleCancelLayoutPropertyName = "IsVisibleCancelLayout";

        #endregion

        /// <summary>
        /// The gesture is turned off only when the main page is a MasterDetailPage; any other main
        /// page is left untouched.
        /// </summary>
        public VMChat(INavigation navigation)
        {
            if (App.Current.MainPage is MasterDetailPage masterDetailPage)
            {
                masterDetailPage.IsGestureEnabled = false;
            }
        }

        #region Properties

        public Command CommandCancel => commandCancel ?? (commandCancel = new Command(async () => await ExecuteCommandCancel()));

        public Command CommandNotNow => commandNotNow ?? (commandNotNow = new Command(async () => await ExecuteCommandNotNow()));

        public Command CommandWait => commandWait ?? (commandWait = new Command(async () => await ExecuteCommandWait()));

        public string ParticipantName
        {
            get => participantName;
            set
            {
                participantName = value;
                OnPropertyChanged(ParticipantNamePropertyName);
            }
        }

        public ImageSource SourceProfile
        {
            get => sourceProfile;
            set
            {
                sourceProfile = value;
                OnPropertyChanged(SourceProfilePropertyName);
            }
        }

        public bool IsVisibleCancelLayout
        {
            get => isVisibleCancelLayout;
            // Unlike the two properties above, this setter does not notify, so the command methods
            // raise the change themselves.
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
            // Records the cancellation in the session first, then replaces the main page, leaving
            // this screen's navigation stack behind.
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
