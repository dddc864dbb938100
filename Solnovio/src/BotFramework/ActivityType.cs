/*
 * Bot activity types. StringEnumConverter writes them as strings, and each EnumMember Value gives
 * the exact text, so Typing serializes as "typing".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;


namespace BotFramework
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ActivityType
    {
        [EnumMember(Value = "message")]
        Message,
        [EnumMember(Value = "contactRelationUpdate")]
        ContactRelationUpdate,
        [EnumMember(Value = "converationUpdate")]
        ConverationUpdate,
        [EnumMember(Value = "typing")]
        Typing,
        [EnumMember(Value = "endOfConversation")]
        EndOfConversation,
        [EnumMember(Value = "event")]
        Event,
        [EnumMember(Value = "invoke")]
        Invoke
    }
}
