/*
 * Drives the start-of-session screen. One command pushes the registration-options page, one pushes
 * the sign-in page and a third pushes the privacy page. The registration and sign-in commands
 * share the isLoading flag, so a tap on either is ignored while one of those navigations is still
 * in progress. On iOS the push is awaited in place, while on Android and other platforms it is
 * queued to the main thread; the loading overlay and the flag are reset only after that push
 * finishes. The constructor stores the INavigation that every command uses.
 */
using Acr.UserDialogs;
using System;
using System.Threading.Tasks;
using SolnoVio.Helpers;
using SolnoVio.Pages.Registry;
using SolnoVio.Pages.Session;
using Microsoft.AppCenter.Analytics;
using Plugin.Share;
using Xamarin.Forms;
using SolnoVio.Implementations;
using SolnoVio.Models;

namespace SolnoVio.ViewModels
{
    public class VMInitSession : ViewModelMaster
    {
        #region COMMAND REGISTRY
        public const string CommandRegistryPropertyName = "CommandRegistry";
        private Command commandRegistry;
        public Command CommandRegistry {
            get {
                // The command is built on first read and then cached, so every binding gets the
                // same instance. The lambda does not await the Task, so Execute returns as soon as
                // ExecuteCommandRegistry reaches its first await.
                return commandRegistry ?? (commandRegistry = new Command(() => ExecuteCommandRegistry()));
            }
        }
        #endregion

        #region COMMAND ACCESS
        public const string CommandAccessPropertyName = "CommandAccess";
        private Command commandAccess;
        public Command CommandAccess {
            get {
                return commandAccess ?? (commandAccess = new Command(() => ExecuteCommandAccess()));
            }
        }
        #endregion

        #region COMMAND PRIVACY
        public const string CommandPrivacyPropertyName = "CommandPrivacy";
        private Command commandPrivacy;
        public Command CommandPrivacy {
            get {
                // Unlike the other two commands, this one does not check isLoading and awaits the
                // push inside its own async lambda.
                return commandPrivacy ?? (commandPrivacy = new Command(async () => await ExecuteCommandPrivacy()));
            }
        }
        #endregion

        #region LOAD DEFAULT
        public void LoadDefault() {

        }
        #endregion

        /// <summary>
        /// Shared guard for ExecuteCommandRegistry and ExecuteCommandAccess. It is set before
        /// navigation starts and cleared only once the new page has been pushed, so a second tap on
        /// either command in that window returns at once.
        /// </summary>
        private bool isLoading = false;

        #region EXECUTE COMMAND REGISTRY
        private async Task ExecuteCommandRegistry() {

            if (this.isLoading) {
                return;
            }
            this.isLoading = true;

            var page = new PageRegistrationOptions();

            // The iOS branch awaits the push, then hides the overlay and clears the flag. The
            // default branch covers Android and any other platform: it queues the push with
            // BeginInvokeOnMainThread, so this method returns right after queuing, and the queued
            // lambda does the reset.
            switch (Xamarin.Forms.Device.RuntimePlatform) {
                case Device.iOS:
                    UserDialogs.Instance.ShowLoading("");
                    await this.Navigation.PushAsync(page);
                    UserDialogs.Instance.HideLoading();
                    this.isLoading = false;
                    break;
                case Device.Android:
                default:

                    UserDialogs.Instance.ShowLoading("");
                    Device.BeginInvokeOnMainThread(async () => {
                        await this.Navigation.PushAsync(page);
                        UserDialogs.Instance.HideLoading();
                        this.isLoading = false;
                    });
                    break;
            }
        }
        #endregion

        #region EXECUTE COMMAND ACCESS
        /// <summary>
        /// Same guard and platform split as ExecuteCommandRegistry, but the target page is
        /// PageSignIn.
        /// </summary>
        private async Task ExecuteCommandAccess() {

            if (this.isLoading) {
                return;
            }
            this.isLoading = true;

            var page = new PageSignIn();

            switch (Xamarin.Forms.Device.RuntimePlatform) {
                case Device.iOS:

                    UserDialogs.Instance.ShowLoading("");
                    await this.Navigation.PushAsync(page);
                    UserDialogs.Instance.HideLoading();
                    this.isLoading = false;
                    break;
                case Device.Android:
                default:

                    UserDialogs.Instance.ShowLoading("");
                    Device.BeginInvokeOnMainThread(async () => {
                        await this.Navigation.PushAsync(page);
                        UserDialogs.Instance.HideLoading();
                        this.isLoading = false;
                    });
                    break;
            }
        }
        #endregion

        #region EXECUTE COMMAND PRIVACY
        private async Task ExecuteCommandPrivacy() {
            await this.Navigation.PushAsync(new PagePrivacy());
        }
        #endregion

        public VMInitSession(INavigation navigation) {

            // Navigation must be set before any command runs, because every Execute method pushes
            // through it.
            Navigation = navigation;
            LoadDefault();
        }
    }
}
