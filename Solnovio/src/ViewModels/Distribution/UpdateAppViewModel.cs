/*
 * View model behind an "update available" popup. It exposes a version, a date, a skip flag and two
 * commands, and each setter raises a change notification. The constructor does not assign these
 * values right away. It waits one second, then sets them all on the main thread, so until then
 * bindings see null or default values and no commands. BtnMarket runs the caller's action, and
 * BtnClose closes the whole popup stack.
 */
using System;
using System.Windows.Input;
using SolnoVio.Helpers;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.Distribution
{
    public class UpdateAppViewModel : ViewModelMaster
    {
        string version;
        DateTime date;
        bool skipUpdateAvailable;

        ICommand btnmarket;
        ICommand btnclose;


        public string Version
        {
            get { return version; }
            set
            {
                version = value;
                this.OnPropertyChanged("Version");
            }
        }
        public DateTime Date
        {
            get { return date; }
            set
            {
                date = value;
                this.OnPropertyChanged("Date");
            }
        }
        public bool SkipUpdateAvailable
        {
            get { return skipUpdateAvailable; }
            set
            {
                skipUpdateAvailable = value;
                this.OnPropertyChanged("SkipUpdateAvailable");
            }
        }

        public ICommand BtnMarket
        {
            get { return btnmarket; }
            set
            {
                btnmarket = value;
                this.OnPropertyChanged("BtnMarket");
            }
        }
        public ICommand BtnClose
        {
            get { return btnclose; }
            set
            {
                btnclose = value;
                this.OnPropertyChanged("BtnClose");
            }
        }

        public UpdateAppViewModel(bool skipupdateavailable, string version, DateTime date, Action<object> gotomarket)
        {
            // Task.Delay runs its continuation on a thread-pool thread, so BeginInvokeOnMainThread
            // is needed for the setters' PropertyChanged events to reach bindings on the UI
            // thread.
            System.Threading.Tasks.Task.Delay(1000).ContinueWith(t =>
                Device.BeginInvokeOnMainThread(() =>
                {
                    
                    SkipUpdateAvailable = skipupdateavailable;
                    Version = version;
                    Date = date;
                    // Command(Action<object>) forwards the button's CommandParameter to
                    // gotomarket, which may be null when no parameter is bound.
                    BtnMarket = new Command(gotomarket);
                    // close the dialog
                    BtnClose = new Command(async () =>
                    {
                        try
                        {
                            // PopAllAsync(true) closes every popup on the Rg.Plugins stack with
                            // animation, not only this dialog. Any exception is swallowed so it
                            // cannot escape the async lambda.
                            await PopupNavigation.Instance.PopAllAsync(true);
                        }
                        catch
                        {
                            // ignored
                        }
                    });
                })
            );
        }
    }
}
