namespace BotFramework;

using Newtonsoft.Json;

public class Mention : Entity {
	/// <summary>
	/// Content type of a mention entity.
	/// </summary>
	/// <value>Value is <c>"mention"</c></value>
	public const string ContentType = "mention";

	/// <summary>
	/// The account that was mentioned; null when the JSON omits it.
	/// </summary>
	[JsonProperty(PropertyName = "mentioned")]
	public ChannelAccount? Mentioned { get; set; }
	
	[JsonProperty(PropertyName = "text")]
	public string? Text { get; set; }
}
