/*
 * Returns the last consumed index as a nullable long: a null Java Long from
 * GetLastConsumedMessageIndex becomes null, and any other value becomes its LongValue().
 */
using Com.Twilio.Chat;

namespace Com.Twilio.Chat
{
    public sealed partial class Messages
    {
        public long? LastConsumedMessageIndex
        {
            get
            {
                Java.Lang.Long index = GetLastConsumedMessageIndex();
                if (index == null)
                {
                    return null;
                }
                else
                {
                    return index.LongValue();
                }
            }
        }

    }
}
