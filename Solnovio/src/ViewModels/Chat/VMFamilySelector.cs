/*
 * View model for a chat contact picker that reads the cached signed-in user when built, fills its
 * display name and photo, and copies that user's family list into the bound collection. Picking a
 * relative through SelectedFamily, or the owner through CommandOwner, leads into goToChatAsync.
 * That method sets the session's chat partner and pushes the chat page, signing the person in
 * first when they have no ehtId. Both paths share the once flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages;
using SolnoVio.Pages.Chat;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.Chat
{
    public class VMFamilySelector : ViewModelMaster
    {
        /// <summary>
        /// Each instance creates its own Operations, which is used only for the family sign-in
        /// call.
        /// </summary>
        private readonly IOperations operServices = new Operations();
        private User cachedUser;

        public const string SourceListFamilyPropertyName = "SourceListFamily";
        private ObservableCollection<User> sourceListFamily = new ObservableCollection<User>();

        public ObservableCollection<User> SourceListFamily
        {
            get { return sourceListFamily; }
            set { sourceListFamily = value; }
        }

        public VMFamilySelector(INavigation navigation)
        {
            Navigation = navigation;
            LoadDefault();
        }

        private void LoadDefault()
        {
            cachedUser = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);
            // For example, nombre "Ana", apPaterno "Ruiz" and apMaterno "Gil" give "Ana Ruiz Gil",
            // and a null part becomes an empty piece between the spaces.
            textName = cachedUser.nombre + " " + cachedUser.apPaterno + " " + cachedUser.apMaterno;
            // A null or empty fotoURL falls back to the embedded menu image; otherwise the URL
            // string converts implicitly to an ImageSource.
            sourcePhotoUser = string.IsNullOrEmpty(cachedUser.fotoURL) ? ImageSource.FromResource("SolnoVio.Images.img_solnovio_menu_user.png") : cachedUser.fotoURL;
            OnPropertyChanged(TextNamePropertyName);
            var f = cachedUser.family;
            // With no relatives, the list stays the empty collection created at field
            // initialization.
            if (f != null && f.Count > 0)
            {
                // The field is replaced rather than filled, so the change notice is what makes the
                // binding read the new collection.
                sourceListFamily = new ObservableCollection<User>(f);
                OnPropertyChanged(SourceListFamilyPropertyName);
            }
        }

        public const string SelectedFamilyPropertyName = "SelectedFamily";
        private User selectedFamily;
        private bool once;

        private async void goToChatAsync(User selectedFamily)
        {
            // Only one call at a time opens a chat or starts sign-in; taps on the owner or any
            // relative while one is running return at once.
            if (once) return;
            once = true;

            // Without an ehtId the person is signed in by usuarioId, and the returned user, not
            // the selected one, becomes the chat partner.
            if (string.IsNullOrEmpty(selectedFamily.ehtId))
            {
                UserDialogs.Instance.ShowLoading("");
                OperResult<User> response = await operServices.SignInFamily(selectedFamily.usuarioId);
                UserDialogs.Instance.HideLoading();

                // Both checks must pass, so a successful response with null data still shows the
                // toast.
                if (response.data != null && response.success)
                {
                    Mclub.Session.UserForChat = response.data;
                    await Navigation.PushAsync(new PageChatTwilio(Navigation));
                }
                else
                {
                    UserDialogs.Instance.Toast("Por el momento no pudimos obtener la información de tu familiar");
                }
            }
            else
            {
                Mclub.Session.UserForChat = selectedFamily;
                await Navigation.PushAsync(new PageChatTwilio(Navigation));
            }
            once = false;
        }

        public User SelectedFamily
        {
            get { return selectedFamily; }
            set
            {
                selectedFamily = value;
                // Setting null does nothing, so clearing the selection never opens a chat.
                if (selectedFamily != null) goToChatAsync(selectedFamily);
            }
        }

        public const string CommandCallPropertyName = "CommandOwner";
        private Command commandOwner;

        public Command CommandOwner
        {
            // The command is built on first read, and it passes the cached owner into the same
            // path used for relatives.
            get { return commandOwner ?? (commandOwner = new Command(() => { goToChatAsync(cachedUser); })); }
        }

        public const string TextNamePropertyName = "TextName";

        private string textName;

        public string TextName
        {
            get { return textName; }
            set { textName = value; }
        }

        public const string SourcePhotoUserPropertyName = "SourcePhotoUser";

        private ImageSource sourcePhotoUser;

        public ImageSource SourcePhotoUser
        {
            get { return sourcePhotoUser; }
            set { sourcePhotoUser = value; }
        }
    }
}
