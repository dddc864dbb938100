/*
 * Card action kinds; with no converter attribute, Json.NET writes them as integers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace BotFramework
{
    public enum CardActionType
    {
        ImBack,
        OpenUrl,
        PlayAudio,
        PlayVideo,
        PostBack,
        SignIn
    }
}
