/*
 * Cell hosting an ActivityView that holds a reference back to it.
 */
namespace BotFramework.UI;

using Xamarin.Forms;

public class ActivityViewCell : ViewCell {
	public ActivityViewCell() {
            this.View = new ActivityView { ParentCell = this };
    }
}
