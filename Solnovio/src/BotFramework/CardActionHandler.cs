/*
 * Contract for asynchronously handling a tap on a card action.
 */
namespace BotFramework
{
    public interface CardActionHandler
    {
        System.Threading.Tasks.Task HandleTap(CardAction cardAction);

    }
}
