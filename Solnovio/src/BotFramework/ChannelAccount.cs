/*
 * Account fields read from and written to the JSON keys name, username and userid.
 */
namespace BotFramework;

using Newtonsoft.Json;

public class ChannelAccount : IdClass {
	[JsonProperty("name")]
	public string? Name { get; set; }
	
	[JsonProperty("username")]
	public string? Username { get; set; }
	
	[JsonProperty("userid")]
	public string? Userid { get; set; }
}
