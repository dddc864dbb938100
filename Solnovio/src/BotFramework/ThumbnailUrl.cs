/*
 * JSON shape for a thumbnail: its URL plus alternative text under "alt".
 */
using Newtonsoft.Json;

namespace BotFramework
{
	public class ThumbnailUrl
	{

		[JsonProperty("url")]
		public string Url { get; set; }

		[JsonProperty("alt")]
		public string Alt { get; set; }
	}
}
