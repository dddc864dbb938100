/*
 * Runs a patient's chat consultation as a chain of asynchronous steps. Start creates a room on the
 * server and fetches a token. The chat helper then builds a client, joins the channel and loads
 * earlier messages, each step started from the event handler of the step before. A failure at any
 * of these steps alerts the user and ends in LeaveChannel. Incoming items pass through AddContent,
 * which inserts them at the head of ContentList or holds them while the user is scrolled away. The
 * flags clientCreated, channelJoined and hasLeft record how far setup got, so LeaveChannel undoes
 * only what was done, and only once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.SimpleAudioPlayer;
using Rg.Plugins.Popup.Services;
using Solnovio.Shared;
using SolnoVio.AlertDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.MasterDetail;
using SolnoVio.Models;
using SolnoVio.Twilio;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.Chat
{
    /// <summary>
    /// Chat with a doctor. A room named after the patient's username is created on the server,
    /// the chat client joins its channel, and messages, members joining or leaving and video-call
    /// requests arrive through the chat helper's events. The newest item is first in ContentList.
    /// </summary>
    public class ChatViewModel : ViewModelMaster
    {
        readonly IOperations operServices = new Operations();
        /// <summary>
        /// PhotoPreviewViewModel sends photos through the helper returned by this same call. Every
        /// handler added in the constructor must be removed in LeaveChannel, or it keeps running
        /// after this chat has ended.
        /// </summary>
        readonly ITwilioChatHelper chatHelper = ChatTwilioManager.getTwilioChatHelperInstance();
        readonly User user;
        /// <summary>
        /// The server's name for the room, or the requested name when the server returns none;
        /// CreateChannel joins by this name.
        /// </summary>
        string roomName;
        /// <summary>
        /// Sid of the server room; LeaveChannel deletes the room by it. It stays null when room
        /// creation failed.
        /// </summary>
        string channelSid;
        /// <summary>
        /// Set at the start of LeaveChannel; it blocks a second teardown and any sending
        /// afterwards.
        /// </summary>
        bool hasLeft;
        /// <summary>
        /// Records whether the helper built a client, so that Shutdown runs only on a client that
        /// exists.
        /// </summary>
        bool clientCreated;
        /// <summary>
        /// Records whether the channel was joined, so that the helper leaves only a channel it
        /// entered.
        /// </summary>
        bool channelJoined;
        /// <summary>
        /// Kept so LeaveChannel can stop a call that is still ringing when the chat ends.
        /// </summary>
        IncomingCallPopup ringing;

        public ChatViewModel(INavigation navigation)
        {
            Navigation = navigation;
            // UserForChat wins when it is set. The chosen user's username serves as chat identity,
            // room name and the test for "my" messages and members.
            user = Melveto.Session.UserForChat ?? Melveto.Session.CurrentUser;

            // Handlers are attached before Start, because Start triggers the chain that raises
            // these events.
            chatHelper.ClientCreatedEvent += OnClientCreated;
            chatHelper.ChannelCreatedEvent += OnChannelCreated;
            chatHelper.LastMessagesEvent += OnLastMessages;
            chatHelper.MessageAddedEvent += OnMessageAdded;
            chatHelper.MemberJoinedEvent += OnMemberJoined;
            chatHelper.MemberLeftEvent += OnMemberLeft;
            chatHelper.ChannelDeletedEvent += OnChannelDeleted;

            // Start is async void, so the constructor returns before the room exists; the rest of
            // setup continues through the events.
            Start();
        }

        #region Properties
        /// <summary>
        /// Items shown in the list, newest first.
        /// </summary>
        public ObservableCollection<ChatContent> ContentList { get; } = new ObservableCollection<ChatContent>();

        /// <summary>
        /// Messages that arrived while the newest message was scrolled out of view; they are shown
        /// when the user taps the jump button.
        /// </summary>
        public Queue<ChatContent> DelayedChatContent { get; } = new Queue<ChatContent>();

        /// <summary>
        /// Starts true, so every item goes straight into the list until this is set false.
        /// </summary>
        bool lastMessageVisible = true;
        public const string LastMessageVisiblePropertyName = "LastMessageVisible";
        public bool LastMessageVisible
        {
            get { return lastMessageVisible; }
            set { lastMessageVisible = value; OnPropertyChanged(LastMessageVisiblePropertyName); }
        }

        bool showScrollTap;
        public const string ShowScrollTapPropertyName = "ShowScrollTap";
        public bool ShowScrollTap
        {
            get { return showScrollTap; }
            set { showScrollTap = value; OnPropertyChanged(ShowScrollTapPropertyName); }
        }

        int pendingMessageCount;
        public const string PendingMessageCountPropertyName = "PendingMessageCount";
        public int PendingMessageCount
        {
            get { return pendingMessageCount; }
            set { pendingMessageCount = value; OnPropertyChanged(PendingMessageCountPropertyName); }
        }

        /// <summary>
        /// Shown until a member other than the patient joins.
        /// </summary>
        string participantName = "Médico";
        public const string ParticipantNamePropertyName = "ParticipantName";
        public string ParticipantName
        {
            get { return participantName; }
            set { participantName = value; OnPropertyChanged(ParticipantNamePropertyName); }
        }

        /// <summary>
        /// True until another member joins. It turns true again when a leave brings the channel
        /// down to one member.
        /// </summary>
        bool isWaitingDoctor = true;
        public const string IsWaitingDoctorPropertyName = "IsWaitingDoctor";
        public bool IsWaitingDoctor
        {
            get { return isWaitingDoctor; }
            set { isWaitingDoctor = value; OnPropertyChanged(IsWaitingDoctorPropertyName); }
        }

        string textToSend;
        public const string TextToSendPropertyName = "TextToSend";
        public string TextToSend
        {
            get { return textToSend; }
            set { textToSend = value; OnPropertyChanged(TextToSendPropertyName); }
        }

        ICommand sendMessageCommand;
        public ICommand SendMessageCommand => sendMessageCommand ?? (sendMessageCommand = new Command(ExecuteSendMessage));

        ICommand attachCommand;
        public ICommand AttachCommand => attachCommand ?? (attachCommand = new Command(async () => await ExecuteAttach()));
        #endregion

        #region Start
        async void Start()
        {
            IsBusy = true;
            // Identity and room name are both the username, so each patient asks for a room of
            // their own.
            var request = new TwilioRequest { identity = user.username, uniqueName = user.username, type = "chat" };
            var room = await operServices.createTwilioRoom(request);
            // IsBusy is cleared before the alert, so the loading state does not sit under the
            // dialog.
            if (!room.success || room.data == null)
            {
                IsBusy = false;
                await FailToStart();
                return;
            }
            channelSid = room.data.sid;
            // Example: for username "p123", a server reply with an empty uniqueName gives roomName
            // "p123".
            roomName = string.IsNullOrEmpty(room.data.uniqueName) ? request.uniqueName : room.data.uniqueName;

            // The token is requested for the room name actually in use, which may differ from the
            // one requested.
            var token = await operServices.getTwilioToken(new TwilioRequest { identity = user.username, uniqueName = roomName, type = "chat" });
            // Busy ends here on both the success path and the failure path.
            IsBusy = false;
            if (!token.success || token.data == null || string.IsNullOrEmpty(token.data.token))
            {
                await FailToStart();
                return;
            }
            // Returns nothing; the outcome arrives through ClientCreatedEvent in OnClientCreated.
            chatHelper.CreateClient(token.data.token);
        }

        async Task FailToStart()
        {
            await UserDialogs.Instance.AlertAsync("No fue posible iniciar la consulta, intenta más tarde");
            // LeaveChannel(false) removes whatever was already created and closes the page.
            await LeaveChannel(false);
        }
        #endregion

        #region Chat events
        void OnClientCreated(object sender, ClientCreatedEventArgs e)
        {
            clientCreated = e.ClientCreated;
            // On success the next step is joining the channel named roomName. On failure the alert
            // and navigation run on the main thread.
            if (e.ClientCreated)
                chatHelper.CreateChannel(roomName);
            else
                Device.BeginInvokeOnMainThread(async () => await FailToStart());
        }

        void OnChannelCreated(object sender, ChannelCreatedEventArgs e)
        {
            // On success the earlier messages are requested, and they arrive in OnLastMessages.
            channelJoined = e.ChannelCreated;
            if (e.ChannelCreated)
                chatHelper.GetLastMessagesWithCount();
            else
                Device.BeginInvokeOnMainThread(async () => await FailToStart());
        }

        /// <summary>
        /// Earlier messages of the channel, oldest first; each goes in front of the one before.
        /// </summary>
        void OnLastMessages(object sender, LastMessagesEventArgs e)
        {
            // Example: earlier messages m1, m2, m3 are each inserted at index 0, which leaves the
            // list as m3, m2, m1.
            Device.BeginInvokeOnMainThread(() =>
            {
                foreach (var message in e.Messages)
                {
                    if (message.Type == MessageType.Attributes)
                        continue;
                    ContentList.Insert(0, new ChatContent { Type = ContentType.Message, Message = message });
                }
            });
        }

        void OnMessageAdded(object sender, MessageAddedEventArgs e)
        {
            var message = e.Message;
            // Attribute messages carry data for the app, not text for the user.
            if (message.Type == MessageType.Attributes)
                return;

            Device.BeginInvokeOnMainThread(async () =>
            {
                // Own messages bypass the scroll check in AddContent and always land in the list
                // at once.
                var isMine = message.Author == user.username;
                // Only a request from someone else opens the popup. The popup is kept in ringing
                // so LeaveChannel can silence it.
                if (message.Type == MessageType.Video)
                {
                    // The doctor's call request rings; answers and rejections are shown as text.
                    if (!isMine && message.Status == StatusType.REQUEST)
                        await PopupNavigation.Instance.PushAsync(ringing = new IncomingCallPopup(Navigation, ParticipantName, message.AvatarId));
                }
                // Video messages are listed too, after any popup has been pushed.
                AddContent(new ChatContent { Type = ContentType.Message, Message = message }, isMine);
            });
        }

        void OnMemberJoined(object sender, MemberJoinedEventArgs e)
        {
            // The patient's own join is not announced.
            if (e.Member.Identity == user.username)
                return;
            Device.BeginInvokeOnMainThread(() =>
            {
                // Example: identity "doc1" makes the header read "Dr. doc1".
                ParticipantName = "Dr. " + e.Member.Identity;
                IsWaitingDoctor = false;
                // Joins and leaves count as someone else's item, so they wait in the queue while
                // the user is scrolled away.
                AddContent(new ChatContent { Type = ContentType.Member, Member = e.Member }, false);
            });
        }

        void OnMemberLeft(object sender, MemberLeftEventArgs e)
        {
            // The patient's own leave is ignored, like the patient's own join.
            if (e.Member.Identity == user.username)
                return;
            Device.BeginInvokeOnMainThread(() =>
            {
                AddContent(new ChatContent { Type = ContentType.Member, Member = e.Member }, false);
                // Only the patient is left in the channel.
                if (e.TotalMembers <= 1)
                    IsWaitingDoctor = true;
            });
        }

        void OnChannelDeleted(object sender, ChannelDeletedEventArgs e)
        {
            // LeaveChannel(true) skips leaving the channel and deleting the room, and tells the
            // user that the consultation ended.
            if (e.ChannelDeleted)
                Device.BeginInvokeOnMainThread(async () => await LeaveChannel(true));
        }

        /// <summary>
        /// With the newest message on screen an item goes straight into the list; otherwise it
        /// waits in DelayedChatContent and the jump button shows how many wait. Sending a message
        /// brings everything waiting into the list first.
        /// </summary>
        void AddContent(ChatContent content, bool isMine)
        {
            // Example: A then B wait in the queue and the user sends C. A, then B, then C are each
            // inserted at 0, giving C, B, A, so order is kept newest first.
            if (LastMessageVisible || isMine)
            {
                while (DelayedChatContent.Count > 0)
                    ContentList.Insert(0, DelayedChatContent.Dequeue());
                ContentList.Insert(0, content);
                ShowScrollTap = false;
                PendingMessageCount = 0;
            }
            else
            {
                DelayedChatContent.Enqueue(content);
                // The badge count follows the queue size; a third waiting item shows 3.
                PendingMessageCount = DelayedChatContent.Count;
                ShowScrollTap = true;
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Nothing is added to ContentList here. The list grows only through the helper's events.
        /// </summary>
        void ExecuteSendMessage()
        {
            if (string.IsNullOrWhiteSpace(TextToSend) || hasLeft)
                return;
            // Surrounding spaces are dropped, so "  hola " is sent as "hola".
            chatHelper.SendMessage(TextToSend.Trim(), MessageType.Text.ToString());
            TextToSend = string.Empty;
        }

        /// <summary>
        /// Takes or picks a photo and shows it in PhotoPreviewPopup, which sends it.
        /// </summary>
        async Task ExecuteAttach()
        {
            // The choice comes back as the button text, so the comparisons below depend on these
            // exact strings.
            var option = await UserDialogs.Instance.ActionSheetAsync(null, "Cancelar", null, null,
                new string[] { "Tomar foto", "Seleccionar una foto" });
            if (option == null || option.Equals("Cancelar"))
                return;

            // Initialize runs before the camera or gallery is used.
            await CrossMedia.Current.Initialize();
            MediaFile file;
            if (option.Equals("Tomar foto"))
            {
                // The name is the clock ticks followed by usuarioId; ticks 1000 and id 42 give
                // "100042.png".
                file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    CompressionQuality = 10,
                    Directory = "Sample",
                    PhotoSize = PhotoSize.Small,
                    Name = DateTime.Now.Ticks + user.usuarioId + ".png"
                });
            }
            else
            {
                file = await CrossMedia.Current.PickPhotoAsync();
            }
            // A cancelled capture or pick gives null and ends here.
            if (file == null)
                return;

            // The popup uploads the photo and posts it as a media message.
            await PopupNavigation.Instance.PushAsync(new PhotoPreviewPopup(file));
        }

        /// <summary>
        /// A tapped photo opens full size.
        /// </summary>
        public async Task OnItemSelected(TwilioMessage message)
        {
            // A media message's body holds the stored photo's address, which is what the zoom
            // popup loads.
            if (message != null && message.Type == MessageType.Media && !string.IsNullOrEmpty(message.Body))
                await PopupNavigation.Instance.PushAsync(new PhotoZoomPopup(message.Body));
        }
        #endregion

        /// <summary>
        /// Ends the chat and closes the page. channelDeleted is true when the server ended the
        /// consultation; the patient closing the chat (false) leaves the channel and removes the
        /// room.
        /// </summary>
        public async Task LeaveChannel(bool channelDeleted)
        {
            // A start failure, a server deletion and the user closing the chat can all call this.
            // The flag is set before the first await, so a second call made during teardown
            // returns at once.
            if (hasLeft)
                return;
            hasLeft = true;

            // Handlers are removed first, so no event can add content or start another teardown
            // while this one runs.
            chatHelper.ClientCreatedEvent -= OnClientCreated;
            chatHelper.ChannelCreatedEvent -= OnChannelCreated;
            chatHelper.LastMessagesEvent -= OnLastMessages;
            chatHelper.MessageAddedEvent -= OnMessageAdded;
            chatHelper.MemberJoinedEvent -= OnMemberJoined;
            chatHelper.MemberLeftEvent -= OnMemberLeft;
            chatHelper.ChannelDeletedEvent -= OnChannelDeleted;

            // When the server deleted the channel there is nothing to leave or delete.
            if (!channelDeleted)
            {
                if (channelJoined)
                    chatHelper.LeaveChannel();
                if (!string.IsNullOrEmpty(channelSid))
                    await operServices.deleteTwilioRoom(channelSid);
            }
            // The client is shut down in both cases, as long as one was created.
            if (clientCreated)
                chatHelper.Shutdown();

            if (Device.RuntimePlatform == Device.Android)
                DependencyService.Get<IFullscreenFlag>().EnableFullscreenMode(false);
            if (RootPage.Instance != null)
                RootPage.Instance.IsGestureEnabled = true;

            // A call still ringing stops, and the popups over the chat close with it.
            if (ringing != null && !ringing.success)
            {
                // Once success is true the popup counts as finished, so it is not stopped again
                // here.
                ringing.success = true;
                ringing.Vibrate(false);
                CrossSimpleAudioPlayer.Current.Stop();
            }
            // PopAllAsync runs only when there is a popup to close.
            if (PopupNavigation.Instance.PopupStack.Count > 0)
                await PopupNavigation.Instance.PopAllAsync();

            // Only a server-side end is announced; the patient's own exit and a start failure
            // return without this alert.
            if (channelDeleted)
                await UserDialogs.Instance.AlertAsync("La consulta ha finalizado");
            // Every path that gets past the hasLeft check ends by closing the chat page.
            await Navigation.PopAsync();
        }
    }
}
