using System;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Twilio;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.VideoCall
{
    /// <summary>
    /// Video call with the doctor, in the room that carries the chat's name (the patient's
    /// username). The call ends, and the page closes, when the connection fails or drops or when
    /// the last remote participant leaves.
    /// </summary>
    public class VideoCallViewModel : ViewModelMaster
    {
        readonly IOperations operServices = new Operations();
        readonly ITwilioVideoHelper video = CrossTwilioVideo.Current;
        bool ended;
        bool started;

        public VideoCallViewModel(INavigation navigation)
        {
            Navigation = navigation;
            video.DisconnectedToRoomWithErrorEvent += OnDisconnectedWithError;
            video.RoomParticipantDidDisconnectEvent += OnParticipantDisconnected;
            Connect();
        }

        async void Connect()
        {
            var user = Melveto.Session.UserForChat ?? Melveto.Session.CurrentUser;
            var roomName = user.username;
            IsBusy = true;
            var token = await operServices.getTwilioToken(new TwilioRequest { identity = user.username, uniqueName = roomName, type = "video" });
            IsBusy = false;
            if (ended)
                return;
            if (!token.success || token.data == null || string.IsNullOrEmpty(token.data.token))
            {
                UserDialogs.Instance.Toast("No fue posible conectar la videollamada");
                End(false);
                return;
            }
            started = true;
            video.PrepareMedia(true);
            video.StartAudioDevice();
            video.ConnectToRoom(token.data.token, roomName);
        }

        void OnDisconnectedWithError(object room, VideoErrors error)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (error != VideoErrors.NONE && error != VideoErrors.ROOM_COMPLETED && error != VideoErrors.WITHOUT_REMOTE_PARTICIPANTS)
                    UserDialogs.Instance.Toast("La videollamada se ha interrumpido");
                End(false);
            });
        }

        void OnParticipantDisconnected(object room, object participant, int total)
        {
            if (total == 0)
                Device.BeginInvokeOnMainThread(() => End(true));
        }

        /// <summary>
        /// The user hangs up (Android's back key on the call's page).
        /// </summary>
        public void HangUp() => End(true);

        /// <summary>
        /// Stops listening, releases the audio device, leaves the room if still in it and returns
        /// to the chat.
        /// </summary>
        async void End(bool disconnect)
        {
            if (ended)
                return;
            ended = true;
            video.DisconnectedToRoomWithErrorEvent -= OnDisconnectedWithError;
            video.RoomParticipantDidDisconnectEvent -= OnParticipantDisconnected;
            if (started)
                video.StopAudioDevice();
            if (started && disconnect)
                video.Disconnect();
            await Navigation.PopAsync();
        }
    }
}
