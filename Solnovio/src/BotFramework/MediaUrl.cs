/*
 * JSON shape that pairs a media URL with a profile string under lowercase keys.
 */
using Newtonsoft.Json;

namespace BotFramework
{
    public class MediaUrl
    {
		[JsonProperty("url")]
		public string Url { get; set; }

		[JsonProperty("profile")]
		public string Profile { get; set; }
	}
}
