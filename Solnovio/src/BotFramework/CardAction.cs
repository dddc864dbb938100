namespace BotFramework;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

/// <summary>
/// A button or tap target of a card. ActionHandler is set on arrival by the conversation that
/// received the card.
/// </summary>
public class CardAction {
	[JsonProperty("type")]
	[JsonConverter(typeof(StringEnumConverter))]
	public CardActionType Type { get; set; }

	[JsonProperty("title")]
	public string? Title { get; set; }

	/// <summary>
	/// The address for OpenUrl, the text to send back for ImBack and PostBack.
	/// </summary>
	[JsonProperty("value")]
	public string? Value { get; set; }

	[JsonIgnore]
	public CardActionHandler? ActionHandler { get; set; }
}
