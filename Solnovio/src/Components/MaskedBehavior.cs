using SolnoVio.Helpers;
using Xamarin.Forms;

namespace SolnoVio.Components
{
    /// <summary>
    /// Formats an entry's text while it is typed: '#' in Mask is a typed character and any other
    /// character is put in by itself (e.g. "##/##"). A MaxLength of 0 means no limit.
    /// </summary>
    public class MaskedBehavior : Behavior<Entry>
    {
        readonly XamarinMask mask = new XamarinMask();
        readonly XamarinMaxLength maxLength = new XamarinMaxLength();

        public string Mask { get; set; }
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Entry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            if (string.IsNullOrEmpty(entry.Text))
                return;

            var text = entry.Text;
            if (!string.IsNullOrEmpty(Mask))
                text = mask.ProcessMask(text, e.OldTextValue, e.NewTextValue, Mask);
            if (MaxLength > 0)
                text = maxLength.ProcessLength(text, e.OldTextValue, text, MaxLength);

            // Setting the text raises TextChanged again; the second pass finds nothing to change.
            if (text != entry.Text)
                entry.Text = text;
        }
    }
}
