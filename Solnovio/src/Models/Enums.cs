/*
 * Status, content and message kinds; since NONE is declared last, a default StatusType is REQUEST,
 * not NONE.
 */
namespace SolnoVio.Models
{
    public enum StatusType
    {
        REQUEST,
        ACCEPTED,
        REJECTED,
        FAILED,
        NONE
    }

    public enum ContentType
    {
        Message,
        Member
    }

    public enum MessageType
    {
        Text, 
        Media, 
        Video,
        Transfer,
        Attributes
    }
}
