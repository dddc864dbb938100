/*
 * Shows a full-screen carousel of splash cards without a navigation bar. A CardsView draws each
 * item of its bound collection with the VCellSplash template and overlays left and right arrows
 * and page indicators. The cards and the selected position come from a VMSlider set as the page's
 * binding context, so the view model and the user's swipes share the current card.
 */
using System.Collections.Generic;
using PanCardView;
using Xamarin.Forms;
using PanCardView.Controls;
using Xamarin.Forms.Xaml;
using SolnoVio.Helpers;
using SolnoVio.ViewModels.Slider;
using SolnoVio.MasterDetail;
using SolnoVio.CellViews;

namespace SolnoVio.Pages.Slider
{
    public class PageSlider : ContentPage
    {
        private const string MerchantId = "YOUR_MERCHANT_ID";
        private const string ApiKey = "YOUR_API_KEY";



        private List<ContentPage> pages;

        private StackLayout slRoot;
        private CardsView cv;

        public PageSlider()
        {
            pages = new List<ContentPage>();
            slRoot = new StackLayout();


            this.BackgroundColor = Color.White;
            NavigationPage.SetHasNavigationBar(this, false);
            Padding = 0;

            cv = new CardsView
            {
                ItemTemplate = new DataTemplate(typeof(VCellSplash)),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = 0,
                Padding = 0,
            };

            // Indicators are Frames: the dot for the current card takes UXBlueMid and the others
            // UXGray.
            IndicatorsControl indicator = new IndicatorsControl
            {
                BackgroundColor = Color.White,
                SelectedIndicatorStyle = new Style(typeof(Frame))
                {
                    Setters = { new Setter() { Property = Frame.BackgroundColorProperty, Value = ColorManager.UXBlueMid } }
                },
                UnselectedIndicatorStyle = new Style(typeof(Frame))
                {
                    Setters = { new Setter() { Property = Frame.BackgroundColorProperty, Value = ColorManager.UXGray } }
                },
            };
            cv.Children.Add(new LeftArrowControl());
            cv.Children.Add(new RightArrowControl());
            cv.Children.Add(indicator);


            BindingContext = new VMSlider();

            // The carousel sets no BindingContext of its own, so Items and CurrentIndex resolve
            // against the page's VMSlider once the carousel becomes Content. TwoWay on
            // SelectedIndex lets a swipe write CurrentIndex back to the view model.
            cv.SetBinding(CardsView.ItemsSourceProperty, new Binding("Items", BindingMode.TwoWay));
            cv.SetBinding(CardsView.SelectedIndexProperty, new Binding("CurrentIndex", BindingMode.TwoWay));

            cv.Children.Add(new IndicatorsControl());
            Content = cv;
        }
    }
}
