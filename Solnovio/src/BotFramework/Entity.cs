/*
 * Base entity whose JSON is handled by JsonEntityConverter, holding a type, a name and an
 * extension-data dictionary for unmapped keys.
 */
namespace BotFramework;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

[JsonConverter(typeof(JsonEntityConverter))]
public class Entity {
	[JsonExtensionData]
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public IDictionary<string, JToken>? AdditionalData;
	
	public string? Type { get; set; }
	
	[JsonProperty(PropertyName = "name")]
	public string? Name { get; set; }
}
