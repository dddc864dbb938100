/*
 * Turns taps on this view into a call to the ActionHandler of the CardAction bound to it.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BotFramework.UI
{
    public partial class ChatButton : ContentView
    {
        public bool IsFromMe { get; set; }

        public ICommand TapCommand { get; private set; }

        public ChatButton()
        {
            this.InitializeComponent();

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(TapCommand));

            this.TapCommand = new Command(t => this.HandleTap(t));
            this.GestureRecognizers.Add(tap);

            // Points the recognizer at this view, so the TapCommand binding resolves here and not
            // against the CardAction in the view's own BindingContext.
            tap.BindingContext = this;
        }

        private void HandleTap(object arg)
        {
            var da = this.BindingContext as CardAction;
            // Does nothing if the context is not a CardAction or it has no handler.
            da?.ActionHandler?.HandleTap(da);
        }
    }
}
