/*
 * Chooses a card template for an Attachment by looking up its ContentType in a static map, and
 * uses a HeroCardView template when the type is missing or unknown. Items that are not attachments
 * get null.
 */
namespace BotFramework.UI;

using Xamarin.Forms;
using System.Collections.Generic;

public class CardTemplateSelector : DataTemplateSelector {
	protected DataTemplate defaultTemplate;
	
	/// <summary>
	/// Keys are matched case-sensitively because the dictionary is created without a comparer.
	/// </summary>
	public static Dictionary<string, DataTemplate> TypeMappings = new() {
		{ "application/vnd.microsoft.card.hero", new(typeof(HeroCardView)) },
		{ "application/vnd.microsoft.card.receipt", new(typeof(ReceiptCardView)) },
		{ "application/vnd.microsoft.card.signin", new(typeof(SignInCardView)) },
		{ "application/vnd.microsoft.card.thumbnail", new(typeof(ThumbnailCardView)) },
		{ "application/vnd.microsoft.card.adaptive", new(typeof(AdaptiveCardView)) }
	};

	public CardTemplateSelector() {
		this.defaultTemplate = new(typeof(HeroCardView));
	}

	protected override DataTemplate OnSelectTemplate(object item, BindableObject container) {
		if (item is not Attachment card) return null;
		
		// A null ContentType becomes an empty string because TryGetValue throws on a null key.
		var type = card.ContentType ?? "";
		DataTemplate suggested = null;
		CardTemplateSelector.TypeMappings.TryGetValue(type, out suggested);

		return suggested ?? this.defaultTemplate;
	}
}
