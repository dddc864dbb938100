/*
 * Shows and removes a confirmation popup through the Rg.Plugins.Popup navigation stack, and is
 * registered with the Xamarin.Forms dependency service as the IConfirmationPopup implementation.
 * Show builds a new page bound to a view model that carries the texts, commands and parameters,
 * then keeps the page in Popup so that Hide can remove the same page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using SolnoVio.Interfaces;
using Rg.Plugins.Popup.Services;

[assembly: Xamarin.Forms.Dependency(typeof(SolnoVio.Implementations.ConfirmationPopup))]

namespace SolnoVio.Implementations
{
    public class ConfirmationPopup : IConfirmationPopup
    {
        /// <summary>
        /// Holds only the page from the latest Show call, so after two Show calls, Hide removes
        /// only the newer page.
        /// </summary>
        public ConfirmationPage Popup { get; private set; }
        public Task Show(string title, string message, string primarytext, string secondarytext, ICommand primarycommand, ICommand secondarycommand, object primaryparameter, object secondaryparameter)
        {
            Popup = new ConfirmationPage
            {
                BindingContext = new ConfirmationViewModel
                {
                    Title = title,
                    Message = message,
                    PrimaryText = primarytext,
                    SecondaryText = secondarytext,
                    BtnPrimary = primarycommand,
                    BtnSecondary = secondarycommand,
                    PrimaryParameter = primaryparameter,
                    SecondaryParameter = secondaryparameter
                }

            };
            return PopupNavigation.Instance.PushAsync(Popup);
        }
        public async Task Hide()
        {
            // Any exception from removing the page is swallowed, so Hide finishes without an error
            // even when the page cannot be removed.
            try
            {
                await PopupNavigation.Instance.RemovePageAsync(Popup);
            }
            catch { }
        }
    }
}
