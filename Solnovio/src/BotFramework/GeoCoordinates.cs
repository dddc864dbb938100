namespace BotFramework;

using Newtonsoft.Json;

public class GeoCoordinates : Entity {
	/// <summary>
	/// Content type of a geo coordinate entity.
	/// </summary>
	/// <value>Value is <c>"geocoordinates"</c></value>
	public const string ContentType = "geocoordinates";
	
	/// <summary>
	/// All three are nullable, so a missing value stays null, never zero.
	/// </summary>
	[JsonProperty(PropertyName = "elevation")]
	public double? Elevation { get; set; }

	[JsonProperty(PropertyName = "latitude")]
	public double? Latitude { get; set; }
	
	[JsonProperty(PropertyName = "longitude")]
	public double? Longitude { get; set; }
}
