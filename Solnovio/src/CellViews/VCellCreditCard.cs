/*
 * Builds a list cell for a saved payment card: a bordered frame with the brand logo, the masked
 * last digits and a selection mark on one row, and the account holder's name underneath. The logo,
 * the digits and the mark are set in BindingContextChanged handlers that cast the cell's binding
 * context to CreditCard, so the list must supply CreditCard items, since any other type makes the
 * cast throw InvalidCastException. The holder's name is read once from the cached User when the
 * cell is created, so it does not follow the bound card. When a bound card is marked selected, its
 * handler also stores it as the session user's current card.
 */
using System;
using FFImageLoading.Forms;
using SolnoVio.Helpers;
using SolnoVio.Models;
using Xamarin.Forms;

namespace SolnoVio.CellViews
{
    public class VCellCreditCard : ViewCell
    {
        private StackLayout slRoot;
        private CreditCard card;

        public VCellCreditCard()
        {
            slRoot = new StackLayout();
            card = new CreditCard();
            slRoot.Orientation = StackOrientation.Vertical;
            slRoot.VerticalOptions = LayoutOptions.Start;
            slRoot.HeightRequest = 66;
            // The negative top margin pulls the content 15 units up into the frame's padding, and
            // the height request of 66 fixes the size of the content block.
            slRoot.Margin = new Thickness(0, -15, 0, 0);
            var rItem = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                BorderColor = ColorManager.UXGray
            };
            var containerStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var creditCardStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // Both placeholders use the resource error.png, so a logo that is still loading or
            // fails to load shows that image, and DownsampleToViewSize decodes the logo at the 40
            // by 40 view size.
            var imgCard = new CachedImage
            {
                WidthRequest = 40,
                HeightRequest = 40,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                TransformPlaceholders = false,
                LoadingPlaceholder = ImageSource.FromResource("error.png"),
                ErrorPlaceholder = ImageSource.FromResource("error.png"),
                DownsampleToViewSize = true,
                LoadingDelay = 20
            };
            var lblCreditCard = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = ColorManager.UXGray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold
            };
            // The handler runs whenever the label's binding context changes, which happens when
            // the list assigns the cell to a card or reuses it for another one. A null context
            // leaves the logo and text from the previous card in place.
            lblCreditCard.BindingContextChanged += (sender, i) =>
              {
                  base.OnBindingContextChanged();
                  var curCard = (CreditCard)BindingContext;
                  if (curCard != null)
                  {
                      // Matching is exact and case-sensitive: "visa" gives the Visa logo,
                      // "american_express" the Amex logo, and any other non-null brand, "VISA"
                      // included, falls through to the Mastercard logo. A null brand gets the Visa
                      // logo.
                      if (curCard.marca != null)
                      {
                          //https://support.conekta.com/hc/en-us/articles/360026868031-What-are-the-different-credit-card-logos-
                          if (curCard.marca.Equals("visa"))
                          {
                              imgCard.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_visa.png");
                          }
                          else if (curCard.marca.Equals("american_express"))
                          {
                              imgCard.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_amex.png");
                          }
                          else
                          {
                              imgCard.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_mastercard.png");
                          }
                      }
                      else
                      {
                          imgCard.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_card_visa.png");
                      }

                      // Only the last digits are shown behind a fixed mask, so for ultimosDigitos
                      // 4242 the label reads "**** **** **** 4242". A null value leaves "**** ****
                      // **** " with a trailing space.
                      lblCreditCard.Text = $"**** **** **** {curCard.ultimosDigitos}";
                  }
              };
            creditCardStack.Children.Add(imgCard);
            creditCardStack.Children.Add(lblCreditCard);
            var imgSelected = new CachedImage
            {
                WidthRequest = 17,
                HeightRequest = 16,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TransformPlaceholders = false,
                LoadingPlaceholder = ImageSource.FromResource("error.png"),
                ErrorPlaceholder = ImageSource.FromResource("error.png"),
                LoadingDelay = 20,
                DownsampleToViewSize = true,
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_ccard.png")
            };
            // The mark is set to selected only when seleccionado is 1. Any other card gets the
            // unselected mark, so a reused cell does not keep a mark drawn for an earlier card.
            imgSelected.BindingContextChanged += (sender, i) =>
              {
                  base.OnBindingContextChanged();
                  var curCard = (CreditCard)BindingContext;
                  if (curCard != null && curCard.seleccionado == 1)
                  {
                      imgSelected.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_ccardsel.png");
                      // Binding a selected card writes it to the session as the current card, and
                      // each write replaces the one before. If several cards are marked selected,
                      // the last one bound is the one that remains.
                      Melveto.Session.CurrentUser.currentCard = curCard;
                  }
                  else
                  {
                      imgSelected.Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_ccard.png");
                  }
              };
            // The negative top margin tucks the name 8 units closer to the card row. The text
            // joins nombre and apPaterno with a space, reading the cached User twice, and shows
            // that user as of the cell's creation rather than anything from the bound card.
            var lblUserName = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.Gray,
                Margin = new Thickness(0, -8, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                Text = $"{Melveto.Cache.GetCachedObject<User>(CacheKeys.User).nombre} {Melveto.Cache.GetCachedObject<User>(CacheKeys.User).apPaterno}"
            };
            containerStack.Children.Add(creditCardStack);
            containerStack.Children.Add(imgSelected);
            slRoot.Children.Add(containerStack);
            slRoot.Children.Add(lblUserName);
            rItem.Content = slRoot;
            View = rItem;
        }
    }
}
