/*
 * A card image's address, alt text and optional tap action.
 */
namespace BotFramework;

using Newtonsoft.Json;

public class CardImage {
	[JsonProperty("url")]
	public string? Url { get; set; }

	[JsonProperty("alt")]
	public string? Alt { get; set; }

	[JsonProperty("tap")]
	public CardAction? Tap { get; set; }
}
