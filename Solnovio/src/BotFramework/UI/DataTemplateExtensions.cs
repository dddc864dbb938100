/*
 * Creates content from a template, first replacing a DataTemplateSelector with the template it
 * picks for the item.
 */
namespace BotFramework.UI;

using Xamarin.Forms;

public static class DataTemplateExtensions {
	public static object CreateContent(this DataTemplate self, object item, BindableObject container) {
		if (self is DataTemplateSelector selector) {
		    self = selector.SelectTemplate(item, container);
		}

		return self.CreateContent();
	}
}
