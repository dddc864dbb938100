namespace BotFramework.UI;

/// <summary>
/// Adds nothing to CardView; it gives receipt cards their own mapping target.
/// </summary>
public class ReceiptCardView : CardView {
}
