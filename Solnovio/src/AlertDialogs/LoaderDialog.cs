/*
 * Shows a loading indicator while the target page does its loading work on a background task
 * through IPopupPage.OnStartLoad, then pushes the popup or page on the main thread and reports the
 * outcome. The target must implement IPopupPage. The callback receives this instance, so it can
 * set Complete; 0 leads to OnComplete, and any other value is passed to OnFail.
 */
using System;
using SolnoVio.Implementations;
using System.Threading.Tasks;
using Xamarin.Forms;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Pages;
using SolnoVio.Interfaces;

namespace SolnoVio.AlertDialogs
{
    public class LoaderDialog
    {
        IPopupPage callback;
        IOperations operServices = new Operations();
        PopupPage popToLoad;
        /// <summary>
        /// Outcome code checked after the push: 0 means success, and any other value goes to
        /// OnFail.
        /// </summary>
        public int Complete = 0;
        INavigation Navigation;
        ContentPage pageToLoad;

        public LoaderDialog(PopupPage popToLoad)
        {
            // A page that does not implement IPopupPage makes this cast throw
            // InvalidCastException.
            callback = (IPopupPage)popToLoad;
            this.popToLoad = popToLoad;
            Device.BeginInvokeOnMainThread(async () => await InitPop());
            
        }
        private async Task InitPop()
        {
            UserDialogs.Instance.ShowLoading("");
            try
            {
                // Wait blocks only the worker thread. A failure in OnStartLoad surfaces here
                // wrapped in an AggregateException, is written to debug output, and then nothing
                // is shown and neither callback runs.
                await Task.Factory.StartNew(() => callback.OnStartLoad(this).Wait());
                // The push is queued to the main thread, so HideLoading in finally can run before
                // the popup appears.
                Device.BeginInvokeOnMainThread(async () =>
                    { 
                        await ShowPop(); }
                );
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
        public async Task ShowPop()
        {

            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(popToLoad, true);
            // The outcome is reported only after the push has finished, so OnComplete and OnFail
            // run with the popup already on screen.
            if (Complete == 0)
            {
                callback.OnComplete();
            }
            else
            {
                await callback.OnFail(callback, Complete);
            }
        }

        public LoaderDialog(ContentPage pageToLoad, INavigation navigation)
        {
            this.Navigation = navigation;
            callback = (IPopupPage)pageToLoad;
            this.pageToLoad = pageToLoad;
            // InitPage is async void and starts straight from the constructor, without being
            // dispatched to the main thread as the popup path is.
            InitPage();
        }
        private async void InitPage()
        {
            UserDialogs.Instance.ShowLoading("");
            try
            {
                await Task.Factory.StartNew(() => callback.OnStartLoad(this).Wait());
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await ShowPage();
                }
                );
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        public async Task ShowPage()
        {
            // Pushes onto the navigation stack given to the constructor, not the popup stack.
            await Navigation.PushAsync(pageToLoad);
            if (Complete == 0)
            {
                callback.OnComplete();
            }
            else
            {
                await callback.OnFail(callback, Complete);
            }
        }

    }
}
