namespace BotFramework;

using Newtonsoft.Json;

/// <summary>
/// A card or a file sent with an activity. Content is read with the fields all cards share;
/// ContentUrl is where a file can be fetched.
/// </summary>
public class Attachment {
	[JsonProperty("contentType")]
	public string? ContentType { get; set; }

	[JsonProperty("contentUrl")]
	public string? ContentUrl { get; set; }

	[JsonProperty("content")]
	public Card? Content { get; set; }

	[JsonProperty("name")]
	public string? Name { get; set; }
}
