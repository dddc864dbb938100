/*
 * Runs a live chat screen between the signed-in user and a remote participant through a
 * BotFramework ConversationManager. The constructor stacks three full-screen layers on one
 * RelativeLayout: the chat view, a waiting overlay, and a cancel-confirmation overlay whose
 * visibility is bound to the view model. OnAppearing starts a conversation and posts an opening
 * message. Messages_CollectionChanged then watches the message collection: the first usable
 * incoming message hides the waiting overlay, sets the bar title and loads the participant's
 * avatar, and later messages only scroll the list. Cancelling sends a closing message, ends the
 * conversation and shows a dialog that returns to a new RootPage, while the static FinishChat ends
 * the conversation and shows a rating dialog, both reaching the page through the static instance
 * field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Action = System.Action;
using BotFramework;
using BotFramework.UI;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.AlertDialogs;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.MasterDetail;
using SolnoVio.Models;
using SolnoVio.ViewModels;
using Newtonsoft.Json.Linq;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using ImageCircle.Forms.Plugin.Abstractions;

namespace SolnoVio.Pages.Chat
{
    /// <summary>
    /// Implements IPreviousStatus through OnFinishAsync and OnCancelAsync; FinishChat passes this
    /// page to CalificaDialog as one of its arguments.
    /// </summary>
    public class PageChat : ContentPage, IPreviousStatus
    {
        RelativeLayout bgLayout = new RelativeLayout();
        StackLayout sLNavigation = new StackLayout();
        /// <summary>
        /// The chat layer of bgLayout; RemoveChatInput takes it out once the chat is finished.
        /// </summary>
        public StackLayout chatInput;
        ListView MessageList;
        CustomEntry EntryText;
        /// <summary>
        /// False until the first usable incoming message arrives; it switches
        /// Messages_CollectionChanged from title and avatar parsing to plain auto-scrolling.
        /// </summary>
        bool readyToShow;
        /// <summary>
        /// Waiting overlay layered above the chat; it is hidden when readyToShow becomes true.
        /// </summary>
        ScrollView slWaiting;
        INavigation navigation;

        public Label LblBarTitle;
        public CircleImage imgProfile;

        public bool oncePhoto;

        /// <summary>
        /// Compared against incoming message text to recognise replies that mean nobody answered:
        /// this one by exact equality, msg_unableTalk by substring.
        /// </summary>
        public string msg_cantcommunicate = "Por el momento no nos pudimos comunicar con tu medico";
        public string msg_unableTalk = "Unfortunately we are currently unable to talk to you.";
        /// <summary>
        /// Reassigned by every constructor call, so it always points at the most recently built
        /// page; the static FinishChat and ScrollToLast act on it.
        /// </summary>
        public static PageChat instance;
        /// <summary>
        /// Null while no conversation is open; StartConversation sets it and EndConversation clears
        /// it, and most handlers branch on it.
        /// </summary>
        ConversationManager currentConversation;
        /// <summary>
        /// Set on the first cancel tap so repeated taps during the async work do not resend the
        /// closing message; it is not reset anywhere in this class.
        /// </summary>
        bool isCancel;

        public PageChat(INavigation navigation)

        {
            instance = this;
            this.navigation = navigation;
            NavigationPage.SetHasNavigationBar(this, false);
            Melveto.Session.wasChat = true;
            BackgroundColor = ColorManager.UXGray;
            BindingContext = new VMChat(navigation);
            chatInput = ChatBuilder();
            // Children added later are drawn on top, so the cancel overlay covers the waiting
            // overlay, which covers the chat; each layer is sized to the full screen.
            bgLayout.Children.Add(chatInput, Constraint.Constant(0), Constraint.Constant(0),
                Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));
            slWaiting = new ScrollView { Content = ScreenBuilder(new StackLayout()) };
            bgLayout.Children.Add(slWaiting, Constraint.Constant(0), Constraint.Constant(0),
                Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));
            bgLayout.Children.Add(ScreenBuilderCancel(), Constraint.Constant(0), Constraint.Constant(0),
                Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));
            bgLayout.Focused += (sender, e) => { e.VisualElement.Focus(); };


            BindingContext = new VMChat(this.navigation);

            Content = bgLayout;

            // Turns off the swipe gesture of the shared RootPage so its menu cannot be dragged
            // open over the chat.
            RootPage.Instance.IsGestureEnabled = false;
        }

        /// <summary>
        /// Fills the passed layout in place and returns it; the avatar and title are bound to
        /// SourceProfile and ParticipantName, so LoadPhoto can update them through the view model.
        /// </summary>
        public StackLayout NavigationBarBuilder(StackLayout layout)
        {
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.Orientation = StackOrientation.Horizontal;
            layout.BackgroundColor = ColorManager.UIKitAqua;
            var slComponents = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UIKitAqua,
                Orientation = StackOrientation.Horizontal
            };

            var tgrProfile = new TapGestureRecognizer();
            imgProfile = new CircleImage
            {
                Source =
                    "http://as01.epimg.net/betech/imagenes/2018/10/29/portada/1540844638_585946_1540848919_noticia_normal.jpg",
                BorderThickness = 1,
                BorderColor = ColorManager.UIKitPurple,
                HeightRequest = 40,
                WidthRequest = 40,
                Margin = new Thickness(10, 10, 0, 0),
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
            };
            // The binding overrides the literal Source above with the view model's SourceProfile
            // value.
            imgProfile.SetBinding(Image.SourceProperty, "SourceProfile");
            imgProfile.GestureRecognizers.Add(tgrProfile);

            LblBarTitle = new Label()
            {
                TextColor = Color.White,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 40,
                WidthRequest = 500
            };
            LblBarTitle.SetBinding(Label.TextProperty, "ParticipantName");

            slComponents.Children.Add(imgProfile);
            slComponents.Children.Add(LblBarTitle);

            layout.Children.Add(slComponents);

            return layout;
        }

        /// <summary>
        /// Shows a local placeholder first, then requests a clinic token, stores it in the session
        /// before GetChatPhoto is called, and fetches the participants of the current conversation
        /// ID. Only the first participant is used. It returns the photo response when there is at
        /// least one participant, otherwise null; a failed token request, a failed photo request or
        /// an empty list leaves the placeholder in place.
        /// </summary>
        public async Task<OperResult<JObject>> LoadPhoto()
        {
            imgProfile.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_btndoc.png");
            Operations operServices = new Operations();
            var getToken = await operServices.GetClinicsToken();
            if(getToken.success){
                Melveto.Session.tokenClinic = (string)getToken.data["access_token"];
                var res = await operServices.GetChatPhoto(BotFramework.ConversationManager.ConversationID);
                if (res.success)
                {
                    // Expects the participants under data.users in the response; a different shape
                    // throws here.
                    List<ChatParticipants> Chats = res.data["data"]["users"].ToObject<List<ChatParticipants>>();
                    if (Chats.Count > 0)
                    {
                        // With an empty avatar the placeholder stays, but the name is still set
                        // below. The avatar path is appended directly to Endpoints.bitrixHost, so
                        // AVATAR must carry any separator it needs.
                        if (!string.IsNullOrEmpty(Chats[0].AVATAR))
                        {
                            ((VMChat)BindingContext).SourceProfile = SolnoVio.Helpers.Endpoints.bitrixHost + Chats[0].AVATAR;
                            imgProfile.Source = SolnoVio.Helpers.Endpoints.bitrixHost + Chats[0].AVATAR;
                        }
                        ((VMChat)BindingContext).ParticipantName = Chats[0].NAME;
                        return res;
                    }
                }    
            }
            return null;
        }

        /// <summary>
        /// Builds the navigation bar, then a scroll view holding the message list and the input
        /// row, which has a text entry followed by camera, gallery and send icons.
        /// </summary>
        public StackLayout ChatBuilder()
        {
            var slChatRoot = new StackLayout();
            slChatRoot.BackgroundColor = ColorManager.UXGray;
            slChatRoot.Padding = new Thickness(0, 0, 0, 5);

            MessageList = new ListView()
            {
                HasUnevenRows = true,
                BackgroundColor = ColorManager.UXGray,
                SeparatorVisibility = SeparatorVisibility.None
            };
            // Each message is rendered by ActivityViewCell; HasUnevenRows lets every row size
            // itself to its content.
            MessageList.ItemTemplate = new DataTemplate(typeof(ActivityViewCell));
            MessageList.ItemTapped += OnItemTapped;
            var slMessageBox = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 0, 0, 10),
                Spacing = 10,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UIKitWhite
            };

            var tgrMic = new TapGestureRecognizer();
            // Despite its name this recognizer opens the gallery picker; AddPhoto is async void,
            // so the command returns at once.
            tgrMic.Command = new Command(() => { AddPhoto(); });
            var imgAddPhoto = new Image
            {
                HeightRequest = 18,
                WidthRequest = 25,
                Aspect = Aspect.AspectFit,
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_btn_picture.png")
            };
            imgAddPhoto.GestureRecognizers.Add(tgrMic);

            var tgrTakePhoto = new TapGestureRecognizer();
            tgrTakePhoto.Command = new Command(() => { TakePhoto(); });
            var imgTakePhoto = new Image
            {
                HeightRequest = 18,
                WidthRequest = 25,
                Aspect = Aspect.AspectFit,
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_btn_camera.png")
            };
            imgTakePhoto.GestureRecognizers.Add(tgrTakePhoto);

            // Screen width minus 130 leaves room for the three icons and the padding; on a
            // 375-wide screen the entry gets 245.
            EntryText = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                WidthRequest = Melveto.Screen.Width - 130,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry)),
                Placeholder = "Escribe tu mensaje aqui"
            };

            // Focusing the entry scrolls to the newest message, and the keyboard's return key
            // sends the text.
            EntryText.Focused += OnFocus;
            EntryText.Completed += SendMessage;

            var tgrSend = new TapGestureRecognizer();
            // SendMessage ignores its sender and arguments, so nulls are enough here.
            tgrSend.Command = new Command(() => { SendMessage(null, null); });
            var imgSend = new Image
            {
                HeightRequest = 20,
                WidthRequest = 24,
                Aspect = Aspect.AspectFit,
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_btn_send.png")
            };
            imgSend.GestureRecognizers.Add(tgrSend);

            slMessageBox.Children.Add(EntryText);
            slMessageBox.Children.Add(imgTakePhoto);
            slMessageBox.Children.Add(imgAddPhoto);
            slMessageBox.Children.Add(imgSend);

            slChatRoot.Children.Add(NavigationBarBuilder(sLNavigation));

            // The fixed height keeps the input row below the list, for example 667 - 100 = 567 on
            // a 667-high screen.
            var stackLayout = new StackLayout { HeightRequest = Melveto.Screen.Height - 100 };
            stackLayout.Children.Add(MessageList);
            stackLayout.Children.Add(slMessageBox);

            var slScroll = new ScrollView { Content = stackLayout };
            slScroll.BackgroundColor = ColorManager.UXGray;
            // Any scroll of the chat area hides the keyboard.
            slScroll.Scrolled += (object sender, ScrolledEventArgs e) =>
            {
                Implementations.Accesibility.HideKeyboard();
            };
            slChatRoot.Children.Add(slScroll);
            return slChatRoot;
        }

        void OnFocus(object sender, FocusEventArgs e)
        {
            ScrollToLast();
        }

        /// <summary>
        /// Builds the waiting overlay. The StackLayout argument is replaced by a new one, so
        /// whatever the caller passes is not used; the Cancel button runs the view model's
        /// CommandCancel.
        /// </summary>
        View ScreenBuilder(StackLayout slRoot)
        {
            slRoot = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ColorManager.UIKitAqua,
                Spacing = 20,
                Padding = new Thickness(30),
            };
            var lblMessage = new Label
            {
                Text = "En breve un médico se pondrá en contacto contigo",
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
            };
            var progressIndicator = new ActivityIndicator
            {
                Color = Color.White,
                WidthRequest = 200,
                Scale = 3,
                IsRunning = true,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            var lblWaitMessage = new Label
            {
                Text = "Espera un momento por favor...",
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.EndAndExpand,
            };
            var btnCancel = new Button
            {
                Text = "Cancelar",
                HeightRequest = 35,
                WidthRequest = 200,
                TextColor = ColorManager.UIKitAqua,
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
            };

            btnCancel.SetBinding(Button.CommandProperty, "CommandCancel");

            slRoot.Children.Add(lblMessage);
            slRoot.Children.Add(progressIndicator);
            slRoot.Children.Add(lblWaitMessage);
            slRoot.Children.Add(btnCancel);

            return slRoot;
        }

        /// <summary>
        /// Builds a dimmed layer (black at 60% opacity) with a centred white card, shown or hidden
        /// through the view model's IsVisibleCancelLayout.
        /// </summary>
        public StackLayout ScreenBuilderCancel()
        {
            var slBack = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.6),
                Spacing = 20,
            };
            slBack.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "IsVisibleCancelLayout");
            var slRoot = new StackLayout()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };
            var Container = new Frame
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 20,
                BackgroundColor = Color.White,
            };
            var content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            var lblTitle = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans =
              {
                new Span {Text = "¿Estas seguro de que ya no quieres la asistencia médica? \n", ForegroundColor = ColorManager.UIKitGray,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                }
              }
                }
            };
            var btnConfirm = new Button
            {
                Text = "Esperar por el médicoqwertyui",
                HeightRequest = 35,
                WidthRequest = 200,
                TextColor = Color.White,
                BackgroundColor = ColorManager.UIKitAqua,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(20),
            };
            // Keeping the wait option is handled by the view model's CommandWait.
            btnConfirm.SetBinding(Button.CommandProperty, "CommandWait");

            var lblCancel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = "Cancelar contacto médico",
                TextColor = Color.Black,
                HeightRequest = 40,
                VerticalOptions = LayoutOptions.EndAndExpand,
                FontAttributes = FontAttributes.Bold,
            };
            var tgrCancelComms = new TapGestureRecognizer();
            // Cancel flow: with an open conversation it sends a closing message and ends it, which
            // also registers the service. Either way it marks the session as cancelled and shows
            // the cancel dialog.
            tgrCancelComms.Command = new Command(async () =>
            {
                if (!isCancel)
                {
                    isCancel = true;
                    if (currentConversation != null)
                    {
                        // Sent before EndConversation because that call sets currentConversation
                        // to null.
                        await currentConversation.SendMessage(new BotFramework.Message
                        { Text = "El usuario ha cerrado la conversación" });
                        await EndConversation();
                    }
                    Melveto.Session.CanceledChat = true;
                    await ShowCancelPop();

                }
            });

            lblCancel.GestureRecognizers.Add(tgrCancelComms);
            content.Children.Add(lblTitle);
            content.Children.Add(btnConfirm);
            content.Children.Add(lblCancel);
            Container.Content = content;
            slRoot.Children.Add(Container);

            slBack.Children.Add(slRoot);
            return slBack;
        }

        /// <summary>
        /// Starts a conversation when none is open and ends it otherwise; exceptions are caught
        /// here so they do not escape the async void handler.
        /// </summary>
        private async void StartStopConversation(object sender, EventArgs e)
        {
            try
            {
                if (currentConversation == null)
                    await StartConversation();
                else
                    await EndConversation();
            }
            catch (Exception ex)
            {
                foreach (var error in ex.Data)
                {
                    var item = (System.Collections.DictionaryEntry)error;
                }
            }
        }

        /// <summary>
        /// Waits 100 ms, then starts a conversation only if none is open, so showing the page again
        /// does not restart it.
        /// </summary>
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            await Task.Delay(100);
            if (currentConversation == null)
            {
                await StartConversation();

                // StartConversation can return without a conversation (offline or failed start);
                // the NullReferenceException from SendMessage then ends up in this empty catch.
                try
                {
                    await currentConversation.SendMessage(new BotFramework.Message { Text = "Paciente esperando consulta" });
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns early after an alert when offline. Otherwise it opens a conversation under the
        /// full name (nombre, apPaterno and apMaterno joined by spaces), with ehtId as the user ID
        /// and App.conversationKey. Card-action and collection handlers are wired only on success,
        /// and any exception just shows a toast, leaving currentConversation null.
        /// </summary>
        async Task StartConversation()
        {
            var factory = new ServicesFactory();
            try
            {
                if (!await factory.IsConnected())
                {
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Precauión",
                        MelvetoException.NoConection.Message, "Aceptar");
                    return;
                }
                var userName = Melveto.Session.UserForChat.ehtId;
                currentConversation = await ConversationManager.StartConversation(
                    Melveto.Session.UserForChat.nombre + " " + Melveto.Session.UserForChat.apPaterno + " " + Melveto.Session.UserForChat.apMaterno,
                    App.conversationKey,
                    userName,
                    true
                    );

                currentConversation.CardActionTapped = HandleCardActionTapped;

                // Binds the list to the live message collection, so new messages appear without
                // copying.
                MessageList.ItemsSource = currentConversation.Conversation.Messages;

                currentConversation.Conversation.Messages.CollectionChanged += Messages_CollectionChanged;
            }
            catch (Exception)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Por el momento no nos pudimos comunicar con tu medico");
            }
        }

        /// <summary>
        /// Runs after every change to the message collection and looks only at the newest message.
        /// Before readyToShow it parses that message for the participant name and decides whether
        /// the waiting overlay can be hidden; after that it only scrolls.
        /// </summary>
        private void Messages_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var ActivityArray = currentConversation.Conversation.Messages;
            var lastItem = ActivityArray.LastOrDefault();

            try
            {
                if (readyToShow)
                {
                    if (lastItem != null)
                    {
                        // UI work is posted to the main thread whatever thread raised the
                        // collection event.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            MessageList.ScrollTo(lastItem, ScrollToPosition.End, false);
                        });
                    }
                }
                else
                {
                    if (lastItem != null)
                    {
                        // Replies saying nobody could answer keep the waiting overlay up.
                        if (Equals(lastItem.Text, msg_cantcommunicate) || lastItem.Text.Contains(msg_unableTalk))
                        {
                            lastItem = null;
                            return;
                        }
                        // The name is the third piece between asterisks: "**Name:**\n\nHola"
                        // splits into "", "", "Name:", "", "\n\nHola", so the title becomes
                        // "Name".
                        var cadenas = lastItem.Text.Split('*');
                        if (cadenas.Length > 2)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                LblBarTitle.Text = cadenas[2].Replace(":", "");
                            });
                        }
                        // Strips the bold header from incoming text by skipping the first newline
                        // and the character after it: in "**Name:**\n\nHola" the newline is at
                        // index 9, so the text from index 11 is "Hola".
                        if (!lastItem.IsFromMe)
                            if (lastItem.Text.Contains("**"))
                                lastItem.Text = lastItem.Text.Substring(lastItem.Text.IndexOf("\n") + 2);
                        // Checked again because the header strip may have changed the text.
                        if (!Equals(lastItem.Text, msg_cantcommunicate) && !lastItem.Text.Contains(msg_unableTalk))
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // LoadPhoto is started without awaiting, and its result is
                                // discarded.
                                LoadPhoto();
                            });
                            slWaiting.IsVisible = false;
                            // From here on, new messages only trigger scrolling.
                            readyToShow = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions such as a message with null Text are only logged to the console.
                Console.WriteLine("error conversacion " + ex.Message);
            }
        }

        /// <summary>
        /// Removes only the chat layer, leaving the overlays, and moves focus to the background
        /// layout.
        /// </summary>
        public void RemoveChatInput()
        {
            bgLayout.Children.Remove(chatInput);
            bgLayout.Focus();
        }

        /// <summary>
        /// Static entry point that acts on the current instance on the main thread. EndConversation
        /// runs registerService, which sets serviceId to "6", so the int.Parse below reads 6. The
        /// rating dialog is pushed before the chat input is removed.
        /// </summary>
        public static void FinishChat()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                instance.MessageList.Focus();
                await instance.EndConversation();

                await PopupNavigation.Instance
                .PushAsync(new CalificaDialog(instance.Navigation, int.Parse(Melveto.Session.CurrentUser.serviceId),
                    instance, "Tu opinión nos importa",
                    "¿Que tan eficiente fue nuestro servicio de asistencia médica?",
                    Melveto.Session.UserForChat.membresiaId), true);
                instance.RemoveChatInput();
            });
        }

        /// <summary>
        /// Shows the cancellation notice, then attaches a tap handler to its button that closes the
        /// popup and replaces MainPage with a new RootPage.
        /// </summary>
        async Task ShowCancelPop()
        {
            var mg = new InfoGeneralDialog("Contacto médico cancelado",
                "Nos preocupamos por ti, no dudes en contactar nuestra asistencia médica en caso de necesitarla",
                null, "Entendido", Navigation);
            await PopupNavigation.Instance.PushAsync(mg, true);

            var tgrBtnRegister = new TapGestureRecognizer();
            tgrBtnRegister.Command = new Command(async () =>
            {
                await PopupNavigation.Instance.PopAsync(true);
                Xamarin.Forms.Application.Current.MainPage = new RootPage();
            });
            mg.button1.GestureRecognizers.Add(tgrBtnRegister);
        }

        /// <summary>
        /// Only OpenUrl actions are handled; the action value must be an absolute URI, or the Uri
        /// constructor throws.
        /// </summary>
        private void HandleCardActionTapped(BotFramework.CardAction action)
        {
            if (action.Type == CardActionType.OpenUrl)
            {
                Device.OpenUri(new Uri(action.Value));
            }
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            var activity = (BotActivity)e.Item;
        }

        /// <summary>
        /// Does nothing when no conversation is open. The service is registered before the
        /// conversation ends; then the card handler is detached, the field is cleared and the list
        /// is emptied.
        /// </summary>
        public async Task EndConversation()
        {
            if (currentConversation != null)
            {
                await registerService();
                await currentConversation.EndConversation();
                currentConversation.CardActionTapped = null;
                currentConversation = null;

                MessageList.ItemsSource = null;
            }
        }

        /// <summary>
        /// Alerts when offline and ignores blank or whitespace-only text. Otherwise it sends the
        /// text, clears the entry and refocuses it so the keyboard stays up for the next message.
        /// </summary>
        async void SendMessage(object sender, EventArgs e)
        {
            var factory = new ServicesFactory();
            if (!await factory.IsConnected())
            {
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Precaución",
                    MelvetoException.NoConection.Message, "Aceptar");
            }
            else
            {
                string text = EntryText.Text;
                if (string.IsNullOrWhiteSpace(EntryText.Text))
                    return;

                await currentConversation.SendMessage(new BotFramework.Message { Text = text });
                EntryText.Text = "";
                EntryText.Focus();
            }
        }

        /// <summary>
        /// When no conversation is open, it starts one alongside the gallery picker and waits for
        /// it only after a photo is chosen. The MIME type is built from the file extension:
        /// "IMG_1.jpg" gives "image/jpg". The loading indicator closes when the using block ends.
        /// Permission errors show a toast, and other errors are dropped.
        /// </summary>
        async void AddPhoto()
        {
            Task startTask = null;

            if (currentConversation == null)
            {
                startTask = StartConversation();
            }

            try
            {
                MediaFile photo = await CrossMedia.Current.PickPhotoAsync();

                if (startTask?.IsCompleted == false)
                {
                    await startTask;
                }

                if (photo != null)
                {
                    var filename = Path.GetFileName(photo.Path);
                    var extension = Path.GetExtension(photo.Path).TrimStart('.');
                    var type = "image/" + extension;

                    using (Acr.UserDialogs.UserDialogs.Instance.Loading(""))
                    {
                        Stream stream = photo.GetStream();
                        await currentConversation.UploadAttachment(filename, type, stream, filename);
                        return;
                    }
                }
            }
            catch (Plugin.Media.Abstractions.MediaPermissionException)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Los permisos son requeridos");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Newest message scrolled to on non-iOS platforms; used as the scroll target when no
        /// conversation is open.
        /// </summary>
        static BotActivity lastElementAdded;

        /// <summary>
        /// With a conversation open on platforms other than iOS, it scrolls to the newest message
        /// and remembers it; on iOS that branch does nothing. Without a conversation it scrolls
        /// back to the remembered message, if there is one. Each scroll is wrapped in BeginRefresh
        /// and EndRefresh.
        /// </summary>
        public static void ScrollToLast()
        {
            if (instance.currentConversation != null)
            {
                Device.BeginInvokeOnMainThread((Action)(() =>
                {
                    if (instance == null)
                        return;
                    if (Device.RuntimePlatform != "iOS")
                    {
                        instance.MessageList.BeginRefresh();
                        var lastItem = instance.currentConversation.Conversation.Messages.LastOrDefault();
                        instance.MessageList.ScrollTo(lastItem, ScrollToPosition.End, true);
                        instance.MessageList.EndRefresh();

                        lastElementAdded = lastItem;
                        instance.Focus();
                    }
                }));
            }
            else
            {
                if (lastElementAdded != null)
                {
                    Device.BeginInvokeOnMainThread((Action)(() =>
                        {
                            if (instance == null)
                                return;
                            instance.MessageList.BeginRefresh();
                            var lastItem = lastElementAdded;
                            instance.MessageList.ScrollTo(lastItem, ScrollToPosition.End, true);
                            instance.MessageList.EndRefresh();

                            instance.Focus();
                        }
                    ));
                }
            }
        }

        /// <summary>
        /// Same flow as AddPhoto but with the camera: a medium-size photo at quality 60, saved to
        /// the album. Every exception, not only permission errors, shows the permissions toast.
        /// </summary>
        async void TakePhoto()
        {
            Task startTask = null;

            if (currentConversation == null)
            {
                startTask = StartConversation();
            }

            try
            {
                StoreCameraMediaOptions options = new StoreCameraMediaOptions();
                options.SaveToAlbum = true;
                options.PhotoSize = PhotoSize.Medium;
                options.CompressionQuality = 60;

                MediaFile photo = await CrossMedia.Current.TakePhotoAsync(options);

                if (startTask?.IsCompleted == false)
                {
                    await startTask;
                }

                if (photo != null)
                {
                    var filename = Path.GetFileName(photo.Path);
                    var extension = Path.GetExtension(photo.Path).TrimStart('.');
                    var type = "image/" + extension;

                    using (Acr.UserDialogs.UserDialogs.Instance.Loading(""))
                    {
                        await currentConversation.UploadAttachment(filename, type, photo.GetStream(), filename);
                        return;
                    }
                }
            }
            catch (Exception)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Los permisos son requeridos");
            }
        }

        /// <summary>
        /// Stamps the current user with the rating question and service ID "6", registers service 6
        /// for the chat user's membership while a loading indicator shows, then writes the user
        /// back to the session and marks the chat as done.
        /// </summary>
        async Task registerService()
        {
            var currentUser = Melveto.Session.CurrentUser;
            currentUser.rateService = "¿Qué tan eficiente fue nuestro servicio de asistencia médica?";
            currentUser.serviceId = "6";
            using (Acr.UserDialogs.UserDialogs.Instance.Loading(" "))
            {

                await new Operations().RegisterService(int.Parse(currentUser.serviceId), Melveto.Session.UserForChat.membresiaId);
            }
            Melveto.Session.CurrentUser = currentUser;
            Melveto.Session.wasChat = true;
        }

        /// <summary>
        /// Closes the top popup and restarts navigation from a new RootPage.
        /// </summary>
        public async Task OnFinishAsync(object obj = null)
        {
            await PopupNavigation.Instance.PopAsync(true);
            Xamarin.Forms.Application.Current.MainPage = new RootPage();
        }

        /// <summary>
        /// Cancelling needs no action here, so an already completed task is returned.
        /// </summary>
        public Task OnCancelAsync(object obj = null, int status = 0)
        {
            return Task.CompletedTask;
        }
    }
}
