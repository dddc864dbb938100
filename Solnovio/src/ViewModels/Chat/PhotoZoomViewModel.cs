using SolnoVio.Helpers;

namespace SolnoVio.ViewModels.Chat
{
    /// <summary>
    /// Binding context of PhotoZoomPopup; the popup itself loads and saves the picture.
    /// </summary>
    public class PhotoZoomViewModel : ViewModelMaster
    {
    }
}
