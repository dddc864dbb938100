/*
 * Base type giving BotActivity and other subclasses the JSON id.
 */
namespace BotFramework;

using Newtonsoft.Json;

public class IdClass {
	[JsonProperty("id")]
	public string? Id { get; set; }
}
