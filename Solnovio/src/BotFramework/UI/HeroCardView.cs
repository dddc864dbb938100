namespace BotFramework.UI;

/// <summary>
/// Adds nothing to CardView; it is the mapping target of hero cards and of attachments of unknown
/// kind.
/// </summary>
public class HeroCardView : CardView {
}
