/*
 * End-to-end checks of the health features, run through a Phone process against a Server: the
 * survey that yields a programme, survey results already on record, programme tips and favourites,
 * a pharmacy call and its rating, the store link, profile editing with a photo upload, settings
 * that persist, and the terms links. Each test starts the device with Start, finds elements by
 * text on the screen's lines, and taps or types through the bracketed numbers the screen prints.
 * Outcomes are checked both on screen and in server.Store, which some tests also fill directly.
 * xUnit builds a new instance for each test, so each test gets its own Server, released in
 * Dispose.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Stubs.Backend;
using Xunit;

namespace Solnovio.Tests
{
    public class HealthTests : IDisposable
    {
        /// <summary>
        /// Each test has its own backend, and every Phone started in this class points at its Url.
        /// </summary>
        readonly Server server = new Server();

        public void Dispose() => server.Dispose();

        /// <summary>
        /// With no folder given, each start gets a fresh, empty data folder. Passing an earlier
        /// folder starts the device with whatever it saved there, as if the app were reopened.
        /// </summary>
        Phone Start(string data = null) => new Phone(data ?? Phone.NewDataDir(), server.Url);

        /// <summary>Taps "Sí" or "No" under the survey question that holds the text.</summary>
        static string Answer(Phone phone, string question, string answer)
        {
            // Lines are trimmed so that indented elements still start with '[' and Substring(1, …)
            // reads their number.
            var lines = phone.Screen.Split('\n').Select(l => l.Trim()).ToList();
            // The search starts at the question's line, so a "Sí" or "No" belonging to an earlier
            // question is skipped. If the text is not found, FindIndex gives -1, Skip(-1) skips
            // nothing, and the search runs from the top. First throws if no matching button
            // follows.
            var at = lines.FindIndex(l => l.Contains(question));
            var button = lines.Skip(at).First(l => l.EndsWith("button: " + answer));
            // For a line such as "[12] … button: Sí", the number is the text between the leading
            // '[' and the first ']', here 12.
            return phone.Do("tap " + button.Substring(1, button.IndexOf(']') - 1));
        }

        /// <summary>
        /// Goes through the whole survey: general data, medicines, allergies, personal history,
        /// habits, family history and terms. It then checks the plan stored on the server and the
        /// risks shown.
        /// </summary>
        [Fact]
        public void MemberAnswersTheSurveyAndGetsAProgrammeFromTheRisksAndWeight()
        {
            using var phone = Start();
            phone.SignIn("marta.vega", "Solnovio1!");
            var imc = phone.Tap("Mi programa de salud");
            Assert.Contains("Datos generales", imc);
            // Tapping before anything is filled in is expected to be refused.
            Assert.Contains("Todos los datos son necesarios", phone.Tap("Siguiente"));
            phone.Type("Altura", "165");
            // With no usable weight the field shows only its placeholder text, so no value has
            // been worked out yet.
            Assert.Contains("'Índice de masa corporal': Índice de masa corporal", phone.Type("Peso", "."));
            phone.Type("Peso", "82");
            // The expected value fits weight over height squared: 82 / 1.65² = 82 / 2.7225 ≈
            // 30.12.
            Assert.Contains("'Índice de masa corporal': 30.12", phone.Type("Altura", "165"));
            // Number returns the element's screen number, and "pick N 2" chooses entry 2 of that
            // picker.
            phone.Do($"pick {phone.Number("Tipo de sangre")} 2");
            phone.Tap("Siguiente");
            phone.Tap("SI");
            // Answering "SI" to medicines and moving on without naming one should be refused.
            Assert.Contains("Por favor agrega un medicamento", phone.Tap("Siguiente"));
            phone.Type("Medicamento", "Metformina");
            Assert.Contains("Alergias", phone.Tap("Siguiente"));
            phone.Tap("NO");
            Assert.Contains("Antecedentes personales", phone.Tap("Siguiente"));

            Answer(phone, "diagnosticado diabetes", "Sí");
            Answer(phone, "hipertensión", "No");
            // Only two of the questions on this page are answered, so the app must ask for all of
            // them. The entry typed into next fills the one left open.
            Assert.Contains("Conteste todas las preguntas", phone.Tap("Continuar"));
            // Chooses the first element whose line holds "entry ''", an entry showing empty quoted
            // text.
            phone.Type("entry ''", "5");
            Assert.Contains("Hábitos", phone.Tap("Continuar"));
            Answer(phone, "¿Fumas?", "Sí");
            phone.Do($"pick {phone.Number("picker 'Selecciona'")} 2");
            Answer(phone, "actividad física", "Sí");
            Answer(phone, "bebidas azucaradas", "No");
            Assert.Contains("Antecedentes familiares", phone.Tap("Continuar"));
            Answer(phone, "diabetes?", "No");
            Answer(phone, "corazón?", "No");
            phone.Tap("Continuar");

            // The terms switch is still off at this point, so Siguiente must be refused.
            Assert.Contains("Debe aceptar los términos y condiciones", phone.Tap("Siguiente"));
            Assert.Contains("web page: https://s3.us-east-2.amazonaws.com/solnovio-web/terminos_y_condiciones.html", phone.Tap("términos y condiciones."));
            // Leaves the terms page so the switch on the survey screen can be found.
            phone.Do("back");
            phone.Do($"toggle {phone.Number("switch off")}");
            Assert.StartsWith("== popup: HRAPopup ==", phone.Tap("Siguiente"));
            // Submitting the survey should have stored a programme with this plan id on account
            // 901.
            Assert.Equal("101", server.Store.Account(901).protocol.monitoringPlanId);

            var results = phone.Tap("Ir a mis resultados");
            Assert.Contains("Control de diabetes", results);
            Assert.Contains("Obesidad", results);
            Assert.Contains("Enfermedad cardiovascular", results);
            Assert.Contains("Fumas mucho", results);
            // Line endings are removed because the screen is built with AppendLine, and the
            // expected text joins its two lines with "\n" alone.
            Assert.Contains("Diabetes tipo 2\nEnfermedad declarada", results.Replace("\r", ""));
        }

        [Fact]
        public void ResultsOfTheSurveyOnRecordShowAfterSigningIn()
        {
            // Holds the store's lock while the survey, its answers and the account fields are
            // seeded, so code that takes the same lock never sees a half-built record.
            lock (server.Store)
            {
                var user = new HrmUser { id_usuario_hra = "9100", email = "marta.vega@example.com", peso = "70", estatura = "1.7" };
                // The token added here is the same value set as hraToken on the account below,
                // which ties the account to this HrmUser.
                user.tokens.Add("hrm-marta");
                server.Store.HrmUsers.Add(user);
                var survey = new HrmSurvey { id = 50, num_encuesta = 3500, id_usuario_hra = "9100" };
                survey.respuestas.Add(new HrmAnswer { id_tema = 3, id_pregunta = 7, id_sub_pregunta = 1, respuesta = "SI" });
                server.Store.HrmSurveys.Add(survey);
                var marta = server.Store.Account(901);
                marta.hraToken = "hrm-marta";
                // encuestaId holds the survey's num_encuesta as text, not its id.
                marta.encuestaId = "3500";
                marta.protocol = new Protocol { monitoringPlanId = "103", nombre = "Corazón sano" };
            }
            using var phone = Start();
            phone.SignIn("marta.vega", "Solnovio1!");
            // Carriage returns are removed so the two-line expectations below match on any
            // platform.
            var results = phone.Tap("Mis resultados").Replace("\r", "");
            Assert.Contains("Corazón sano", results);
            Assert.Contains("Peso saludable", results);
            Assert.Contains("Enfermedad cardiovascular\nCuida tu corazón", results);
            Assert.Contains("Prioridad:\nMedia", results);
        }

        /// <summary>
        /// Opens a tip, marks another as favourite with its heart, and checks that the favourite is
        /// still listed after a fresh start.
        /// </summary>
        [Fact]
        public void ProgrammeTipsOpenAndTheStarKeepsAFavourite()
        {
            // This folder is used only by the first start; the second start below gets a new one.
            var data = Phone.NewDataDir();
            using (var phone = Start(data))
            {
                phone.SignIn("ana.lopez", "Solnovio1!");
                var results = phone.Tap("Mis resultados");
                Assert.Contains("Default", results);
                Assert.Contains("Peso saludable", results);
                phone.Do("back");
                var tips = phone.Tap("Mi programa de salud");
                Assert.StartsWith("== Mi programa ==", tips);
                Assert.Contains("Arma un plato saludable", tips);
                // Opens row 0 of the list, the first tip.
                var detail = phone.Do($"row {phone.Number("list")} 0");
                Assert.StartsWith("== Consejo de salud ==", detail);
                Assert.Contains("web page: <html><body><h1>Arma un plato saludable</h1>", detail);
                phone.Do("back");
                var lines = phone.Screen.Split('\n').Select(l => l.Trim()).ToList();
                // Finds the first line holding "heart" at or after the tip's line, which is that
                // tip's favourite control.
                var heart = lines.Skip(lines.FindIndex(l => l.Contains("Camina 30 minutos"))).First(l => l.Contains("heart"));
                Assert.Contains("img_solnovio_full_heart", phone.Do("tap " + heart.Substring(1, heart.IndexOf(']') - 1)));
                // FavoriteTips[101] must now include tip 5, which ties the tap to a change in
                // server state.
                Assert.Contains(5, server.Store.FavoriteTips[101]);
                Assert.Contains("Camina 30 minutos", phone.Tap("Favoritos"));
                Assert.Contains("(menu open)", phone.Tap("img_solnovio_profile"));
            }
            // A new, empty data folder, so the favourite shown after signing in has to come from
            // the server.
            using (var phone = Start())
            {
                phone.SignIn("ana.lopez", "Solnovio1!");
                phone.Tap("Mi programa de salud");
                Assert.Contains("Camina 30 minutos", phone.Tap("Favoritos"));
            }
        }

        [Fact]
        public void PharmacyCallIsRegisteredAndRatedWhenTheUserComesBack()
        {
            using var phone = Start();
            phone.SignIn("ana.lopez", "Solnovio1!");
            Assert.Contains("Contacta con la farmacia", phone.Tap("Farmacia a domicilio"));
            Assert.Contains("dialer: calling 5555550101", phone.Tap("Llamar"));
            // Assert.Single fails on zero or on two or more matches, so the call must be
            // registered exactly once.
            Assert.Single(server.Store.BenefitUses, u => u.membresiaId == "SNV00001010101" && u.beneficioPaqueteMembresiaId == 7);

            // Coming back to the app after the call should open the rating popup.
            Assert.StartsWith("== popup: CalificaDialog ==", phone.Do("home"));
            Assert.Contains("Debe seleccionar una calificación", phone.Tap("Enviar"));
            // Taps element 2 directly by its screen number; the score stored below is 2.
            phone.Do("tap 2");
            Assert.Contains("Debe seleccionar una razón", phone.Tap("Enviar"));
            // Picks the "others" reason, which then needs a written comment.
            phone.Tap("img_solnovio_others");
            Assert.Contains("Debe escribir un comentario", phone.Tap("Enviar"));
            phone.Type("¿Qué Paso?", "Tardaron en contestar");
            Assert.StartsWith("== Inicio ==", phone.Tap("Enviar"));
            Assert.Equal(2, server.Store.BenefitUses.Single().puntuacion);
            // Going home a second time shows the home page with no popup, since this call has
            // already been rated.
            Assert.StartsWith("== Inicio ==", phone.Do("home"));
        }

        [Fact]
        public void DentalStoreOpensInTheBrowser()
        {
            using var phone = Start();
            phone.SignIn("carlos.ruiz", "Solnovio1!");
            // Tapping "Después" first is needed before the store button can be tapped.
            phone.Tap("Después");
            Assert.Contains("browser: https://shop.dental.example/shop?agentId=solnovio", phone.Tap("Quaterix Store"));
        }

        [Fact]
        public async Task ProfileIsCheckedSavedAndGetsAPhotoUploadedToS3()
        {
            // The photo file goes into its own fresh temp folder, so the uploaded name is always
            // retrato.png.
            var photo = System.IO.Path.Combine(Phone.NewDataDir(), "retrato.png");
            // The bytes are arbitrary. They are only compared with what the server returns below.
            System.IO.File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });
            using var phone = Start();
            phone.SignIn("ana.lopez", "Solnovio1!");
            phone.Tap("menu");
            // Row 5 of the side menu opens the profile.
            var profile = phone.Do($"row {phone.Number("list")} 5");
            Assert.StartsWith("== Mi Perfil ==", profile);
            // Clearing the name should trigger the first check. Each refusal is an alert, which
            // "answer Aceptar" closes before the next edit.
            phone.Type("tu(s) nombre(s)", "");
            Assert.Contains("Debes ingresar tu nombre", phone.Tap("Actualizar"));
            phone.Do("answer Aceptar");
            phone.Type("tu(s) nombre(s)", "Ana María");
            // Five digits are too few, so the phone check should refuse it.
            phone.Type("Introduce tu teléfono", "55123");
            Assert.Contains("Ingrese un número de teléfono válido", phone.Tap("Actualizar"));
            phone.Do("answer Aceptar");
            phone.Type("Introduce tu teléfono", "5598765432");
            Assert.Contains("Datos actualizados", phone.Tap("Actualizar"));
            Assert.Equal("5598765432", server.Store.Account(101).telefono);
            Assert.Contains("Ana María", phone.Tap("menu"));

            phone.Do($"row {phone.Number("list")} 5");
            Assert.Contains("Seleccionar una foto", phone.Tap("img_solnovio_menu_user"));
            // Answers the three prompts in turn: the photo source, the permission, then the file
            // path that the device reads.
            phone.Do("answer Seleccionar una foto");
            phone.Do("answer Permitir");
            var url = "https://s3.amazonaws.com/solnovio-customers-photos/retrato.png";
            Assert.Contains("image " + url, phone.Do("answer " + photo));
            Assert.Equal(url, server.Store.Account(101).fotoURL);
            using var http = new HttpClient();
            // The server also serves the stored object under its Url, so the uploaded bytes must
            // equal those on disk.
            Assert.Equal(System.IO.File.ReadAllBytes(photo), await http.GetByteArrayAsync(server.Url + "/s3.amazonaws.com/solnovio-customers-photos/retrato.png"));
            Assert.Contains("image " + url, phone.Tap("menu"));
        }

        [Fact]
        public void SettingsAreSavedAndShownSwitchedAfterARestart()
        {
            // The same folder is passed to both starts. The second start therefore reopens a
            // signed-in session and skips SignIn.
            var data = Phone.NewDataDir();
            using (var phone = Start(data))
            {
                phone.SignIn("ana.lopez", "Solnovio1!");
                phone.Tap("menu");
                var settings = phone.Do($"row {phone.Number("list")} 4").Replace("\r", "");
                // The line after the label names element 3 as the switch, which is why "toggle 3"
                // below addresses it directly.
                Assert.Contains("Promociones y beneficios\n[3] switch off", settings);
                Assert.Contains("Versión        1.1.0(62)", settings);
                phone.Do("toggle 3");
                // Turning the switch on stores the text "true" at index 2 of account 101's
                // settings.
                Assert.Equal("true", server.Store.UserConfigs[101][2]);
                Assert.Contains("share: [Share Solnovio]", phone.Tap("Compartir"));
                Assert.Contains("browser: https://play.google.com/store/apps/details?id=com.solnovio.SolnoVio", phone.Tap("Calificar en Google Play"));
                Assert.Contains("web page: https://s3.us-east-2.amazonaws.com/solnovio-web/terminos_y_condiciones.html", phone.Tap("Términos y condiciones"));
            }
            using (var phone = Start(data))
            {
                phone.Tap("menu");
                // After the restart the switch is shown on again, which is read back from the
                // server or from the kept data folder.
                Assert.Contains("Promociones y beneficios\n[3] switch on", phone.Do($"row {phone.Number("list")} 4").Replace("\r", ""));
                phone.Do("toggle 3");
                Assert.Equal("false", server.Store.UserConfigs[101][2]);
            }
        }

        [Fact]
        public void TermsOpenFromTheRegistrationAndTheCardForm()
        {
            // The same page is expected from all three places, so one constant is used for each
            // assert.
            const string terms = "web page: https://s3.us-east-2.amazonaws.com/solnovio-web/terminos_y_condiciones.html";
            using var phone = Start();
            // Pages through the intro to reach the start page.
            phone.Tap(">");
            phone.Tap(">");
            phone.Tap(">");
            phone.Tap("Comenzar");
            phone.Tap("Registrarme");
            Assert.Contains(terms, phone.Tap("Términos y Condiciones."));
            phone.Do("back");
            phone.Do("back");
            phone.Tap("Acceder");
            // The two answers supply the sign-in e-mail and id. The unknown account leads to a
            // form carrying the terms link.
            phone.Tap("Iniciar con Facebook");
            phone.Do("answer nadie@example.com");
            phone.Do("answer 777");
            Assert.Contains(terms, phone.Tap("aceptas nuestros Términos y condiciones. Tus datos"));
            phone.Do("back");
            phone.Do("back");
            phone.SignIn("ana.lopez", "Solnovio1!");
            phone.Tap("menu");
            // Row 2 of the side menu opens the payment cards, where the card form has its own
            // terms link.
            phone.Do($"row {phone.Number("list")} 2");
            phone.Tap("Agregar Tarjeta");
            Assert.Contains(terms, phone.Tap("Términos y condiciones."));
        }
    }
}
