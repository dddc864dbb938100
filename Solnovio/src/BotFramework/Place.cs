namespace BotFramework;

using Newtonsoft.Json;

public class Place : Entity {
	/// <summary>
	/// Content type of a place entity.
	/// </summary>
	/// <value>Value is <c>"place"</c></value>
	public const string ContentType = "place";
	
	/// <summary>
	/// Typed as object so any JSON shape is accepted; callers must check its runtime type.
	/// </summary>
	[JsonProperty(PropertyName = "address")]
	public object? Address { get; set; }

	[JsonProperty(PropertyName = "geo")]
	public object? Geo { get; set; }

	[JsonProperty(PropertyName = "hasMap")]
	public object? HasMap { get; set; }
}
