/*
 * Tests chat with a doctor and the video call, from the app's screens down to the server's channel
 * and room state. The phone is driven by text commands. The doctor's side goes through the doctor
 * HttpClient, which is rooted at the server's twilio path. What the doctor does reaches the phone
 * asynchronously, so Until polls the screen for the expected text. Checks look both at the phone's
 * text and at the messages and rooms the server holds. Some tests change server.Store settings
 * partway through to make the services fail at a chosen step.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Solnovio.Tests
{
    /// <summary>
    /// Chat with a doctor and the video call, from the app's home through its Android head and the
    /// Twilio bindings; the doctor's side is plain HTTP, as curl would do it.
    /// </summary>
    public class DoctorTests : IDisposable
    {
        readonly Server server = new Server();
        readonly HttpClient doctor = new HttpClient();

        public DoctorTests()
        {
            // The trailing slash matters. "channels" then resolves to Url + "/twilio/channels",
            // whereas without it the relative path would replace "twilio".
            doctor.BaseAddress = new Uri(server.Url + "/twilio/");
        }

        public void Dispose() => server.Dispose();

        Phone Start() => new Phone(Phone.NewDataDir(), server.Url);

        /// <summary>Signed in, the chat opened from the home's banner with camera and microphone allowed.</summary>
        static string OpenChat(Phone phone, string user)
        {
            // Signs in, opens the chat from the home banner and allows both permission prompts.
            // The screen after the second answer is returned.
            phone.SignIn(user, "Solnovio1!");
            phone.Tap("Habla con tu médico");
            phone.Do("answer Permitir");
            return phone.Do("answer Permitir");
        }

        /// <summary>The screen once it shows the text (what the doctor does reaches the phone a moment later).</summary>
        static string Until(Phone phone, string text)
        {
            var watch = Stopwatch.StartNew();
            // Re-renders the screen with "show" until the text appears or fifteen seconds pass.
            // The loop body stays empty because each check of the condition does the work.
            while (!phone.Do("show").Contains(text) && watch.Elapsed < TimeSpan.FromSeconds(15))
            {
            }
            // A timeout ends in this assertion, so the failure shows the last screen.
            Assert.Contains(text, phone.Screen);
            return phone.Screen;
        }

        /// <summary>
        /// A null body sends no content. The path is the assertion message.
        /// </summary>
        void Doctor(HttpMethod method, string path, object body = null) =>
            Assert.True(doctor.SendAsync(new HttpRequestMessage(method, path) { Content = body == null ? null : JsonContent.Create(body) }).Result.IsSuccessStatusCode, path);

        JsonArray Read(string path) => Json(path).AsArray();

        JsonNode Json(string path) => JsonNode.Parse(doctor.GetStringAsync(path).Result);

        /// <summary>
        /// Takes a full URL, such as the body of a media message.
        /// </summary>
        byte[] Bytes(string url) => doctor.GetByteArrayAsync(url).Result;

        /// <summary>
        /// GetAsync does not throw on a non-success status, so a 404 can be asserted.
        /// </summary>
        HttpStatusCode Status(string path) => doctor.GetAsync(path).Result.StatusCode;

        /// <summary>
        /// A message with Video and REQUEST attributes is what makes the phone ring.
        /// </summary>
        void Call(string channel) => Doctor(HttpMethod.Post, $"channels/{channel}/messages",
            new { author = "dra.ruiz", body = "Videollamada", attributes = new { type = "Video", status = "REQUEST" } });

        [Fact]
        public void MemberChatsWithTheDoctorForARelativeSendsAPhotoUntilTheDoctorEndsIt()
        {
            using var phone = Start();
            var selector = OpenChat(phone, "ana.lopez");
            Assert.Contains("Selecciona para quien es la consulta", selector);
            // The first row of the selector is a relative, so the chat opens on the relative's
            // channel.
            var chat = phone.Do("row " + phone.Number("list") + " 0");
            Assert.StartsWith("== Habla con tu médico ==", chat);
            Assert.Contains("En breve un médico se pondrá en contacto contigo", chat);
            // The server holds one channel, and its first member is that relative.
            Assert.Equal("luis.lopez", (string)Read("channels").Single()["members"][0]);

            Doctor(HttpMethod.Post, "channels/luis.lopez/members", new { identity = "dra.ruiz" });
            Doctor(HttpMethod.Post, "channels/luis.lopez/messages", new { author = "dra.ruiz", body = "Hola Luis, ¿qué te pasa?", attributes = new { type = "Text" } });
            chat = Until(phone, "Hola Luis, ¿qué te pasa?");
            // The doctor joining replaces the waiting message.
            Assert.Contains("Dr. dra.ruiz se ha unido", chat);
            Assert.DoesNotContain("En breve un médico", chat);
            phone.Type("Escribe un mensaje", "Me duele el oído");
            phone.Tap("Enviar");
            Assert.Contains("Me duele el oído", Until(phone, "Me duele el oído"));
            // Text messages from the app carry Text and NONE attributes.
            Assert.Equal("{\"type\":\"Text\",\"status\":\"NONE\"}", (string)Read("channels/luis.lopez/messages").Last()["attributes"]);

            var photo = Path.Combine(Phone.NewDataDir(), "oido.png");
            // Only the bytes are checked: the upload must return them unchanged.
            File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            phone.Tap("Foto");
            phone.Do("answer Seleccionar una foto");
            phone.Do("answer Permitir");
            // Answering the picker with the file's path opens the preview popup.
            Assert.StartsWith("== popup: PhotoPreviewPopup ==", phone.Do("answer " + photo));
            phone.Tap("Enviar");
            var sent = Read("channels/luis.lopez/messages").Last();
            Assert.Equal("{\"type\":\"Media\",\"status\":\"NONE\"}", (string)sent["attributes"]);
            // A media message's body is a URL that serves exactly the uploaded bytes.
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, Bytes((string)sent["body"]));
            Assert.Contains("image " + sent["body"], Until(phone, "image " + sent["body"]));

            // The doctor calls, then ends the consultation while the phone rings.
            Call("luis.lopez");
            // Ringing must be showing before the channel is deleted.
            Until(phone, "== popup: IncomingCallPopup ==");
            Doctor(HttpMethod.Delete, "channels/luis.lopez");
            Assert.Contains("La consulta ha finalizado", Until(phone, "La consulta ha finalizado"));
            // Acknowledging the end leads to the profile screen. Choosing the account holder opens
            // a chat again.
            Assert.StartsWith("== Perfil ==", phone.Do("answer OK"));
            Assert.StartsWith("== Habla con tu médico ==", phone.Tap("Titular"));
        }

        [Fact]
        public void DoctorCallsThePatientRejectsThenAnswersSeesTheDoctorAndTheCallEnds()
        {
            using var phone = Start();
            // The doctor is in the channel before the patient opens the chat.
            Doctor(HttpMethod.Post, "channels", new { identity = "dra.ruiz", uniqueName = "mario.vega", type = "private" });
            Doctor(HttpMethod.Post, "channels/mario.vega/members", new { identity = "dra.ruiz" });
            OpenChat(phone, "mario.vega");
            Assert.DoesNotContain("En breve un médico", Until(phone, "Dr. dra.ruiz se ha unido"));
            Call("mario.vega");
            Assert.Contains("Te está llamando por videollamada", Until(phone, "== popup: IncomingCallPopup =="));
            // Rejecting closes the popup and rewrites the call message's attributes to REJECTED.
            Assert.DoesNotContain("IncomingCallPopup", phone.Tap("Rechazar"));
            Assert.Equal("{\"type\":\"Video\",\"status\":\"REJECTED\"}", (string)Read("channels/mario.vega/messages").Last()["attributes"]);

            Call("mario.vega");
            Until(phone, "== popup: IncomingCallPopup ==");
            phone.Tap("Contestar");
            // Answering rewrites the call message's status to ACCEPTED.
            Assert.Equal("{\"type\":\"Video\",\"status\":\"ACCEPTED\"}", (string)Read("channels/mario.vega/messages").Last()["attributes"]);
            // The local view must be receiving frames from the front camera.
            Assert.Contains("VideoView: VideoTextureView: ", Until(phone, "from the front camera"));
            Doctor(HttpMethod.Post, "rooms/mario.vega/participants", new { identity = "dra.ruiz" });
            // The doctor publishes a 320x240 video track. The pattern accepts any frame count.
            Doctor(HttpMethod.Post, "rooms/mario.vega/participants/dra.ruiz/tracks", new { kind = "video", width = 320, height = 240 });
            Assert.Matches("RemoteVideoView: VideoTextureView: [0-9]+ frames, the last 320x240 frame [0-9]+ from dra.ruiz", Until(phone, "from dra.ruiz"));
            // Removing the doctor from the room ends the call on the phone, and the room no longer
            // exists on the server.
            Doctor(HttpMethod.Delete, "rooms/mario.vega/participants/dra.ruiz");
            Assert.StartsWith("== Habla con tu médico ==", Until(phone, "== Habla con tu médico =="));
            Assert.Equal(HttpStatusCode.NotFound, Status("rooms/mario.vega"));

            // Android's back key hangs up.
            Doctor(HttpMethod.Post, "rooms/mario.vega/participants", new { identity = "dra.ruiz", tracks = new[] { new { kind = "video" } } });
            Call("mario.vega");
            Until(phone, "== popup: IncomingCallPopup ==");
            phone.Tap("Contestar");
            Until(phone, "RemoteVideoView");
            Assert.StartsWith("== Habla con tu médico ==", phone.Do("back"));
            // After the back key, the room remains with the doctor as its only participant.
            Assert.Equal("dra.ruiz", (string)Json("rooms/mario.vega")["participants"].AsArray().Single()["identity"]);
        }

        [Fact]
        public void DeniedPermissionAndAServiceThatFailsShowTheAppsMessages()
        {
            using var phone = Start();
            phone.SignIn("mario.vega", "Solnovio1!");
            phone.Tap("Habla con tu médico");
            phone.Do("answer Denegar");
            Assert.Contains("Cámara y microfóno", phone.Do("answer Denegar"));
            // The settings choice opens the app's own details page.
            Assert.Contains("opens package:com.solnovio.SolnoVio (android.settings.APPLICATION_DETAILS_SETTINGS)", phone.Do("answer Configuración"));

            // The server's Twilio key no longer matches the app's: its media channels refuse the app.
            var key = server.Store.Settings.twilioApiKey;
            // With a different key, the server refuses the app's media-channel requests.
            server.Store.Settings.twilioApiKey = "otra-llave";
            phone.Tap("Habla con tu médico");
            phone.Do("answer Permitir");
            Assert.Contains("No fue posible iniciar la consulta, intenta más tarde", phone.Do("answer Permitir"));
            Assert.StartsWith("== Inicio ==", phone.Do("answer OK"));

            // The key is restored so that the chat opens, then broken again before the call. The
            // failure therefore happens only when the call is answered.
            server.Store.Settings.twilioApiKey = key;
            phone.Tap("Habla con tu médico");
            Doctor(HttpMethod.Post, "channels/mario.vega/members", new { identity = "dra.ruiz" });
            server.Store.Settings.twilioApiKey = "otra-llave";
            Call("mario.vega");
            Until(phone, "== popup: IncomingCallPopup ==");
            var chat = phone.Tap("Contestar");
            Assert.Contains("No fue posible conectar la videollamada", chat);
            Assert.StartsWith("== Habla con tu médico ==", chat);
        }

        [Fact]
        public void IncompleteProfileAndARevokedCompanyMembershipStopTheChat()
        {
            using var phone = Start();
            // A blank phone number on the account makes the chat ask for the profile to be
            // completed.
            server.Store.Account(502).telefono = "";
            phone.SignIn("raul.castro", "Solnovio1!");
            var dialog = phone.Tap("Habla con tu médico");
            Assert.Contains("Completa tu perfil", dialog);
            Assert.Contains("Vemos que te hace falta ingresar tu teléfono", dialog);
            phone.Tap("Continuar");
            phone.Type("Introduce tu teléfono", "5566667777");
            Assert.Contains("Datos actualizados", phone.Tap("Actualizar"));

            // The company stops paying the membership: the chat is for members only.
            server.Store.Companies.Single(c => c.requisitionId == 7001).status = "UNSUCCESSFUL";
            var join = phone.Tap("Habla con tu médico");
            Assert.StartsWith("== popup: JoinSolnovioPopup ==", join);
            Assert.Contains("¿Aún no eres parte de Solnovio?", join);
            Assert.Null(server.Store.Account(502).membresiaId);
        }
    }
}
