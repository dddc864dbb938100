/*
 * Backs an incoming video call screen: it picks the caller's profile image and exposes answer and
 * reject commands. Both commands send a chat message with a video status through the Twilio chat
 * helper. Answering also opens the video call page on the same navigation stack.
 */
using System;
using System.Windows.Input;
using Solnovio.Shared;
using SolnoVio.Helpers;
using SolnoVio.Models;
using SolnoVio.Pages.VideoCall;
using SolnoVio.Twilio;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.VideoCall
{
	public class IncomingCallVideoModel : ViewModelMaster
	{
        INavigation Navigation;
        public ICommand OnAnswerCallCommand { get; set; }
        public ICommand OnRejectCallCommand { get; set; }
        /// <summary>
        /// Fetched through the static getter as a field initializer, before the constructor body
        /// runs.
        /// </summary>
        private ITwilioChatHelper twilioChatHelper { get; set; } = ChatTwilioManager.getTwilioChatHelperInstance();
        public IncomingCallVideoModel(Xamarin.Forms.INavigation navigation, string imageUrl)
        {
            Navigation = navigation;
            OnAnswerCallCommand = new Command(AnswerCall);
            OnRejectCallCommand = new Command(RejectCall);
            // A null or empty URL falls back to the named default image.
            ImageProfile = (imageUrl != null && !imageUrl.Equals("")) ? imageUrl : "img_solnovio_menu_user";
            // The setter raises no change notification, so the constructor raises it by hand for
            // bindings.
            OnPropertyChanged(ImageProfilePropertyname);
        }

        public const string ImageProfilePropertyname = "ImageProfile";
        string imageProfile;
        public string ImageProfile
        {
            get
            {
                return imageProfile;
            }
            set
            {
                imageProfile = value;
            }
        }

        async void AnswerCall()
        {
            // The accepted status is sent before the call page is pushed.
            twilioChatHelper.SendMessage("Videollamda aceptada", "Video", StatusType.ACCEPTED);
            await Navigation.PushAsync(new PageVideoCall(this.Navigation));
        }

        public void RejectCall()
        {
            // Only the rejected status is sent; nothing navigates here.
            twilioChatHelper.SendMessage("Videollamda rechazada", "Video", StatusType.REJECTED);
        }
    }
}
