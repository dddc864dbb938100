using SolnoVio.CellViews;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Pages.Family;
using SolnoVio.Pages.HealthSurvey;
using SolnoVio.ViewModels.Protocol;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Xam.Plugin.TabView;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SolnoVio.Pages.Protocol
{
    public class PageProtocol : ContentPage, INotifyCollectionChanged
    {
        /// <summary>
        /// Becomes true only after the first appearance that finds a membership id, so that setup
        /// runs once; without a membership the check repeats on every appearance.
        /// </summary>
        bool isLoaded;
        /// <summary>
        /// Stays null until ScreenBuild runs, because ScreenBuilder creates it there.
        /// </summary>
        public TabViewControl tabView;
        /// <summary>
        /// Root container and page content; the tab area and the custom navigation bar are both
        /// placed in it at the origin.
        /// </summary>
        RelativeLayout bgLayout;
        /// <summary>
        /// Created in the constructor so OnAppearing can toggle its visibility even if
        /// ScreenBuilderAlert has not filled it yet.
        /// </summary>
        StackLayout alertLayout;
        bool isLoadingSteps;

        /// <summary>
        /// View model built in the constructor from this page's Navigation and the page itself; it
        /// is also the page's BindingContext, which every list uses.
        /// </summary>
        public VMProtocol bind;

        public ScrollView scroll;
        public List<ListView> lists;
        ObservableCollection<string> Steps;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (!isLoaded)
            {
                // Reads the cached user under CacheKeys.User; the result is a user object, and
                // only its membresiaId is checked here.
                var currentMembresiaId = Mclub.Cache.GetCachedObject<Models.User>(CacheKeys.User);
                // A membership id that is empty or equal to the text "NULL" counts as no
                // membership, so the page skips setup and leaves isLoaded false.
                if (!string.IsNullOrEmpty(currentMembresiaId.membresiaId) && currentMembresiaId.membresiaId != "NULL")
                {
                    // A session protocol with no monitoring plan id means the health questionnaire
                    // is not yet done, so the overlay asking for it is shown; otherwise it stays
                    // hidden.
                    if (string.IsNullOrEmpty(Mclub.Session.CurrentUser.protocol.monitoringPlanId))
                    {
                        alertLayout.IsVisible = true;
                    }
                    else
                    {
                        alertLayout.IsVisible = false;
                    }
                    // Set before UpdateList so a later appearance does not repeat the alert check
                    // and the list refresh.
                    isLoaded = true;
                    UpdateList();
                }
            }
            // Records that the results page has been shown once; the flag is only ever set to true
            // here.
            if (!PageResults.ShowedOnce)
            {
                PageResults.ShowedOnce = true;
            }

        }
        /// <summary>
        /// Assigns the page BindingContext before any builder runs, so the builders'
        /// "BindingContext = BindingContext" gives each ListView the view model.
        /// </summary>
        public PageProtocol()
        {
            bgLayout = new RelativeLayout();
            alertLayout = new StackLayout();
            lists = new List<ListView>();
            Title = "Mi programa";
            BackgroundColor = Color.White;
            bind = new VMProtocol(Navigation, this);
            BindingContext = bind;
            Content = bgLayout;
        }

        /// <summary>
        /// Places the tab area at the top-left at full screen width, with a height 100 units less
        /// than the screen height.
        /// </summary>
        public void ScreenBuild()
        {
            // The navigation bar is also placed at the origin, so which one draws on top depends
            // on the order in which ScreenBuild and buildNavBar add their children.
            bgLayout.Children.Add(ScreenBuilder(),
                 xConstraint: Constraint.Constant(0),
                 yConstraint: Constraint.Constant(0),
                 widthConstraint: Constraint.Constant(Mclub.Screen.Width),
                 heightConstraint: Constraint.Constant(Mclub.Screen.Height - 100)
                 );
        }

        /// <summary>
        /// Replaces the platform navigation bar with a custom one: a tappable app icon on the left,
        /// a bold centered title, and a profile image on the right.
        /// </summary>
        public void buildNavBar()
        {
            // Hides the system bar so only this custom bar shows.
            NavigationPage.SetHasNavigationBar(this, false);
            // The gray background shows only through the 1-unit bottom padding, which draws a thin
            // gray line under the white bar.
            StackLayout mainStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 0, 0, 1),
                BackgroundColor = ColorManager.UXGray,
                Spacing = 0
            };

            StackLayout navFunctions = new StackLayout
            {
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };

            var imageTap = new TapGestureRecognizer();
            // Tapping the app icon asks the root view model to open the side menu.
            imageTap.Command = new Command(() =>
            {
                Mclub.Session.vmRoot.isPresentedMenu(true);
            });

            Image solnoVioIcon = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_profile.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
            };

            solnoVioIcon.GestureRecognizers.Add(imageTap);

            Label appLbl = new Label
            {
                Text = "Mi programa",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                TextColor = ColorManager.UIKitSpaceGray
            };

            var imageProfFamTap = new TapGestureRecognizer();
            imageProfFamTap.Command = new Command(async () =>
            {
                switchProfile();
            });

            ImageCircle.Forms.Plugin.Abstractions.CircleImage imageProfFam = new ImageCircle.Forms.Plugin.Abstractions.CircleImage
            {
                BorderThickness = 1,
                BorderColor = ColorManager.UIKitPurple,
                HeightRequest = 33,
                WidthRequest = 33,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
            };
            // The profile image gets its picture from the view model's SourceProfile property, and
            // tapping it opens the family popup.
            imageProfFam.SetBinding(Image.SourceProperty, "SourceProfile");
            imageProfFam.GestureRecognizers.Add(imageProfFamTap);
            // The profile image is built and wired but starts hidden.
            imageProfFam.IsVisible = false;

            navFunctions.Children.Add(solnoVioIcon);
            navFunctions.Children.Add(appLbl);
            navFunctions.Children.Add(imageProfFam);
            mainStack.Children.Add(navFunctions);

            // The bar height and top padding depend on the platform; a platform other than "iOS"
            // or "Android" gets no bar added to the layout.
            var devicePlataform = Device.RuntimePlatform;
            switch (devicePlataform)
            {
                case "iOS":
                    // iOS screens 812 units or taller get a 75-unit bar with 30 units of top
                    // padding; shorter screens get 65 units with 20 units of padding.
                    if (Mclub.Screen.Height >= 812)
                    {
                        navFunctions.Padding = new Thickness(20, 30, 20, 0);
                        bgLayout.Children.Add(mainStack,
                                 xConstraint: Constraint.Constant(0),
                                 yConstraint: Constraint.Constant(0),
                                 widthConstraint: Constraint.Constant(Mclub.Screen.Width),
                                 heightConstraint: Constraint.Constant(75)
                                 );
                    }
                    else
                    {
                        navFunctions.Padding = new Thickness(20, 20, 20, 0);
                        bgLayout.Children.Add(mainStack,
                                 xConstraint: Constraint.Constant(0),
                                 yConstraint: Constraint.Constant(0),
                                 widthConstraint: Constraint.Constant(Mclub.Screen.Width),
                                 heightConstraint: Constraint.Constant(65)
                                 );
                    }
                    break;
                case "Android":
                    navFunctions.Padding = new Thickness(5, 20, 5, 0);
                    bgLayout.Children.Add(mainStack,
                             xConstraint: Constraint.Constant(0),
                             yConstraint: Constraint.Constant(0),
                             widthConstraint: Constraint.Constant(Mclub.Screen.Width),
                             heightConstraint: Constraint.Constant(65)
                             );
                    break;

            }
        }

        /// <summary>
        /// Pushes the shared PageFamilyPopup instance as an animated popup.
        /// </summary>
        private async void switchProfile()
        {
            await PopupNavigation.Instance.PushAsync(PageFamilyPopup.instance, true);
        }

        /// <summary>
        /// Builds five tabs with the first selected. The builders run in list order, which fixes
        /// the positions in lists that UpdateList walks.
        /// </summary>
        View ScreenBuilder()
        {
            StackLayout stk = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            tabView = new TabViewControl(new List<TabItem>()
            {
                new TabItem("Todos", AllStepsBuilder()),
                new TabItem("Favoritos", FavoriteStepsBuilder()),
                new TabItem("Nutrición", CategoryStepBuilder("Consejos de nutrición","SourceListNutrition", "SelectedNutrition")),
                new TabItem("Salud", CategoryStepBuilder("Consejos de salud mental y motivación","SourceListMental", "SelectedMental")),
                new TabItem("Actividad", CategoryStepBuilder("Consejos de actividad física","SourceListActivity", "SelectedActivity")),
            }, 0)
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                HeaderBackgroundColor = Color.FromHex("F2F2F2"),
                HeaderTabTextColor = Color.FromHex("B1B1B1"),
                WidthRequest = Mclub.Screen.Width,
                HeaderSelectionUnderlineColor = ColorManager.UIKitPurple,
                HeaderTabTextFontSize = UI.GetFontSizeByScreen(Mclub.Screen.Width)
            };

            stk.Children.Add(tabView);
            // The scroll view is asked for twice the screen width, while the tab view inside it
            // requests exactly one screen width.
            scroll = new ScrollView
            {
                Content = stk,
                WidthRequest = Mclub.Screen.Width * 2
            };

            return scroll;
        }

        void OnSwiped(object sender, SwipedEventArgs e)
        {
            switch (e.Direction)
            {
                case SwipeDirection.Right:
                    tabView.SelectNext();
                    break;
                case SwipeDirection.Left:
                    tabView.SelectPrevious();
                    break;
            }
        }
        /// <summary>
        /// Queues a refresh of every list on the main thread. Each list starts and ends a refresh
        /// indicator around a ScrollTo call with position Start and no animation.
        /// </summary>
        public void UpdateList()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                for (int i = 0; i < lists.Count; i++)
                {
                    lists[i].BeginRefresh();
                    lists[i].ScrollTo(lists[i], ScrollToPosition.Start, false);
                    lists[i].EndRefresh();
                }
            });
            // On Android, selecting the last tab and then the first one cycles the tab view and
            // leaves the first tab selected. This runs right away on the calling thread and may
            // finish before the queued refresh. It needs tabView, so it fails if ScreenBuild has
            // not run.
            if (Device.RuntimePlatform == "Android")
            {
                tabView.SelectLast();
                tabView.SelectFirst();
            }
        }
        View AllStepsBuilder()
        {
            StackLayout stk = new StackLayout
            {
                Padding = new Thickness(12),
            };

            Label stepLbl = new Label
            {
                Text = "Historial de consejos",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                BackgroundColor = Color.White,
                HeightRequest = 30,
                TextColor = ColorManager.UIKitGray
            };

            // Replaces the Steps collection each time this builder runs.
            Steps = new ObservableCollection<string>();

            ListView listTips = new ListView
            {
                BindingContext = BindingContext,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true
            };
            lists.Add(listTips);
            listTips.ItemTemplate = new DataTemplate(typeof(VCellTip));
            // Both bindings are two-way, so the list and the view model stay in sync in both
            // directions.
            listTips.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding("SourceListTips", BindingMode.TwoWay, null, null, null, null));
            listTips.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedTip", BindingMode.TwoWay, null, null, null, null));
            // Clearing the selection right away keeps a row from staying highlighted and lets the
            // same tip be tapped again. That reset raises ItemSelected again with null, which the
            // early return ignores. Through the two-way binding, the view model sees the chosen
            // item first and then null.
            listTips.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem == null)
                    return;
                ((ListView)sender).SelectedItem = null;
            };

            // Loads the next batch when the last row of the current page appears. Pages are 30
            // items, so when currentPageProtocol is "2" the item at index 59 (the 60th) triggers
            // the load.
            listTips.ItemAppearing += async (sender, e) =>
            {
                // int.Parse throws if currentPageProtocol is not a whole number.
                if (listTips.ItemsSource.FindIndex(e.Item) + 1 == int.Parse(Mclub.Session.currentPageProtocol) * 30 && !bind.isLoadingSteps)
                {
                    // The flag lives on the view model and is set before the await, so rows
                    // appearing during the load do not start a second one while it stays set.
                    bind.isLoadingSteps = true;
                    await LoadSteps();
                }
            };

            stk.Children.Add(stepLbl);
            stk.Children.Add(listTips);
            // One recognizer handles both directions, and OnSwiped reads the direction from the
            // event.
            var swipeGestureRecognizer = new SwipeGestureRecognizer { Direction = SwipeDirection.Left | SwipeDirection.Right };
            swipeGestureRecognizer.Swiped += OnSwiped;
            swipeGestureRecognizer.BindingContext = this;
            stk.GestureRecognizers.Add(swipeGestureRecognizer);
            return stk;
        }


        View FavoriteStepsBuilder()
        {
            StackLayout stk = new StackLayout
            {
                Padding = new Thickness(12),
                Spacing = 5
            };

            Label stepLbl = new Label
            {
                Text = "Tus favoritos",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HeightRequest = 40,
                BackgroundColor = Color.White,
                TextColor = ColorManager.UIKitGray
            };

            ListView listFav = new ListView
            {
                BindingContext = BindingContext,
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true
            };
            lists.Add(listFav);
            listFav.ItemTemplate = new DataTemplate(typeof(VCellTip));
            listFav.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding("SourceListFav", BindingMode.TwoWay, null, null, null, null));
            listFav.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedFav", BindingMode.TwoWay, null, null, null, null));
            listFav.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem == null)
                    return;
                ((ListView)sender).SelectedItem = null;
            };

            stk.Children.Add(stepLbl);
            stk.Children.Add(listFav);
            return stk;
        }

        /// <summary>
        /// Builds one category tab. title is the header text; listProperty and selectedProperty
        /// name the view-model properties for the items and the selected item. Nutrition, for
        /// example, passes "SourceListNutrition" and "SelectedNutrition".
        /// </summary>
        View CategoryStepBuilder(string title, string listProperty, string selectedProperty)
        {
            StackLayout stk = new StackLayout
            {
                Padding = new Thickness(12),
                Spacing = 5
            };

            Label stepLbl = new Label
            {
                Text = title,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HeightRequest = 40,
                BackgroundColor = Color.White,
                TextColor = ColorManager.UIKitGray
            };

            ListView listCat = new ListView
            {
                BindingContext = BindingContext,
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true
            };
            lists.Add(listCat);
            listCat.ItemTemplate = new DataTemplate(typeof(VCellTip));
            // The property names are passed as plain strings, so a name that matches no view-model
            // property leaves the list empty without an error.
            listCat.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding(listProperty, BindingMode.TwoWay, null, null, null, null));
            listCat.SetBinding(ListView.SelectedItemProperty, new Binding(selectedProperty, BindingMode.TwoWay, null, null, null, null));
            listCat.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem == null)
                    return;
                ((ListView)sender).SelectedItem = null;
            };

            stk.Children.Add(stepLbl);
            stk.Children.Add(listCat);

            return stk;
        }

        /// <summary>
        /// Fills alertLayout with a dim full-size overlay and a centered white card asking for the
        /// health questionnaire, then returns it. This method does not add it to the page, so the
        /// caller has to place it.
        /// </summary>
        public StackLayout ScreenBuilderAlert()
        {

            alertLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            alertLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            // Black at 60% opacity dims the content behind the card.
            alertLayout.BackgroundColor = Color.FromRgba(0, 0, 0, .6);

            StackLayout alertContainer = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            Frame alertview = new Frame
            {
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Mclub.Screen.Width * 0.75,
                CornerRadius = 10,
                BackgroundColor = Color.White
            };

            StackLayout alertInternalCont = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };


            Label alertLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
            };

            var formattedString = new FormattedString();

            formattedString.Spans.Add(new Span
            {
                Text = "Tu salud es lo más importante \n",
                ForegroundColor = ColorManager.UIKitAqua,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            });

            formattedString.Spans.Add(new Span
            {
                Text = "\n Tenemos un programa de salud personalizado para ti, " +
                           "para continuar necesitamos que completes tu cuestionario de salud. \n",
                ForegroundColor = ColorManager.UIKitGray,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            });

            alertLabel.FormattedText = formattedString;

            var alertImgTap = new TapGestureRecognizer();
            // Tapping the "continue" image only hides the overlay. OnAppearing can show it again
            // the next time its check runs.
            alertImgTap.Command = new Command(() =>
            {
                alertLayout.IsVisible = false;
            });
            Image alertImg = new Image()
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_continue.png"),
                WidthRequest = 153,
                HeightRequest = 32.3,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center

            };
            alertImg.GestureRecognizers.Add(alertImgTap);
            alertInternalCont.Children.Add(alertLabel);
            alertInternalCont.Children.Add(alertImg);
            alertview.Content = alertInternalCont;
            alertContainer.Children.Add(alertview);
            alertLayout.Children.Add(alertContainer);

            return alertLayout;
        }


        public async Task LoadSteps()
        {
            await bind.ReloadSteps();
        }

        /// <summary>
        /// Calls switchProfile without awaiting it, so the popup push finishes after this method
        /// returns.
        /// </summary>
        private async void switchProfileTapped()
        {
            switchProfile();
        }
    }
}
