/*
 * Builds the HTML a web view shows for one tip, and the tip's title. The constructor sets the
 * title and then starts LoadContent. LoadContent either wraps the video path in a video element,
 * leaves an empty page when there is no statement path, or downloads the statement through
 * Operations.GetURL. CurrentHTML raises a property change on every set, so the page updates once a
 * download ends.
 */
using System;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.Protocol
{
    /// <summary>
    /// Content of one health tip: a video tip plays its multimedia file, any other tip shows the
    /// HTML of its statement.
    /// </summary>
    public class VMTipDetail : ViewModelMaster
    {
        /// <summary>
        /// A new instance per view model; it is only used for the statement download.
        /// </summary>
        readonly IOperations operServices = new Operations();

        string textTitle;
        public const string TextTitlePropertyName = "TextTitle";
        public string TextTitle
        {
            get { return textTitle; }
            set { textTitle = value; OnPropertyChanged(TextTitlePropertyName); }
        }

        string currentHTML;
        public const string CurrentHTMLPropertyName = "CurrentHTML";
        public string CurrentHTML
        {
            get { return currentHTML; }
            set { currentHTML = value; OnPropertyChanged(CurrentHTMLPropertyName); }
        }

        public VMTipDetail(INavigation navigation, Tip tip)
        {
            Navigation = navigation;
            // Same title rule as the tip list: e-mail tips show their subject, the others their
            // file name without ".mp4".
            if (tip.media != null && tip.media.name == "EMAIL" && tip.statement != null)
                textTitle = tip.statement.subject;
            else if (tip.multimedia != null && tip.multimedia.name != null)
                textTitle = tip.multimedia.name.Replace(".mp4", "");
            // LoadContent is async void, so the constructor returns before a downloaded statement
            // arrives. The title goes to the field rather than the property, so no change notice
            // is raised for it.
            LoadContent(tip);
        }

        async void LoadContent(Tip tip)
        {
            // Video tips return before IsBusy is touched, and the multimedia path becomes the
            // player's src. A video tip without multimedia falls through to the statement case.
            if (tip.media != null && tip.media.name == "VIDEO" && tip.multimedia != null)
            {
                CurrentHTML = "<html><body style=\"margin:0;background-color:#000000;\">" +
                    "<video src=\"" + tip.multimedia.path + "\" controls autoplay playsinline style=\"width:100%;height:100%;\"></video>" +
                    "</body></html>";
                return;
            }

            if (tip.statement == null || string.IsNullOrEmpty(tip.statement.path))
            {
                CurrentHTML = "<html><body></body></html>";
                return;
            }

            // IsBusy is cleared after the try, so it returns to false whether the download
            // succeeded or threw. On failure CurrentHTML keeps its previous value and only a toast
            // is shown.
            IsBusy = true;
            try
            {
                CurrentHTML = await operServices.GetURL(tip.statement.path);
            }
            catch (Exception)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("No se pudo obtener la información intente mas tarde");
            }
            IsBusy = false;
        }
    }
}
