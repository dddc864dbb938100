/*
 * Shows one UserEHT record as a list row: a rounded, gray-bordered frame holding an icon and, to
 * its right, a column of labels for user name, full name, two fixed captions and, under the
 * captions, birth date and last consultation. The constructor creates every control once and keeps
 * the labels only as captured locals. A handler on the inner stack's BindingContextChanged fills
 * them whenever the list hands the cell a new item, so a recycled cell is rewritten in place. The
 * same handler swaps the icon according to the record's seleccionado flag.
 */
using System;
using Newtonsoft.Json;
using SolnoVio.Models;
using Xamarin.Forms;
using SolnoVio.Implementations;
using SolnoVio.Helpers;
using SolnoVio.Pages;

namespace SolnoVio.CellViews
{
    #region PRINCIPAL
    public class VCellExpedientes : ViewCell
    {
        /// <summary>
        /// Public and static, so one value sets the height of every cell built afterwards; it is
        /// read only while the constructor runs, for both the frame and the inner stack.
        /// </summary>
        public static int RowHeight = 90;
        StackLayout slRoot;
        public VCellExpedientes()
        {
            // The frame becomes the cell's View; zero padding lets slRoot fill it edge to edge,
            // and the top margin of 10 is the gap between consecutive rows.
            Frame root = new Frame
            {
                HeightRequest = RowHeight,
                CornerRadius = 10,
                Padding = 0,
                Margin = new Thickness(0, 10, 0, 0),
                HasShadow = false,
                BorderColor = ColorManager.UXGray
            };

            View = root;
            slRoot = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = RowHeight,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            root.Content = slRoot;

            // Placeholder icon shown before any item is bound; the binding handler below replaces
            // it for every UserEHT item.
            Image iconImage = new Image { WidthRequest = 30, Source = ImageSource.FromResource("SolnoVio.Images.expedienteImage.jpeg") };
            iconImage.VerticalOptions = LayoutOptions.Center;
            slRoot.Children.Add(iconImage);

            // FillAndExpand makes this column take all width left of the icon, and zero spacing
            // packs its four rows tightly inside the fixed row height.
            StackLayout slInformation = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = 5
            };
            slRoot.Children.Add(slInformation);

            Label userLbl = new Label() { HorizontalTextAlignment = TextAlignment.Start };
            userLbl.HorizontalOptions = LayoutOptions.FillAndExpand;
            userLbl.TextColor = ColorManager.UXGray;
            userLbl.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            slInformation.Children.Add(userLbl);

            Label nameLbl = new Label() { HorizontalTextAlignment = TextAlignment.Start };
            nameLbl.HorizontalOptions = LayoutOptions.FillAndExpand;
            nameLbl.TextColor = ColorManager.UXGray;
            nameLbl.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            slInformation.Children.Add(nameLbl);

            // Caption row: both captions are FillAndExpand, so they split the width; one is
            // aligned to the start and the other to the end, placing each above its value in
            // slInformation2.
            StackLayout slExtraInfo = new StackLayout() { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0 };
            slInformation.Children.Add(slExtraInfo);

            Label lblNacimiento = new Label() { FontAttributes = FontAttributes.Bold, Text = "Nacimiento", HorizontalTextAlignment = TextAlignment.Start, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            lblNacimiento.TextColor = ColorManager.UXGray;
            lblNacimiento.FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label));
            slExtraInfo.Children.Add(lblNacimiento);

            Label lblUltimaConsulta = new Label() { FontAttributes = FontAttributes.Bold, Text = "Ultima Consulta", HorizontalTextAlignment = TextAlignment.End, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            lblUltimaConsulta.TextColor = ColorManager.UXGray;
            lblUltimaConsulta.FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label));
            slExtraInfo.Children.Add(lblUltimaConsulta);

            // Built the same way as slExtraInfo, so birthLbl sits under "Nacimiento" and modLbl
            // under "Ultima Consulta".
            StackLayout slInformation2 = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };
            slInformation.Children.Add(slInformation2);

            Label birthLbl = new Label() { HorizontalTextAlignment = TextAlignment.Start };
            birthLbl.HorizontalOptions = LayoutOptions.FillAndExpand;
            birthLbl.VerticalOptions = LayoutOptions.FillAndExpand;
            birthLbl.TextColor = ColorManager.UXGray;
            birthLbl.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            slInformation2.Children.Add(birthLbl);

            Label modLbl = new Label() { HorizontalTextAlignment = TextAlignment.End };
            modLbl.HorizontalOptions = LayoutOptions.FillAndExpand;
            modLbl.VerticalOptions = LayoutOptions.FillAndExpand;
            modLbl.TextColor = ColorManager.UXGray;
            modLbl.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            slInformation2.Children.Add(modLbl);

            // slRoot inherits the cell's binding context through the frame, so this runs each time
            // the cell gets a new item.
            slRoot.BindingContextChanged += (sender, i) =>
            {
                OnBindingContextChanged();
                UserEHT item = BindingContext as UserEHT;
                // A null or non-UserEHT context returns early and leaves the labels with the text
                // of the previous item.
                if (item == null) return;
                userLbl.Text = item.userName;
                // A maternal surname of "0" counts as absent: "Ana", "Ruiz", "0" gives "Ana Ruiz "
                // with a trailing space.
                nameLbl.Text = item.name + " " + item.apPaterno + " " + (item.apMaterno != "0" ? item.apMaterno : "");
                if (item.bithday != null)
                {
                    // Treats the date as hyphen-separated year-month-day and reverses it, so
                    // "1990-04-12" becomes "12/04/1990"; with fewer than three parts, birthLbl
                    // keeps its earlier text.
                    var values = item.bithday.Split('-');
                    if (values.Length > 2)
                    {
                        birthLbl.Text = values[2] + "/" + values[1] + "/" + values[0];
                    }
                }
                // Only null gets the "Sin consultas" text; an empty string is shown as empty.
                if (item.consulta == null)
                    modLbl.Text = "Sin consultas";
                else
                    modLbl.Text = item.consulta;
                // Only a value of exactly 1 shows the selected icon; 0, 2 or any other value shows
                // the normal one.
                if (item.seleccionado != 1)
                    iconImage.Source = ImageSource.FromResource("SolnoVio.Images.expedienteImage.png");
                else
                    iconImage.Source = ImageSource.FromResource("SolnoVio.Images.expedienteImageSelect.png");
            };
        }

        /// <summary>
        /// Appends a one-unit-high gray line across the whole width of the given stack, with 5
        /// units above and below, and returns it so the caller can adjust it further.
        /// </summary>
        BoxView CreateSeparator(StackLayout sl)
        {
            BoxView separator = new BoxView
            {
                BackgroundColor = ColorManager.UIKitGray,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                MinimumWidthRequest = 10,
                Margin = new Thickness(0, 5)
            };

            sl.Children.Add(separator);

            return separator;
        }
    }
    #endregion
}
