/*
 * Picks the display template for a BotActivity by looking up its Type in a shared static map, and
 * falls back to a MessageView template.
 */
namespace BotFramework.UI;

using Xamarin.Forms;
using System.Collections.Generic;

public class ActivityTemplateSelector : DataTemplateSelector {
	protected DataTemplate defaultTemplate;
	
	/// <summary>
	/// Static and mutable, so an entry added here affects every selector instance.
	/// </summary>
	public static Dictionary<ActivityType, DataTemplate> TypeMappings = new() {
		{ ActivityType.Message, new(typeof(MessageView)) }
	};

	public ActivityTemplateSelector() {
		this.defaultTemplate = new(typeof(MessageView));
	}

	protected override DataTemplate OnSelectTemplate(object item, BindableObject container) {
		if (item is not BotActivity card) return null;

		DataTemplate template = null;
		TypeMappings.TryGetValue(card.Type, out template);

		return template ?? defaultTemplate;
	}
}
