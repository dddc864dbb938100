/*
 * Shows one medicine, bound as a plain string, in a small label, and offers a destructive "Borrar"
 * context action on the row. Choosing that action sends the cell's current string to
 * deleteMedicine on the shared vmMedicine object held by Melveto.Session. Removing the entry is
 * left to that method.
 */
using System;
using SolnoVio.Models;
using Xamarin.Forms;
using SolnoVio.Implementations;
using SolnoVio.Helpers;

namespace SolnoVio.CellViews
{
    public class VCellMedicine : ViewCell
    {
        StackLayout slRoot = new StackLayout();

        public VCellMedicine()
        {
            slRoot.Orientation = StackOrientation.Horizontal;
            slRoot.HorizontalOptions = LayoutOptions.FillAndExpand;

            Label lblMedicine = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };
            // Runs whenever the cell's context flows to the label; a context that is not a string
            // leaves the label's text unchanged.
            lblMedicine.BindingContextChanged += (sender, i) =>
            {
                OnBindingContextChanged();
                var medicine = BindingContext as String;
                if( medicine != null)
                    lblMedicine.Text = medicine;
            };
            slRoot.Children.Add(lblMedicine);

            MenuItem deleteMI = new MenuItem
            {
                Text = "Borrar",
                IsDestructive = true
            };
            // Binds the command parameter to the whole item, but the Clicked handler below reads
            // BindingContext directly instead.
            deleteMI.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            deleteMI.Clicked += (sender, e) =>
            {
                OnBindingContextChanged();
                String medicine = BindingContext as String;
                // Passes the row's string, or null if the context is not a string, so the deletion
                // applies to whichever item the cell shows when tapped.
                Melveto.Session.vmMedicine.deleteMedicine(medicine);
            };
            ContextActions.Add(deleteMI);

            View = slRoot;
        }
    }
}
