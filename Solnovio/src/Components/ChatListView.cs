using System.Linq;
using Xamarin.Forms;

namespace SolnoVio.Components
{
    /// <summary>
    /// Chat message list. The newest message is the first item; the list is drawn upside down, so
    /// the first item sits at the bottom. FirstItemVisible tells whether that newest message is
    /// on screen.
    /// </summary>
    public class ChatListView : ListView
    {
        public static readonly BindableProperty FirstItemVisibleProperty =
            BindableProperty.Create(nameof(FirstItemVisible), typeof(bool), typeof(ChatListView), true, BindingMode.OneWayToSource);

        public bool FirstItemVisible
        {
            get => (bool)GetValue(FirstItemVisibleProperty);
            set => SetValue(FirstItemVisibleProperty, value);
        }

        public ChatListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            ItemAppearing += (sender, e) =>
            {
                if (e.ItemIndex == 0)
                    FirstItemVisible = true;
            };
            ItemDisappearing += (sender, e) =>
            {
                if (e.ItemIndex == 0)
                    FirstItemVisible = false;
            };
        }

        /// <summary>
        /// Brings the newest message into view.
        /// </summary>
        public void ScrollToFirst()
        {
            var first = ItemsSource?.Cast<object>().FirstOrDefault();
            if (first != null)
                ScrollTo(first, ScrollToPosition.Start, false);
        }
    }
}
