/*
 * Defines card shapes for JSON serialization. The base Card holds title, subtitle, text, images,
 * buttons and a tap action, and each maps to a lowercase JSON key through JsonProperty. Each
 * subclass adds only a ContentType constant naming its card kind. AudioCard, AnimationCard and
 * VideoCard derive from MediaCard rather than directly from Card.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace BotFramework
{
    public class HeroCard : Card
    {
        /// <summary>
        /// The constant is static, so Json.NET leaves it out of the serialized card, and callers
        /// read it through the type name.
        /// </summary>
        public const string ContentType = "application/vnd.microsoft.card.hero";
    }
    public class SigninCard : Card
    {
        public const string ContentType = "application/vnd.microsoft.card.signin";

    }

	public class ThumbnailCard : Card
	{
		public const string ContentType = "application/vnd.microsoft.card.thumbnail";
	}

    public class AudioCard : MediaCard
    {
        public const string ContentType = "application/vnd.microsoft.card.audio";
    }

    public class AnimationCard : MediaCard
    {
        public const string ContentType = "application/vnd.microsoft.card.animation";
    }

    public class VideoCard : MediaCard
    {
        public const string ContentType = "application/vnd.microsoft.card.video";
    }


    /// <summary>
    /// Each property is virtual, so a derived card can override how it is stored or returned.
    /// </summary>
    public class Card
    {
        [JsonProperty(PropertyName = "title")]
        public virtual string Title { get; set; }

        [JsonProperty(PropertyName = "subtitle")]
        public virtual string Subtitle { get; set; }

        [JsonProperty(PropertyName = "text")]
        public virtual string Text { get; set; }

        /// <summary>
        /// A null array is written as JSON null.
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public virtual CardImage[] Images { get; set; }

        [JsonProperty(PropertyName = "buttons")]
        public virtual CardAction[] Buttons { get; set; }

        [JsonProperty(PropertyName = "tap")]
        public virtual CardAction Tap { get; set; }
    }
}
