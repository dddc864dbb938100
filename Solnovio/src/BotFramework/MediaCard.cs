namespace BotFramework;

using Newtonsoft.Json;

/// <summary>
/// Card that plays media: a poster image and the media addresses.
/// </summary>
public class MediaCard : Card {
	[JsonProperty("image")]
	public ThumbnailUrl? Image { get; set; }

	[JsonProperty("media")]
	public MediaUrl[]? Media { get; set; }
}
