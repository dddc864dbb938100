/*
 * Builds the chat input bar in code as one horizontal row. The entry stretches to fill the width
 * and the two buttons keep their natural size. None of the bindings names a source, so they
 * resolve against the BindingContext the view inherits. Until that context has the named members,
 * the buttons have no command and the entry shows its placeholder.
 */
using Xamarin.Forms;

namespace SolnoVio.Pages.Chat.Partials
{
    /// <summary>
    /// Bottom bar of the chat: photo button, message entry and send button. It binds to the
    /// page's ChatViewModel (TextToSend, AttachCommand, SendMessageCommand).
    /// </summary>
    public class ChatInputView : ContentView
    {
        readonly Entry entry;

        public ChatInputView()
        {
            var attach = new Button
            {
                Text = "Foto",
                VerticalOptions = LayoutOptions.Center
            };
            attach.SetBinding(Button.CommandProperty, "AttachCommand");

            entry = new Entry
            {
                Placeholder = "Escribe un mensaje",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // Entry.Text binds two-way by default, so typing writes TextToSend and clearing it in
            // the view model empties the box.
            entry.SetBinding(Entry.TextProperty, "TextToSend");

            var send = new Button
            {
                Text = "Enviar",
                VerticalOptions = LayoutOptions.Center
            };
            send.SetBinding(Button.CommandProperty, "SendMessageCommand");

            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5),
                Spacing = 5,
                BackgroundColor = Color.White,
                Children = { attach, entry, send }
            };
        }

        /// <summary>
        /// Hides the keyboard.
        /// </summary>
        public void UnFocusEntry()
        {
            entry.Unfocus();
        }
    }
}
