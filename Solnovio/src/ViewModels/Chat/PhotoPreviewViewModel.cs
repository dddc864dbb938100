using System;
using System.IO;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Plugin.Media.Abstractions;
using Solnovio.Shared;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;

namespace SolnoVio.ViewModels.Chat
{
    /// <summary>
    /// Photo picked in the chat, waiting to be sent. Sending stores the file and posts a media
    /// message whose body is the stored file's address.
    /// </summary>
    public class PhotoPreviewViewModel : ViewModelMaster
    {
        readonly IOperations operServices = new Operations();
        readonly MediaFile file;

        public PhotoPreviewViewModel(MediaFile file)
        {
            this.file = file;
        }

        /// <summary>
        /// True when the photo was stored and sent.
        /// </summary>
        public async Task<bool> UploadFile()
        {
            if (IsBusy)
                return false;
            IsBusy = true;
            OperResult<FileS3> result;
            try
            {
                result = await operServices.uploadFileS3(file.GetStream(), Path.GetFileName(file.Path));
            }
            catch (Exception)
            {
                result = null;
            }
            IsBusy = false;

            if (result == null || !result.success || result.data == null || string.IsNullOrEmpty(result.data.presignedUrl))
            {
                UserDialogs.Instance.Toast("No se pudo enviar la imagen, intenta de nuevo");
                return false;
            }
            ChatTwilioManager.getTwilioChatHelperInstance().SendMessage(result.data.presignedUrl, MessageType.Media.ToString());
            return true;
        }
    }
}
