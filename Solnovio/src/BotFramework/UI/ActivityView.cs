namespace BotFramework.UI;

using Xamarin.Forms;

/// <summary>
/// Content of an ActivityViewCell: the view the ActivityTemplateSelector picks for the activity
/// in the binding context.
/// </summary>
public class ActivityView : ContentView {
	static readonly ActivityTemplateSelector activityTemplates = new ActivityTemplateSelector();

	public ActivityViewCell ParentCell { get; set; }

	protected override void OnBindingContextChanged() {
		base.OnBindingContextChanged();
		if (BindingContext is not BotActivity activity) {
			this.Content = null;
			return;
		}

		var view = activityTemplates.CreateContent(activity, this) as View;
		if (view is IMessageContext context) {
			context.HostingCell = ParentCell;
		}
		this.Content = view;
	}
}
