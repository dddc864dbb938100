namespace BotFramework;

using System.Collections.ObjectModel;

/// <summary>
/// Activities of a conversation in the order they arrived, both sides included.
/// </summary>
public class Conversation {
	public ObservableCollection<BotActivity> Messages { get; } = new ObservableCollection<BotActivity>();
}
