/*
 * A chat navigation bar whose close tap makes the bound ChatViewModel leave its channel.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolnoVio.ViewModels.Chat;

namespace SolnoVio.Pages.Chat.Partials
{
    public partial class NavigationBarView : ContentView
    {

        public NavigationBarView()
        {
            InitializeComponent();
        }
        public void OnCloseTapped(Object sender, EventArgs e)
        {
            // The view model comes from the grandparent's binding context, not this view's own.
            var loader = (((BindableObject)this.Parent.Parent).BindingContext as ChatViewModel);   
            loader.LeaveChannel(false);
        }
    }
}
