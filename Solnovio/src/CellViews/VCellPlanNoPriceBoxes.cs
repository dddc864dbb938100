/*
 * Builds a list cell for a plan: an image bound to ImageSource sits in the top row of a two-row
 * grid, and a stack holding a subtitle label sits in the bottom row. The constructor also builds
 * two bordered frames, a deferred one and a cash one, through getFrame. getFrame resets the shared
 * tempLabels list and then calls CreateLabel and CreateSeparator, and every label created goes
 * into that list in creation order. Each frame's background, border, label colors and tap command
 * come from binding paths formed by appending the frame key to fixed prefixes, so the binding
 * context has to expose those properties.
 */
using FFImageLoading.Forms;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using static SolnoVio.Implementations.BuilderExtension;
namespace SolnoVio.CellViews
{
    internal class VCellPlanNoPriceBoxes : ViewCell
    {
        /// <summary>
        /// Holds the labels built by the most recent getFrame call, in creation order: the title,
        /// the subtitle when present, then one per args entry. It stays null until getFrame runs,
        /// and CreateLabel adds to it, so CreateLabel must not be called before getFrame.
        /// </summary>
        private List<Label> tempLabels;   
        public VCellPlanNoPriceBoxes()
        {
            Plan planTemp = new Plan();
            Grid gmain = new Grid()
            {
                Margin = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                BackgroundColor = Color.White
            };
            // BuilderExtension receives row values 4 and 2 and a single column value of 1; the
            // image goes in row 0 and slRoot in row 1.
            BuilderExtension.Grid_AddRows(new int[] { 4, 2 }, gmain);
            BuilderExtension.Grid_AddColums(new int[] { 1 }, gmain);

            var diamendLetter = new Image()
            {
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.Center
                
            };
            // The image source comes from the ImageSource property of the binding context; nameof
            // through VMSlidePlan keeps this path in step if that property is renamed.
            diamendLetter.SetBinding(Image.SourceProperty,nameof(ViewModels.Plans.VMSlidePlan.ImageSource));
            // Whenever the image gets a new binding context, the cell's own
            // OnBindingContextChanged runs again.
            diamendLetter.BindingContextChanged += (sender,i)=> OnBindingContextChanged();
            gmain.Children.Add(diamendLetter, 0, 0);
            StackLayout slRoot = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0
            };
            gmain.Children.Add(slRoot, 0, 1);
            var title = new Label()
            {
                TextColor = ColorManager.UXGrayStrong,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                Margin = 0,
                HorizontalTextAlignment = TextAlignment.Center
            };

            title.SetBinding(Label.TextProperty, nameof(ViewModels.Plans.VMSlidePlan.TypePlan));
            // The font size is the Micro named size scaled by 0.9, so a Micro size of 10 gives 9.
            var subtitle = new Label()
            {
                TextColor = ColorManager.UXPurple,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.End,
                FontSize = (Device.GetNamedSize(NamedSize.Micro, typeof(Label)))*0.9,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0, 0, 0, 0)
            };
            slRoot.Children.Add(subtitle);
            Grid tempGrid = new Grid()
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 0
            };
            var column = new ColumnDefinition();
            column.Width = GridLength.Star;

            tempGrid.ColumnDefinitions.Add(column);

            column = new ColumnDefinition();
            column.Width = GridLength.Star;
            tempGrid.ColumnDefinitions.Add(column);

            StackLayout slForFrame1 = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal
            };

            // In the deferred frame, subLabel1 is the static title, subLabel2 is the subtitle
            // bound to Subtitle, and subLabel3 and subLabel4 are the info rows. The styleBind
            // value TextColor becomes the path TextColorDeferred inside getFrame.
            subLabel subLabel1 = new subLabel("Pago Mensual", styleBind: "TextColor", size: 14);
            subLabel subLabel2 = new subLabel("", "Subtitle", "TextColor", size: 8, thickness: new Thickness(0,-7,0,0));
            subLabel subLabel3 = new subLabel("Precio", "PricePerMonth", "TextColor", size: 14);
            subLabel subLabel4 = new subLabel("MXN", styleBind: "TextColor", size: 14, thickness: new Thickness(0, -7, 0, 0));
            var myFrame1 = getFrame("Deferred", subLabel1, 
                new subLabel[] {subLabel3,subLabel4},subLabel2);
            // Index 1 is the subtitle. getFrame added subLabel1's label first, then subLabel2's
            // because its title is empty but not null, then subLabel3 and subLabel4. This moves
            // that subtitle from the -7 top margin to 9, and it must run before the next getFrame
            // call resets tempLabels.
            tempLabels[1].Margin = new Thickness(0, 9, 0, 0);
            slForFrame1.Children.Add(myFrame1);

            // The cash frame uses the same layout with the paths Subtitle2 and CashPrice. Its
            // labels replace the deferred ones in tempLabels.
            subLabel subLabel6 = new subLabel("Pago anual de\ncontado", styleBind: "TextColor", size: 14);
            subLabel subLabel7 = new subLabel("SubTitulo", "Subtitle2", "TextColor", size: 8, thickness: new Thickness(0,-7,0,0));
            subLabel subLabel8 = new subLabel("Precio", "CashPrice", "TextColor", size: 14);
            subLabel subLabel9 = new subLabel("MXN", styleBind: "TextColor", size: 14, thickness: new Thickness(0, -7, 0, 0));

            var myFrame2 = getFrame("Cash", subLabel6,
               new subLabel[] { subLabel8, subLabel9 },subLabel7);

            slForFrame1.Children.Add(myFrame2);
          
            View = gmain;
        }
        /// <summary>
        /// Builds one tappable frame: a 40-high title stack with the title and optional subtitle, a
        /// one-unit separator, then a stack with one label per args entry. frameBind is appended to
        /// the BackGroundColorMain and LineColor prefixes, so Deferred binds
        /// BackGroundColorMainDeferred and LineColorDeferred. args must not be null, since the
        /// foreach would throw.
        /// </summary>
        public Frame getFrame(string  frameBind ,  subLabel title, subLabel[] args, subLabel subtitle = null)
        {
            // A new list is started here, so once getFrame returns, tempLabels holds only this
            // frame's labels.
            tempLabels = new List<Label>();
            var gridFrame = new Frame()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(40,5,15,0),
                CornerRadius = 5,
                HasShadow = false,
                Padding = new Thickness(0)
            };
            gridFrame.SetBinding(Frame.BackgroundColorProperty, "BackGroundColorMain" + frameBind);
            gridFrame.SetBinding(Frame.BorderColorProperty, "LineColor" + frameBind);
            TapGestureRecognizer tap = new TapGestureRecognizer();
            // This is a case-insensitive substring test: Cash, or any key containing cash, binds
            // CommandAnnualBenefits, and every other key, such as Deferred, binds CommandBenefits.
            // A null frameBind throws at ToLower.
            if (!frameBind.ToLower().Contains("cash"))
            {
                tap.SetBinding(TapGestureRecognizer.CommandProperty, "CommandBenefits");
            }
            else
            {
                tap.SetBinding(TapGestureRecognizer.CommandProperty, "CommandAnnualBenefits");
            }
            
            gridFrame.GestureRecognizers.Add(tap);
            StackLayout newroot = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            StackLayout stackTitle = new StackLayout
            {
                HeightRequest =40,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0,10,0,0)
            };

            CreateLabel(frameBind, title, stackTitle);
            // A subtitle with an empty title still gets a label, as subLabel2 shows. Only a null
            // subLabel or a null title skips it, which also moves the args labels down one index
            // in tempLabels.
            if (subtitle != null && subtitle.title != null)
            {
                CreateLabel(frameBind, subtitle, stackTitle);
            }
            newroot.Children.Add(stackTitle);
            newroot.Children.Add(CreateSeparator(frameBind));

            StackLayout stackInfo = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            foreach (subLabel item in args)
            {
                CreateLabel(frameBind, item, stackInfo);
            }
            newroot.Children.Add(stackInfo);

            gridFrame.Content = newroot;
            return gridFrame;
        }
       

        /// <summary>
        /// Creates a centered label with the title, size and margin from data, records it in
        /// tempLabels and appends it to slRoot. The title text and UXGray color are starting
        /// values: a non-empty textbind binds Text to that path, and a non-empty styleBind binds
        /// TextColor to styleBind plus frameBind, so TextColor plus Cash gives TextColorCash.
        /// </summary>
        Label CreateLabel(string frameBind, subLabel data, StackLayout slRoot)
        {
            var label = new Label()
            {
                Text = data.title,
                FontSize = data.size,
                TextColor = ColorManager.UXGray,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = data.thickness
            };
            tempLabels.Add(label);
            if (!string.IsNullOrEmpty(data.textbind))
            {
                label.SetBinding(Label.TextProperty, data.textbind);
            }

            if (!string.IsNullOrEmpty(data.styleBind))
            {
                label.SetBinding(Label.TextColorProperty, data.styleBind + frameBind);
            }

            slRoot.Children.Add(label);
            return label;
        }

        /// <summary>
        /// Draws a thin full-width line whose color binds to LineColor plus frameBind, the same
        /// path as the frame border, so both follow one property.
        /// </summary>
        BoxView CreateSeparator(string frameBind)
        {
            var result = new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = 0
            };
            result.SetBinding(BoxView.BackgroundColorProperty, "LineColor" + frameBind);

            return result;
        }
        /// <summary>
        /// Does the same forwarding as the image's BindingContextChanged lambda in the constructor,
        /// in a form that can be attached to any EventHandler event.
        /// </summary>
        void dsu(object sender, EventArgs i)
        {
            OnBindingContextChanged();
        }
        /// <summary>
        /// Describes one label: title is the starting text, textbind is an optional text binding
        /// path, styleBind is an optional color path prefix, size is the font size and thickness is
        /// the margin, which defaults to all zeros.
        /// </summary>
        public class subLabel
        {
            public subLabel(string title, string textbind = null, string styleBind = null , int size = 11, Thickness thickness = default )
            {
                this.title = title;
                this.textbind = textbind;
                this.styleBind = styleBind;
                this.size = size;
                this.thickness = thickness;
            }
            public string title;
            public string textbind;
            public string styleBind;
            public int size = 11;
            public Thickness thickness;
        }
    }

   

}
