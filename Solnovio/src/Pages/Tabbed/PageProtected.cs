/*
 * Covers the page with a "join the club" prompt each time it appears for a user without a
 * membership id. OnAppearing saves the current Content. When membresiaId is empty, null or the
 * literal "NULL", setAlert stacks that content and a dimmed overlay card in a RelativeLayout, and
 * OnDisappearing puts the saved content back. The card either pushes PagePlans or, through
 * "Continuar gratis", sends the user home through the parent PageMenuTabbed or RootPage.
 * JoinMessage is read whenever the overlay is built, so it must be set before the page appears.
 */
using System;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.MasterDetail;
using Xamarin.Forms;

namespace SolnoVio.Pages.Tabbed
{
    public class PageProtected : ContentPage
    {
        /// <summary>
        /// Holds the content as it was when the page last appeared, and OnDisappearing restores it.
        /// </summary>
        View oldContent;
        View alert;

        public String JoinMessage = "";

        /// <summary>
        /// The same wrapper is reused on every appearance.
        /// </summary>
        RelativeLayout bgLayout = new RelativeLayout();
        public PageProtected()
        {
            
        }

        public void setAlert(){

            bgLayout.Children.Clear();
            // The original content is added first and sized to the screen height minus 81. The
            // overlay added after it covers the full screen and is drawn on top.
            bgLayout.Children.Add(Content, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height-81));
            alert = ScreenBuilderJoinClub();
            bgLayout.Children.Add(alert, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(Melveto.Screen.Width), Constraint.Constant(Melveto.Screen.Height));
            // Replaces Content. OnDisappearing puts back the saved content, and this wrapper is
            // emptied before it is filled again.
            this.Content = bgLayout;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var user = Melveto.Session.CurrentUser;

            // Must be saved before setAlert runs, because setAlert replaces Content with the
            // wrapper. Saving afterwards would store the wrapper and lose the real content on
            // restore. On later appearances Content has already been restored, so the same view is
            // saved again.
            oldContent = Content;

            // Assumes CurrentUser is not null. The literal string "NULL" is treated the same as a
            // missing membership.
            if(string.IsNullOrEmpty(user.membresiaId)|| user.membresiaId == "NULL" ){
                setAlert();
            }

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            Content = oldContent;

        }
        public StackLayout ScreenBuilderJoinClub()
        {

            // A backdrop of 60% black that fills the overlay and centres the card.
            StackLayout slMain = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.6),
                IsVisible = true,
            };


            StackLayout content = new StackLayout {
                VerticalOptions = LayoutOptions.CenterAndExpand, 
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 10
            };

              
            // The card is 75% of the screen width, with rounded corners and a white background.
            Frame card = new Frame
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Melveto.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White,
            };

            StackLayout cardContent = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };

            Label lblMessage = new Label
            {
               
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString {
                    Spans = {
                        new Span
                        {
                            Text = "¿Aún no eres parte de solnovio?\n",
                            ForegroundColor = ColorManager.UIKitAqua,
                            FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                        }
                    }
                }
            };


            Label lblJoinMessage = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = JoinMessage,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            TapGestureRecognizer joinTouch = new TapGestureRecognizer();
            // Pushes the plans page onto this page's navigation stack.
            joinTouch.Tapped += async (s, e) =>
            {
                await Navigation.PushAsync(new SolnoVio.Pages.Plans.PagePlans());
            };

            StackLayout joinNow = UI.CreateCustomOptions("¡Únete al club!", null, default(Color), 44);
            joinNow.GestureRecognizers.Add(joinTouch);

            Label butClose = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = "Continuar gratis",
                TextColor = ColorManager.UIKitGray
            };
            TapGestureRecognizer backTouch = new TapGestureRecognizer();
            // A page hosted directly as a tab asks its PageMenuTabbed to show the home tab. Any
            // other placement is cast to RootPage two levels up, and the cast throws if the
            // grandparent is anything else.
            backTouch.Tapped += (s, e) =>
            {
                if (this.Parent is PageMenuTabbed)
                {
                    ((PageMenuTabbed)this.Parent).moveAtHome();
                }
                else
                {
                    ((RootPage)this.Parent.Parent).setHome();
                }


            };
            butClose.GestureRecognizers.Add(backTouch);

            cardContent.Children.Add(lblMessage);
            cardContent.Children.Add(lblJoinMessage);
            cardContent.Children.Add(joinNow);
            cardContent.Children.Add(butClose);
            card.Content = cardContent;

            content.Children.Add(card);
            slMain.Children.Add(content);

            return slMain;
        }
                                                  

     
        /// <summary>
        /// Performs the same action as the join tap in ScreenBuilderJoinClub.
        /// </summary>
        private async void MTappedJoin(object s, EventArgs e)
        {
            await Navigation.PushAsync(new SolnoVio.Pages.Plans.PagePlans());
        }

        /// <summary>
        /// Performs the same parent-based navigation home as the close tap in
        /// ScreenBuilderJoinClub.
        /// </summary>
        void MTappedexit(object s, EventArgs e)
        {
            if (this.Parent is PageMenuTabbed)
            {
                ((PageMenuTabbed)this.Parent).moveAtHome();
            }
            else
            {
                ((RootPage)this.Parent.Parent).setHome();
            }
         }

    }
}
