namespace BotFramework;

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// Reads an entity as the kind its "type" names (mention, place, geocoordinates), or as a plain
/// Entity. Writing is left to the default serializer.
/// </summary>
public class JsonEntityConverter : JsonConverter {
	public override bool CanWrite => false;

	public override bool CanConvert(Type objectType) {
		return typeof(Entity).IsAssignableFrom(objectType);
	}

	public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer) {
		if (reader.TokenType == JsonToken.Null) return null;

		var json = JObject.Load(reader);
		Entity entity = ((string?)json["type"]) switch {
			Mention.ContentType => new Mention(),
			Place.ContentType => new Place(),
			GeoCoordinates.ContentType => new GeoCoordinates(),
			_ => new Entity()
		};
		// Populate fills the object without asking this converter again.
		serializer.Populate(json.CreateReader(), entity);
		return entity;
	}

	public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer) {
		throw new NotSupportedException();
	}
}
