/*
 * Base view model that raises property-change notifications on the UI thread and shows or hides a
 * loading dialog from IsBusy. Each IsBusy assignment stores the value, queues a notification, then
 * toggles the dialog.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace SolnoVio.Helpers
{
    public class ViewModelMaster : INotifyPropertyChanged
    {
        private bool isbusy;

        public INavigation Navigation;
        public bool IsBusy { 
            get { return isbusy; }
            set
            {
                isbusy = value;
                OnPropertyChanged("IsBusy");
                // Runs on every assignment, even one that leaves the value unchanged, so setting
                // true twice calls ShowLoading twice.
                IsBusyChanged();
            }
        }

        void IsBusyChanged()
        {
            if (IsBusy)
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
            }
            else
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The event is queued to the main thread, so handlers run later, not inside the
            // setter.
            Device.BeginInvokeOnMainThread(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        public void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Assigns and notifies without comparing the old and new values.
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
