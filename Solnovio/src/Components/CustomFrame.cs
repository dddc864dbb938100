using Xamarin.Forms;

namespace SolnoVio.Components
{
    /// <summary>
    /// Frame whose corners can differ (e.g. "0,16,16,16" for a chat bubble). Frame's own
    /// CornerRadius is a single float, so this one hides it with a four-value CornerRadius.
    /// </summary>
    public class CustomFrame : Frame
    {
        public static new readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(CustomFrame), new CornerRadius(0));

        public new CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
