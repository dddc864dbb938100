namespace BotFramework;

using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

/// <summary>
/// A conversation with the bot service through its Direct Line REST interface. What is sent comes
/// back with the other side's replies when the service is polled (every second while listening),
/// and lands in Conversation.Messages on the main thread. Only starting the conversation throws;
/// a failed send, upload or poll is dropped.
/// </summary>
public class ConversationManager : CardActionHandler {
	const string BaseUrl = "https://directline.botframework.com/v3/directline/";

	/// <summary>
	/// Id of the conversation started last.
	/// </summary>
	public static string? ConversationID { get; private set; }

	public Conversation Conversation { get; } = new Conversation();

	/// <summary>
	/// Called for every tap on a card button of this conversation.
	/// </summary>
	public Action<CardAction>? CardActionTapped { get; set; }

	readonly HttpClient client = new HttpClient();
	readonly string conversationId;
	readonly string displayName;
	readonly string userId;
	string? watermark;
	bool ended;

	ConversationManager(string conversationId, string token, string displayName, string userId) {
		this.conversationId = conversationId;
		this.displayName = displayName;
		this.userId = userId;
		client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
	}

	/// <summary>
	/// key is the Direct Line secret; the conversation then uses the token the service hands out.
	/// With listen false nothing is received.
	/// </summary>
	public static async Task<ConversationManager> StartConversation(string displayName, string key, string userId, bool listen) {
		using var client = new HttpClient();
		client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", key);
		var response = await client.PostAsync(BaseUrl + "conversations", null);
		response.EnsureSuccessStatusCode();
		var json = JObject.Parse(await response.Content.ReadAsStringAsync());

		ConversationID = (string?)json["conversationId"];
		var manager = new ConversationManager(ConversationID!, (string?)json["token"] ?? key, displayName, userId);
		if (listen) {
			_ = manager.Listen();
		}
		return manager;
	}

	public Task SendMessage(Message message) {
		return Post(new { type = "message", from = From(), text = message.Text });
	}

	/// <summary>
	/// Sends a file; it comes back as an attachment of an activity of this user.
	/// </summary>
	public async Task UploadAttachment(string name, string contentType, Stream content, string fileName) {
		var file = new StreamContent(content);
		file.Headers.ContentType = new MediaTypeHeaderValue(contentType);
		var form = new MultipartFormDataContent();
		form.Add(file, name, fileName);
		try {
			await client.PostAsync($"{BaseUrl}conversations/{conversationId}/upload?userId={Uri.EscapeDataString(userId)}", form);
		}
		catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException) {
		}
	}

	/// <summary>
	/// Tells the other side the conversation is over and stops listening.
	/// </summary>
	public async Task EndConversation() {
		await Post(new { type = "endOfConversation", from = From() });
		ended = true;
	}

	/// <summary>
	/// ImBack and PostBack buttons send their value as a message of the user.
	/// </summary>
	public async Task HandleTap(CardAction cardAction) {
		if (cardAction.Type == CardActionType.ImBack || cardAction.Type == CardActionType.PostBack) {
			await SendMessage(new Message { Text = cardAction.Value });
		}
		CardActionTapped?.Invoke(cardAction);
	}

	object From() {
		return new { id = userId, name = displayName };
	}

	async Task Post(object activity) {
		var body = new StringContent(JsonConvert.SerializeObject(activity), Encoding.UTF8, "application/json");
		try {
			await client.PostAsync($"{BaseUrl}conversations/{conversationId}/activities", body);
		}
		catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException) {
		}
	}

	async Task Listen() {
		while (!ended) {
			try {
				var url = $"{BaseUrl}conversations/{conversationId}/activities";
				if (watermark != null) {
					url += "?watermark=" + Uri.EscapeDataString(watermark);
				}
				var response = await client.GetAsync(url);
				if (response.IsSuccessStatusCode) {
					var json = JObject.Parse(await response.Content.ReadAsStringAsync());
					watermark = (string?)json["watermark"] ?? watermark;
					if (json["activities"] is JArray activities) {
						foreach (var item in activities) {
							Receive(item);
						}
					}
				}
			}
			catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException || ex is JsonException) {
				// Tried again on the next round.
			}
			await Task.Delay(1000);
		}
	}

	void Receive(JToken item) {
		BotActivity? activity;
		try {
			activity = item.ToObject<BotActivity>();
		}
		catch (JsonException) {
			// An activity kind the app does not know.
			return;
		}
		if (activity == null || ended) return;

		activity.IsFromMe = activity.From?.Id == userId;
		foreach (var attachment in activity.Attachments ?? new Attachment[0]) {
			var card = attachment.Content;
			if (card == null) continue;
			foreach (var button in card.Buttons ?? new CardAction[0]) {
				button.ActionHandler = this;
			}
			if (card.Tap != null) {
				card.Tap.ActionHandler = this;
			}
		}
		Device.BeginInvokeOnMainThread(() => Conversation.Messages.Add(activity));
	}
}
