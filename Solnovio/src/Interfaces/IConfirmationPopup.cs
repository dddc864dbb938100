/*
 * Shows a two-button confirmation with a command and parameter for each button, and hides it
 * again, both asynchronously.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SolnoVio.Interfaces
{
    public interface IConfirmationPopup
    {
        Task Show(string title, string message, string primarytext, string secondarytext, ICommand primarycommand, ICommand secondarycommand, Object primaryparameter, Object secondaryparameter);

        Task Hide();
    }
}
