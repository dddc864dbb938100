/*
 * Turns chat SDK objects, which arrive typed only as object, into shared TwilioMessage and
 * TwilioMember models and forwards them to a single ITwilioChatHelper. Fields are read by
 * reflection by property name, so any object with public Sid, Author, MessageBody, DateCreated,
 * Attributes or Identity properties is accepted. Message attributes are parsed as a JSON string on
 * Android and as an NSObject dictionary on other platforms. One static helper, resolved lazily, is
 * shared by every handler.
 */
using System;
using System.Reflection;
using SolnoVio.Models;
using SolnoVio.Twilio;
using Foundation;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Solnovio.Shared
{
    public static class ChatTwilioManager
    {
        /// <summary>
        /// Shared by all handlers and set only by getTwilioChatHelperInstance.
        /// </summary>
        private static ITwilioChatHelper twilioChatHelper;

        static TwilioMessage CreateMessage(object message, string attr)
        {
            // GetProperty returns null for a missing property, and the GetValue calls below then
            // throw NullReferenceException.
            PropertyInfo sid = message.GetType().GetProperty("Sid");
            PropertyInfo author = message.GetType().GetProperty("Author");
            PropertyInfo body = message.GetType().GetProperty("MessageBody");
            PropertyInfo dateCreated = message.GetType().GetProperty("DateCreated");
            PropertyInfo attributes = message.GetType().GetProperty("Attributes");

            // Each value must be a string, or the cast throws InvalidCastException.
            string sidValue = (string)sid.GetValue(message, null);
            string authorValue = (string)author.GetValue(message, null);
            string bodyValue = (string)body.GetValue(message, null);
            // The value is parsed with the current culture, and only hour and minute are kept in
            // 24-hour form, so a parsed 14:05:33 becomes "14:05".
            DateTime dateCreatedValue = DateTime.Parse((string)dateCreated.GetValue(message, null));

            TwilioMessage m = new TwilioMessage(sidValue, authorValue, bodyValue, dateCreatedValue.ToString("HH:mm"));


            var attrValue = attributes.GetValue(message, null);

            // Every platform other than "Android" takes the native dictionary path below.
            if (Device.RuntimePlatform == "Android")
            {
                // The attribute value's text must be JSON that matches AttributesJson.
                AttributesJson attrs = JsonConvert.DeserializeObject<AttributesJson>(attrValue.ToString());
                // Enum.Parse is case-sensitive and throws if type is missing or is not a
                // MessageType name.
                MessageType messageType = (MessageType)Enum.Parse(typeof(MessageType), attrs.type);
                m.Type = messageType;

                // Status is applied only to Video messages, and avatarId only to Attributes
                // messages.
                if (messageType == MessageType.Video && attrs.status != null)
                {
                    m.Status = (StatusType)Enum.Parse(typeof(StatusType), attrs.status);
                }
                else if (messageType == MessageType.Attributes && attrs.body != null)
                {
                    m.AvatarId = attrs.body.avatarId;
                }
            }
            else
            {
                // If the dictionary value is null, the message keeps its default Type, Status and
                // AvatarId.
                PropertyInfo propDictionary = attrValue.GetType().GetProperty("Dictionary");
                if (propDictionary.GetValue(attrValue, null) != null)
                {
                    //IOS
                    NSObject nsType = (NSObject)propDictionary.GetValue(attrValue, null);
                    string type = nsType.ValueForKey(new NSString("type")).ToString();
                    m.Type = (MessageType)Enum.Parse(typeof(MessageType), type);

                    // Unlike the Android branch, status is applied whenever the key is present,
                    // whatever the type, and body is checked only when status is absent.
                    if (nsType.ValueForKey(new NSString("status")) != null)
                    {
                        string status = nsType.ValueForKey(new NSString("status")).ToString();
                        m.Status = (StatusType)Enum.Parse(typeof(StatusType), status);
                    }
                    else if (nsType.ValueForKey(new NSString("body")) != null)
                    {
                        string avatarId = nsType.ValueForKey(new NSString("body")).ValueForKey(new NSString("avatarId")).ToString();
                        // Any avatar id whose text contains "null" is stored as null.
                        m.AvatarId = avatarId.Contains("null") ? null : avatarId;
                    }
                }
            }
            return m;
        }


        /// <summary>
        /// Builds a member with a Spanish joined notice prefixed with "Dr. " and raises it on the
        /// helper.
        /// </summary>
        public static void MemberJoined(Object member)
        {
            PropertyInfo sid = member.GetType().GetProperty("Sid");
            PropertyInfo identity = member.GetType().GetProperty("Identity");

            string memberSid = (string)sid.GetValue(member, null);
            string memberIdentity = (string)identity.GetValue(member, null);

            TwilioMember tm = new TwilioMember(memberSid, memberIdentity, "Dr. " + memberIdentity + " se ha unido");
            getTwilioChatHelperInstance().FireMemberJoined(tm);

        }

        public static void ChannelDeleted()
        {

            getTwilioChatHelperInstance().FireChannelDeleted();

        }
        /// <summary>
        /// Works like MemberJoined, and passes totalMembers and channelSid through unchanged.
        /// </summary>
        public static void MemberLeft(Object member, int totalMembers, String channelSid)
        {
            System.Console.WriteLine("ChatTwilioManager: MemberLeft");
            PropertyInfo sid = member.GetType().GetProperty("Sid");
            PropertyInfo identity = member.GetType().GetProperty("Identity");

            string memberSid = (string)sid.GetValue(member, null);
            string memberIdentity = (string)identity.GetValue(member, null);

            TwilioMember tm = new TwilioMember(memberSid, memberIdentity, "Dr. " + memberIdentity + " ha abandonado la sala");
            getTwilioChatHelperInstance().FireMemberLeft(tm, totalMembers, channelSid);

        }

        public static void ChannelUpdated(Object client, Object channel, Object updated)
        {
            System.Console.WriteLine("ChatTwilioManager: ChannelUpdated");
        }

        /// <summary>
        /// The helper is resolved on the first call and cached. A null result is not cached, so the
        /// lookup repeats on the next call.
        /// </summary>
        public static ITwilioChatHelper getTwilioChatHelperInstance()
        {
            if (twilioChatHelper == null) 
                twilioChatHelper = DependencyService.Get<ITwilioChatHelper>();
            
            return twilioChatHelper;
        }

        /// <summary>
        /// Converts one incoming message and raises it on the helper right away.
        /// </summary>
        public static void MessageAdded(Object client, Object channel, Object message, string attr)
        {

            TwilioMessage tm;

            tm = CreateMessage(message, attr);
            
            getTwilioChatHelperInstance().FireMessageAdded(tm);

        }

        public static void LastMessages(object[] messages)
        {
            System.Console.WriteLine("ChatTwilioManager: LastMessages");

            // The output array keeps the input order index for index, and an empty input raises an
            // empty array.
            TwilioMessage[] tm = new TwilioMessage[messages.Length];

            for (int i = 0; i < messages.Length; i++)
            {
                // If any message fails conversion, the exception escapes before FireLastMessages
                // runs, so nothing from the batch is raised.
                tm[i] = CreateMessage(messages[i],"");
            }

            getTwilioChatHelperInstance().FireLastMessages(tm);
        }
    }
}
