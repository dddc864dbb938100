/*
 * Adds a JSON isGroup flag to the channel account fields.
 */
namespace BotFramework;

using Newtonsoft.Json;

public class ConversationAccount : ChannelAccount {
	[JsonProperty("isGroup")]
	public bool IsGroup { get; set; }
}
