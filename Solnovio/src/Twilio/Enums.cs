/*
 * Network quality runs from Unknown at -1 to Five; each level follows Unknown in order, so Zero is
 * 0 and Five is 5. Video error kinds have NONE as their default.
 */
namespace SolnoVio.Twilio
{
    public enum NetworkQualityLevel : long
    {
        Unknown = -1,
        Zero,
        One,
        Two,
        Three,
        Four,
        Five,
    }

    public enum VideoErrors
    {
        NONE,
        WITHOUT_REMOTE_PARTICIPANTS,
        ROOM_COMPLETED,
        FAILED_CONNECTED_TO_ROOM,
        LOST_CONNECTION,
        UNKNOWN
    }
}
