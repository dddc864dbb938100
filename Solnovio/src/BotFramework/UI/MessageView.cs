namespace BotFramework.UI;

using Xamarin.Forms;

/// <summary>
/// A message activity (the binding context) as a bubble: on the right for the user's own messages,
/// on the left for the other side's, with its attachments shown below the text.
/// </summary>
public class MessageView : ContentView, IMessageContext {
	static readonly CardTemplateSelector cardTemplates = new CardTemplateSelector();

	readonly Label text = new Label();
	readonly StackLayout attachments = new StackLayout();
	readonly Frame bubble;

	public bool IsFromMe { get; set; }

	public ViewCell HostingCell { get; set; }

	public MessageView() {
		text.SetBindings(Label.TextProperty, nameof(BotActivity.Text));
		bubble = new Frame {
			Padding = 10,
			HasShadow = false,
			CornerRadius = 10,
			Content = new StackLayout { Children = { text, attachments } }
		};
		this.Padding = new Thickness(10, 5);
		this.Content = bubble;
	}

	protected override void OnBindingContextChanged() {
		base.OnBindingContextChanged();
		attachments.Children.Clear();
		if (BindingContext is not BotActivity activity) return;

		IsFromMe = activity.IsFromMe;
		bubble.HorizontalOptions = IsFromMe ? LayoutOptions.End : LayoutOptions.Start;
		bubble.BackgroundColor = IsFromMe ? Color.LightBlue : Color.White;
		text.IsVisible = !string.IsNullOrEmpty(activity.Text);
		foreach (var attachment in activity.Attachments ?? new Attachment[0]) {
			if (cardTemplates.CreateContent(attachment, this) is View view) {
				view.BindingContext = attachment;
				attachments.Children.Add(view);
			}
		}
		// The row height follows the content, which is known only now.
		HostingCell?.ForceUpdateSize();
	}
}
