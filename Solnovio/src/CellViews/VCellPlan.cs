/*
 * Builds a list cell that shows a plan's image, its bound plan type and a fixed prompt, then two
 * side-by-side tappable frames for monthly and annual cash payment. The constructor lays out an
 * outer grid and calls getFrame once for each payment option. Through CreateLabel and
 * CreateSeparator, getFrame binds each frame's colors, label colors and tap command to view-model
 * properties whose names are a base name plus the frame key ("Deferred" or "Cash"). getFrame
 * resets the shared tempLabels list and CreateLabel appends to it, so tempLabels holds only the
 * labels of the most recent frame, in creation order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using Xamarin.Forms;
namespace SolnoVio.CellViews
{
    public class VCellPlan : ViewCell
    {
        /// <summary>
        /// Labels created by the latest getFrame call, in the order CreateLabel made them; getFrame
        /// replaces the list on each call, so index lookups must happen before the next frame is
        /// built.
        /// </summary>
        private List<Label> tempLabels;
        public VCellPlan()
        {
            var plan = new Plan();
            Grid grid = new Grid
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                BackgroundColor = Color.White
            };
            // Row values for the outer grid: the image goes in row 0, the plan title block in row
            // 1 and the two payment frames in row 2, while nothing is placed in row 3.
            BuilderExtension.Grid_AddRows(new[] { 4, 2, 4, 2 }, grid);
            BuilderExtension.Grid_AddColums(new[] { 1 }, grid);
            Image img = new Image
            {
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.Center
            };
            img.SetBinding(Image.SourceProperty, new Binding("ImageSource"));
            // Forwards the image's binding-context change to the cell's own
            // OnBindingContextChanged.
            img.BindingContextChanged += (sender, i) => { OnBindingContextChanged(); };
            grid.Children.Add(img, 0, 0);
            StackLayout slRoot = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0
            };
            grid.Children.Add(slRoot, 0, 1);
            Label titleTypePlan = new Label
            {
                TextColor = ColorManager.UXGrayStrong,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                Margin = 0,
                HorizontalTextAlignment = TextAlignment.Center
            };
            titleTypePlan.SetBinding(Label.TextProperty, new Binding("TypePlan"));
            slRoot.Children.Add(titleTypePlan);

            // Fixed text with no binding, shown under the plan type.
            Label alertChoicePlan = new Label
            {
                Text = "Selecciona un programa anual",
                TextColor = ColorManager.UXPurple,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.End,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) * 0.9,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0, 0, 0, 0),
            };
            slRoot.Children.Add(alertChoicePlan);

            var planLayout = new Grid
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width=GridLength.Star},
                    new ColumnDefinition{Width=GridLength.Star}
                },
                ColumnSpacing = 0,
            };
            
            // Horizontal container that holds the monthly and annual frames next to each other.
            var planCashLayout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal
            };
            grid.Children.Add(planCashLayout, 0, 2);

            var subMensual = new subLabel(
                title: "Pago Mensual",
                textbind: null,
                styleBind: "TextColor",
                size: 14
                );

            // The title is empty rather than null, so getFrame still creates this subtitle label
            // and the "Subtitle" binding supplies its text; the negative top margin pulls it up
            // toward the title.
            var subTitulo = new subLabel("", "Subtitle", "TextColor", 8, new Thickness(0, -7, 0, 0));

            var subNormal = new subLabel("Precio", "PricePerMonth", "TextColor", 14);

            var subMXN = new subLabel("MXN", null, "TextColor", 14);
            subMXN.thickness = new Thickness(0, -7, 0, 0);

            // With "Deferred", the frame binds to BackGroundColorMainDeferred, LineColorDeferred
            // and TextColorDeferred, and taps run CommandBenefits.
            var frame = getFrame("Deferred", subMensual, new[] { subNormal, subMXN }, subTitulo);
            // Right after the first getFrame call, tempLabels holds [title, subtitle, price, MXN],
            // so index 1 is the "Subtitle" label, and its -7 top offset becomes 9. This must run
            // before the second getFrame call, which resets the list.
            tempLabels[1].Margin = new Thickness(0, 9, 0, 0);
            planCashLayout.Children.Add(frame);

            var subAnual = new subLabel(
                title: "Pago anual de\ncontado",
                textbind: null,
                styleBind: "TextColor",
                size: 14
                );


            // The literal "SubTitulo" is only the initial text; the "Subtitle2" binding supplies
            // the value that is shown.
            var subAnnual = new subLabel("SubTitulo", "Subtitle2", "TextColor", 8, new Thickness(0, -7, 0, 0));
            var subNormalAnnual = new subLabel("Precio", "CashPrice", "TextColor", 14);
            var subMXN2 = new subLabel("MXN", null, "TextColor", 14);
            subMXN2.thickness = new Thickness(0, -7, 0, 0);
            // "Cash" contains "cash", so this frame's tap binds to CommandAnnualBenefits and its
            // colors bind to the properties ending in Cash.
            var frame2 = getFrame("Cash", subAnual, new[] { subNormalAnnual, subMXN2 }, subAnnual);

            planCashLayout.Children.Add(frame2);

            View = grid;
        }

        /// <summary>
        /// Builds one bordered option card: a header block with the title and optional subtitle, a
        /// separator line, then each entry of args stacked in order. frameBind is appended to every
        /// color property name and must not be null, because it is lowercased to choose the
        /// command.
        /// </summary>
        public Frame getFrame(string frameBind, subLabel title, subLabel[] args, subLabel subtitle = null)
        {
            // Starting a new list here is what limits tempLabels to this frame's labels.
            tempLabels = new List<Label>();
            Frame frame = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(40, 5, 15, 0),
                CornerRadius = 5,
                HasShadow = false,
                Padding = 0,

            };
            frame.SetBinding(Frame.BackgroundColorProperty, "BackGroundColorMain" + frameBind);
            frame.SetBinding(Frame.BorderColorProperty, "LineColor" + frameBind);
            var tapFrame = new TapGestureRecognizer();

            // The check ignores case: any key containing "cash" gets the annual command, and every
            // other key gets CommandBenefits.
            if (!(frameBind.ToLower().Contains("cash")))
            {
                tapFrame.SetBinding(TapGestureRecognizer.CommandProperty, "CommandBenefits");
            }
            else
            {
                tapFrame.SetBinding(TapGestureRecognizer.CommandProperty, "CommandAnnualBenefits");
            }
            frame.GestureRecognizers.Add(tapFrame);

            var root = new StackLayout { Orientation = StackOrientation.Vertical };
            var slVert = new StackLayout
            {
                HeightRequest = 40,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 10, 0, 0)
            };
            CreateLabel(frameBind, title, slVert);
            // A subtitle with an empty title still counts; only a null subtitle or a null title
            // skips it.
            if (subtitle != null && subtitle.title != null)
            {
                CreateLabel(frameBind, subtitle, slVert);
            }
            root.Children.Add(slVert);
            root.Children.Add(CreateSeparator(frameBind));
            var vMyLabel = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            foreach (var item in args)
            {
                CreateLabel(frameBind, item, vMyLabel);
            }
            root.Children.Add(vMyLabel);
            frame.Content = root;
            return frame;
        }

        /// <summary>
        /// Creates a label from a subLabel, records it in tempLabels and appends it to slRoot. Text
        /// starts as data.title and color as UXGray. A non-empty textbind or styleBind replaces
        /// these with bindings, and the color path gets frameBind as a suffix, e.g. "TextColor" +
        /// "Cash" gives "TextColorCash".
        /// </summary>
        Label CreateLabel(string frameBind, subLabel data, StackLayout slRoot)
        {
            var myLabel = new Label
            {
                Text = data.title,
                FontSize = data.size,
                TextColor = ColorManager.UXGray,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = data.thickness
            };
            tempLabels.Add(myLabel);
            if (!string.IsNullOrEmpty(data.textbind))
            {
                myLabel.SetBinding(Label.TextProperty, data.textbind);
            }
            if (!string.IsNullOrEmpty(data.styleBind))
            {
                myLabel.SetBinding(Label.TextColorProperty, data.styleBind + frameBind);
            }
            slRoot.Children.Add(myLabel);
            return myLabel;
        }

        /// <summary>
        /// A line one unit high whose color binds to the same LineColor property as the frame
        /// border.
        /// </summary>
        BoxView CreateSeparator(string frameBind)
        {
            var boxView = new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = 0,
            };
            boxView.SetBinding(BoxView.BackgroundColorProperty, "LineColor" + frameBind);
            return boxView;
        }

        /// <summary>
        /// Plain description of a label for CreateLabel: static text, an optional text binding
        /// path, an optional color binding base name, a font size (default 11) and a margin
        /// (default zero on all sides).
        /// </summary>
        public class subLabel
        {
            public string title;
            public string textbind;
            public string styleBind;
            public Thickness thickness;
            public int size = 11;
            public subLabel(string title, string textbind = null, string styleBind = null, int size = 11, Thickness thickness = default(Thickness))
            {
                this.title = title;
                this.textbind = textbind;
                this.styleBind = styleBind;
                this.size = size;
                this.thickness = thickness;
            }
        }
    }
}
