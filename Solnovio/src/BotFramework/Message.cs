namespace BotFramework;

/// <summary>
/// Text the user sends to the conversation.
/// </summary>
public class Message {
	public string? Text { get; set; }
}
