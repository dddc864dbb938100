namespace BotFramework.UI;

using System.Linq;
using Xamarin.Forms;

/// <summary>
/// Shows a card attachment (the binding context): its first image, or the attached file when it
/// has no card, then title, subtitle, text and one ChatButton per button.
/// </summary>
public class CardView : ContentView {
	readonly StackLayout layout = new StackLayout { Padding = 10, Spacing = 5 };

	public CardView() {
		this.Content = layout;
	}

	protected override void OnBindingContextChanged() {
		base.OnBindingContextChanged();
		layout.Children.Clear();
		if (BindingContext is not Attachment attachment) return;

		var card = attachment.Content;
		var image = card?.Images?.FirstOrDefault()?.Url ?? attachment.ContentUrl;
		if (!string.IsNullOrEmpty(image)) {
			layout.Children.Add(new Image { Source = image, Aspect = Aspect.AspectFit });
		}
		AddText(card?.Title, FontAttributes.Bold);
		AddText(card?.Subtitle, FontAttributes.Italic);
		AddText(card?.Text, FontAttributes.None);
		foreach (var button in card?.Buttons ?? new CardAction[0]) {
			layout.Children.Add(new ChatButton { BindingContext = button });
		}
	}

	void AddText(string? text, FontAttributes attributes) {
		if (string.IsNullOrEmpty(text)) return;
		layout.Children.Add(new Label { Text = text, FontAttributes = attributes });
	}
}
