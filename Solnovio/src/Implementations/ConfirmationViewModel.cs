/*
 * Holds the title, message, button texts, button commands and command parameters that a
 * confirmation page binds to. Each setter stores its value and then raises a change notification
 * with the property's name through OnPropertyChanged from ViewModelMaster, so bound views update.
 * The notification is raised on every set, even when the new value equals the old one.
 */
using System.Windows.Input;
using SolnoVio.Helpers;
using Rg.Plugins.Popup.Services;

namespace SolnoVio.Implementations
{
    public class ConfirmationViewModel : ViewModelMaster
    {
        private ICommand btnsecondary;
        private ICommand btnprimary;
        private string title;
        private string message;
        private string primarytext;
        private string secondarytext;
        private object secondaryparameter;
        private object primaryparameter;

        /// <summary>
        /// Stores the command as given; this class never executes it and never checks it for null.
        /// </summary>
        public ICommand BtnSecondary
        {
            get { return btnsecondary; }
            // The notified name is a literal string, so it must match the property name if the
            // property is renamed.
            set { btnsecondary = value; OnPropertyChanged("BtnSecondary"); }
        }
        public ICommand BtnPrimary
        {
            get { return btnprimary; }
            set { btnprimary = value; OnPropertyChanged("BtnPrimary"); }
        }
        public string Title
        {
            get { return title; }
            set { title = value; OnPropertyChanged("Title"); }
        }
        public string Message
        {
            get { return message; }
            set { message = value; OnPropertyChanged("Message"); }
        }
        public string PrimaryText
        {
            get { return primarytext; }
            set { primarytext = value; OnPropertyChanged("PrimaryText"); }
        }
        public string SecondaryText
        {
            get { return secondarytext; }
            set { secondarytext = value; OnPropertyChanged("SecondaryText"); }
        }
        public object SecondaryParameter
        {
            get { return secondaryparameter; }
            set { secondaryparameter = value; OnPropertyChanged("SecondaryParameter"); }
        }
        public object PrimaryParameter
        {
            get { return primaryparameter; }
            set { primaryparameter = value; OnPropertyChanged("PrimaryParameter"); }
        }
    }
}
