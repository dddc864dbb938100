namespace BotFramework;

using Newtonsoft.Json;

/// <summary>
/// One event of a conversation as the bot service sends it. IsFromMe is worked out on arrival.
/// </summary>
public class BotActivity : IdClass {
	[JsonProperty("type")]
	public ActivityType Type { get; set; }

	[JsonProperty("from")]
	public ChannelAccount? From { get; set; }

	[JsonProperty("text")]
	public string? Text { get; set; }

	[JsonProperty("attachments")]
	public Attachment[]? Attachments { get; set; }

	[JsonIgnore]
	public bool IsFromMe { get; set; }
}
