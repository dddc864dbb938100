/*
 * Runs a video call page that binds to a VideoCallViewModel, hides the navigation bar and turns
 * off the root page's gesture. It puts a local VideoView in localView and fills up to three remote
 * slots as video tracks are subscribed. It listens to three events on CrossTwilioVideo.Current.
 * These handlers are removed when the page disappears, on a room error, or when no remote
 * participants remain, and they are added again when the page appears.
 */
using System;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.MasterDetail;
using SolnoVio.Models;
using SolnoVio.ViewModels.VideoCall;
using SolnoVio.Twilio;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.Pages.VideoCall
{
    public partial class PageVideoCall : ContentPage
    {
        public VideoCallViewModel ViewModel { get; set; }
        public VideoView LocalParticipantView { get; set; }

        public PageVideoCall(INavigation navigation)
        {
            InitializeComponent();

            this.ViewModel = new VideoCallViewModel(navigation);
            this.BindingContext = this.ViewModel;
            NavigationPage.SetHasNavigationBar(this, false);
            // The root page's gesture stays disabled after this page is created; nothing in this
            // class turns it back on.
            RootPage.Instance.IsGestureEnabled = false;

            SolnoVio.Twilio.CrossTwilioVideo.Current
            .SubscribedToVideoTrackEvent += OnSubscribedToVideoTrack;
            SolnoVio.Twilio.CrossTwilioVideo.Current
            .DisconnectedToRoomWithErrorEvent += OnDisconnectedToRoomWithError;
            SolnoVio.Twilio.CrossTwilioVideo.Current
            .RoomParticipantDidDisconnectEvent += OnRemoteParticipantDisconnected;
			// The local view starts with IsInit set to false.
			LocalParticipantView = new VideoView
            {
                IsInit = false
			};
            localView.Content = LocalParticipantView;
        }



        protected override bool OnBackButtonPressed()
        {
            // The call has no hang-up button: Android's back key hangs up.
            ViewModel.HangUp();
            // Returning true consumes the back press, so the page is not popped by the system.
            return true;
        }

        void OnSubscribedToVideoTrack(object participant, int index)
        {
            Console.WriteLine("PageVideoCall: OnSubscribedToVideoTrack");
            var view = new RemoteVideoView
			{
                Index = index
            };
            // Track indexes 0, 1 and 2 map to the three remote slots. Any other index matches no
            // case, so its view is created and then dropped.
            switch (index)
            {
                case 0:
                    remoteView.Content = view;
                    break;
                case 1:
                    remoteView2.Content = view;
                    break;
                case 2:
                    remoteView3.Content = view;
                    break;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Removing first keeps each handler subscribed once, since the constructor has already
            // added them and removing an unsubscribed handler does nothing.
            CleanListeners();
            SolnoVio.Twilio.CrossTwilioVideo.Current
            .SubscribedToVideoTrackEvent += OnSubscribedToVideoTrack;
            SolnoVio.Twilio.CrossTwilioVideo.Current
            .DisconnectedToRoomWithErrorEvent += OnDisconnectedToRoomWithError;
            SolnoVio.Twilio.CrossTwilioVideo.Current
            .RoomParticipantDidDisconnectEvent += OnRemoteParticipantDisconnected;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            CleanListeners();
        }

        void OnDisconnectedToRoomWithError(object room, VideoErrors error)
        {
            // Once a room error removes the handlers, later track events are ignored until
            // OnAppearing subscribes again.
            CleanListeners();
        }

        void OnRemoteParticipantDisconnected(object room, object participant, int total)
        {
            // Only when total reaches 0 are the listeners removed, so the page keeps handling
            // tracks while at least one remote participant remains.
            if (total == 0)
            {
                CleanListeners();
            }
        }

        /// <summary>
        /// Removes exactly the three handlers added in the constructor. It runs on a room error,
        /// when no remote participants remain, or when the page disappears.
        /// </summary>
        void CleanListeners()
        {
            SolnoVio.Twilio.CrossTwilioVideo.Current
           .SubscribedToVideoTrackEvent -= OnSubscribedToVideoTrack;
            SolnoVio.Twilio.CrossTwilioVideo.Current
            .DisconnectedToRoomWithErrorEvent -= OnDisconnectedToRoomWithError;
            SolnoVio.Twilio.CrossTwilioVideo.Current
            .RoomParticipantDidDisconnectEvent -= OnRemoteParticipantDisconnected;
        }
    }
}
