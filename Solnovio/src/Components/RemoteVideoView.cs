using Xamarin.Forms;

namespace SolnoVio.Components
{
    /// <summary>
    /// Shows the video of one remote participant of the call; Index is the position the video
    /// service gave that participant's track. The platform renderer draws the track.
    /// </summary>
    public class RemoteVideoView : View
    {
        public static readonly BindableProperty IndexProperty =
            BindableProperty.Create(nameof(Index), typeof(int), typeof(RemoteVideoView), 0);

        public int Index
        {
            get => (int)GetValue(IndexProperty);
            set => SetValue(IndexProperty, value);
        }
    }
}
