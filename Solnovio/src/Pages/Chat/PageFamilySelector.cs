/*
 * Builds, in code, a profile picker that asks who a chat consultation is for. The screen shows a
 * highlighted row for the account holder followed by a list of family members. The page's binding
 * context is a VMFamilySelector, and the owner row's tap command, photo and name, plus the list's
 * items and selection, all bind by name to that view model. The master-detail swipe gesture is off
 * while the page is shown and is turned back on when the back button is pressed.
 */
using System;
using System.Collections.ObjectModel;
using SolnoVio.CellViews;
using SolnoVio.Helpers;
using SolnoVio.ViewModels.Chat;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace SolnoVio.Pages.Chat
{
    public class PageFamilySelector : ContentPage
    {
        /// <summary>
        /// Path used for the list's ItemsSource binding; it is resolved against the binding
        /// context, the view model, rather than this page.
        /// </summary>
        public const String SourceListFamilyPropertyName = "SourceListFamily";

        /// <summary>
        /// Backing field for SourceListFamily; it starts as an empty collection, so the getter
        /// never returns null unless a caller assigns null.
        /// </summary>
        private ObservableCollection<JObject> sourceListFamily = new ObservableCollection<JObject>();

        public PageFamilySelector(INavigation navigation)
        {
            Title = "Perfil";
            // The binding context must be set before ScreenBuilder runs, because the ListView
            // copies this.BindingContext when it is created; the other controls inherit it through
            // the page.
            BindingContext = new VMFamilySelector(this.Navigation);
            this.Content = ScreenBuilder();

            MasterDetail.RootPage.Instance.IsGestureEnabled = false;
        }

        protected override bool OnBackButtonPressed()
        {
            // Turns the swipe gesture back on as the page is left by the back button, undoing the
            // change made in the constructor.
            MasterDetail.RootPage.Instance.IsGestureEnabled = true;
            return base.OnBackButtonPressed();
        }

        public ObservableCollection<JObject> SourceListFamily {
            get
            {
                return this.sourceListFamily;
            }
            set
            {
                this.sourceListFamily = value;
            }
        }

        public StackLayout ScreenBuilder()
        {
            StackLayout stackLayout = new StackLayout()
            {
                Padding = 20,
                Spacing = 10,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
            };

            Label labelQuestion = new Label()
            {
                Text = "Selecciona para quien es la consulta",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UIKitAqua,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Subtitle, typeof(Label)),
                VerticalOptions = LayoutOptions.Start
            };

            StackLayout stackOwner = new StackLayout()
            {
                Padding = new Thickness(0, 10, 10, 10),
                Spacing = 10,
                Orientation = StackOrientation.Horizontal,
            };

            TapGestureRecognizer tapCommandOwner = new TapGestureRecognizer();
            // Tapping anywhere in the owner row runs the view model's CommandOwner.
            tapCommandOwner.SetBinding(TapGestureRecognizer.CommandProperty, "CommandOwner");
            stackOwner.GestureRecognizers.Add(tapCommandOwner);


            // A 4-unit-wide aqua strip on the left edge of the owner row marks it apart from the
            // list rows.
            BoxView boxViewOwner = new BoxView() { BackgroundColor = ColorManager.UIKitAqua, WidthRequest = 4 };

            ImageCircle.Forms.Plugin.Abstractions.CircleImage imageOwner = new ImageCircle.Forms.Plugin.Abstractions.CircleImage()
            {
                BorderThickness = 1,
                BorderColor = ColorManager.UIKitPurple,
                HeightRequest = 40,
                WidthRequest = 40,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center
            };

            // The owner photo comes from the view model's SourcePhotoUser, and the owner name
            // below it from TextName; the "Titular" label stays fixed.
            imageOwner.SetBinding(ImageCircle.Forms.Plugin.Abstractions.CircleImage.SourceProperty, "SourcePhotoUser");

            StackLayout stackTextOwner = new StackLayout();

            Label labelNameOwner = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            };

            labelNameOwner.SetBinding(Label.TextProperty, "TextName");

            Label labelOwner = new Label()
            {
                Text = "Titular",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = ColorManager.UIKitGray,
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
            };

            stackTextOwner.Children.Add(labelNameOwner);
            stackTextOwner.Children.Add(labelOwner);

            stackOwner.Children.Add(boxViewOwner);
            stackOwner.Children.Add(imageOwner);
            stackOwner.Children.Add(stackTextOwner);

            // Zero padding lets the aqua strip sit flush against the frame border.
            Frame frameOwner = new Frame()
            {
                BorderColor = ColorManager.UXGray,
                Padding = 0,
                HasShadow = false,
                Content = stackOwner
            };

            StackLayout stackLayoutListView = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 280
            };

            ListView listViewFamilys = new ListView()
            {
                BindingContext = this.BindingContext,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = new DataTemplate(typeof(VCellFamilySelector)),
                SeparatorVisibility = SeparatorVisibility.Default,
                RowHeight = 60
            };

            listViewFamilys.SetBinding(ListView.ItemsSourceProperty, new Binding(PageFamilySelector.SourceListFamilyPropertyName, BindingMode.TwoWay));
            // SelectedItem is bound two-way to SelectedFamily, so the view model gets the tapped
            // member before the handler below clears it.
            listViewFamilys.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedFamily", BindingMode.TwoWay));
            listViewFamilys.ItemSelected += (sender, e) =>
            {
                var listView = (sender as ListView);
                // Setting SelectedItem to null raises ItemSelected again with a null item; this
                // return stops that second call from doing anything more.
                if (e.SelectedItem == null)
                {
                    return;
                }
                // Clearing the selection removes the highlight and lets the same member be tapped
                // again; through the two-way binding, SelectedFamily also becomes null.
                listView.SelectedItem = null;
            };
            stackLayoutListView.Children.Add(listViewFamilys);

            stackLayout.Children.Add(labelQuestion);
            stackLayout.Children.Add(frameOwner);
            stackLayout.Children.Add(stackLayoutListView);

            return stackLayout;
        }
    }
}
