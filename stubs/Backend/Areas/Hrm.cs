// The hrm host: the health survey. Its users (weight, height, blood type, medicines, allergies),
// the topics and questions (seed data: Data/hrm.json), the answers given, and the risks and the
// weight result worked out from them. A user is known by the token the host gives out. Users and
// surveys on record are seeded there too.
using System.Globalization;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class Hrm
    {
        static readonly string[] Levels = { "bajo", "intermedio", "alto" };

        public static void Map(RouteGroupBuilder hrm, Store store)
        {
            store.Survey = Store.Read<HrmSeed>(store.DataDir, "hrm.json");
            store.HrmUsers.AddRange(store.Survey.usuarios);
            store.HrmSurveys.AddRange(store.Survey.encuestas);

            hrm.MapPost("api/v2/user", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var user = Caller(request, store);
                    var token = Token(request);
                    var email = body.Text("email") ?? body.Text("p_email");
                    if (user == null)
                    {
                        if (string.IsNullOrEmpty(email))
                            return Http.Json(new { success = false, message = "Falta el correo del usuario", data = (object)null }, 400);
                        user = store.HrmUsers.FirstOrDefault(u => string.Equals(u.email, email, StringComparison.OrdinalIgnoreCase));
                        if (user == null)
                        {
                            user = new HrmUser { id_usuario_hra = (store.HrmUsers.Count + 9001).ToString(), email = email };
                            store.HrmUsers.Add(user);
                        }
                    }
                    Update(user, body);
                    if (!user.tokens.Contains(token))
                    {
                        token = Guid.NewGuid().ToString("N");
                        user.tokens.Add(token);
                    }
                    return Http.Json(new { success = true, message = "Usuario guardado", data = new { user.id_usuario_hra }, token });
                }
            });

            hrm.MapPost("api/v2/user/token/refresh", (HttpRequest request) =>
            {
                lock (store)
                {
                    var user = Caller(request, store);
                    if (user == null) return Refused();
                    var token = Guid.NewGuid().ToString("N");
                    user.tokens.Add(token);
                    return Http.Json(new { token });
                }
            });

            hrm.MapGet("api/v2/encuestas", (HttpRequest request) =>
            {
                lock (store)
                {
                    var user = Caller(request, store);
                    if (user == null) return Refused();
                    var survey = new HrmSurvey
                    {
                        id = store.HrmSurveys.Count + 1,
                        num_encuesta = store.HrmSurveys.Count + 3001,
                        fecha_creacion = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        id_usuario_hra = user.id_usuario_hra,
                    };
                    store.HrmSurveys.Add(survey);
                    return Http.Json(new { data = new { survey.id, num_encuesta = survey.num_encuesta.ToString(), survey.fecha_creacion } });
                }
            });

            hrm.MapGet("api/v2/temas/{type:int}", (HttpRequest request, int type) =>
            {
                lock (store)
                {
                    if (Caller(request, store) == null) return Http.Json(new { success = false, message = "Sesión de cuestionario no válida", data = (object)null }, 401);
                    return Http.Ok(store.Survey.temas);
                }
            });

            hrm.MapGet("api/v2/formulario/{num:int}", (HttpRequest request, int num) =>
            {
                lock (store)
                {
                    var user = Caller(request, store);
                    if (user == null) return Refused();
                    if (Survey(store, user, num) == null) return Http.Json(new { message = "Cuestionario no encontrado" }, 404);
                    return Http.Json(new { data = store.Survey.preguntas });
                }
            });

            hrm.MapPost("api/v2/respuestas/save", async (HttpRequest request) =>
            {
                var body = await Http.Body(request);
                lock (store)
                {
                    var user = Caller(request, store);
                    if (user == null) return Refused();
                    var answers = (body["respuestas"] as JsonArray)?.OfType<JsonObject>().ToList() ?? new List<JsonObject>();
                    if (answers.Count == 0) return Http.Json(new { message = "No hay respuestas que guardar" }, 400);
                    foreach (var answer in answers)
                    {
                        var survey = Survey(store, user, (int?)answer["id_num_encuesta"] ?? 0);
                        if (survey == null) return Http.Json(new { message = "Cuestionario no encontrado" }, 404);
                        var saved = new HrmAnswer
                        {
                            id_tema = (int?)answer["id_tema"] ?? 0,
                            id_pregunta = (int?)answer["id_pregunta"] ?? 0,
                            id_sub_pregunta = (decimal?)answer["id_sub_pregunta"] ?? 0,
                            respuesta = answer.Text("respuesta"),
                            id_consecutivo = (int?)answer["id_consecutivo"] ?? 0,
                        };
                        survey.respuestas.RemoveAll(a => a.id_tema == saved.id_tema && a.id_pregunta == saved.id_pregunta && a.id_sub_pregunta == saved.id_sub_pregunta);
                        survey.respuestas.Add(saved);
                    }
                    return Http.Json(new { success = true, message = "Respuestas guardadas" });
                }
            });

            hrm.MapGet("api/v2/riesgos/{num:int}", (HttpRequest request, int num) =>
            {
                lock (store)
                {
                    var user = Caller(request, store);
                    if (user == null) return Refused();
                    var survey = Survey(store, user, num);
                    if (survey == null) return Http.Json(new { message = "Cuestionario no encontrado" }, 404);
                    return Http.Json(new { get = new[] { Results(store.Survey, user, survey) } });
                }
            });

            hrm.MapGet("api/v2/peso", (HttpRequest request) =>
            {
                lock (store)
                {
                    var user = Caller(request, store);
                    if (user == null) return Refused();
                    var imc = Imc(user);
                    if (imc == null) return Http.Json(new { message = "Aún no registras tu peso y estatura" }, 404);
                    var weight = store.Survey.peso.First(p => imc < p.hasta);
                    return Http.Json(new { data = new { weight.risk, weight.color, weight.title, weight.message } });
                }
            });
        }

        static string Token(HttpRequest request)
        {
            var token = request.Headers.Authorization.ToString();
            return token.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? token.Substring(7) : token;
        }

        static HrmUser Caller(HttpRequest request, Store store)
        {
            var token = Token(request);
            return string.IsNullOrEmpty(token) ? null : store.HrmUsers.FirstOrDefault(u => u.tokens.Contains(token));
        }

        static IResult Refused() => Http.Json(new { message = "Sesión de cuestionario no válida" }, 401);

        static HrmSurvey Survey(Store store, HrmUser user, int num) =>
            store.HrmSurveys.FirstOrDefault(s => s.num_encuesta == num && s.id_usuario_hra == user.id_usuario_hra);

        /// <summary>Keeps the profile fields the body brings (the IMC form's names or the medicines form's p_ names).</summary>
        static void Update(HrmUser user, JsonObject body)
        {
            string Field(params string[] names) => names.Select(n => body.Text(n)).FirstOrDefault(v => v != null);
            user.nombre = Field("nombres", "p_nombre") ?? user.nombre;
            user.genero = Field("genero", "p_gender") ?? user.genero;
            user.fecha_nacimiento = Field("fecha_nacimiento", "p_fec_nac") ?? user.fecha_nacimiento;
            user.tipo_sangre = Field("tipo_sangre", "p_tipo_sangre") ?? user.tipo_sangre;
            user.peso = Field("peso", "p_peso") ?? user.peso;
            user.estatura = Field("estatura", "p_estatura") ?? user.estatura;
            user.medicamentos = Field("medicamentos", "p_medicamentos") ?? user.medicamentos;
            user.alergias = Field("otros_alergias") ?? user.alergias;
        }

        static double? Imc(HrmUser user)
        {
            if (!double.TryParse(user.peso?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var peso)
                || !double.TryParse(user.estatura?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var estatura)
                || peso <= 0 || estatura <= 0)
                return null;
            return peso / (estatura * estatura);
        }

        /// <summary>
        /// Diseases the user declared ("SI" to a declared-disease question) and the risk of each other
        /// disease: the highest level of its factors (answers, IMC), and two or more factors make it
        /// high.
        /// </summary>
        static object Results(HrmSeed seed, HrmUser user, HrmSurvey survey)
        {
            var declared = new List<int>();
            var factors = new List<(int Disease, int Level)>();
            foreach (var factor in seed.factores)
            {
                var answer = survey.respuestas.FirstOrDefault(a => a.id_tema == factor.id_tema && a.id_pregunta == factor.id_pregunta && a.respuesta == "SI");
                if (answer == null) continue;
                if (factor.declarada)
                {
                    declared.Add(factor.id_enfermedad);
                    continue;
                }
                var level = Array.IndexOf(Levels, factor.riesgo);
                foreach (var sub in survey.respuestas.Where(a => a.id_tema == factor.id_tema && a.id_pregunta == factor.id_pregunta))
                    if (factor.respuestas != null && sub.respuesta != null && factor.respuestas.TryGetValue(sub.respuesta, out var raised))
                        level = Math.Max(level, Array.IndexOf(Levels, raised));
                factors.Add((factor.id_enfermedad, level));
            }
            var imc = Imc(user);
            foreach (var rule in seed.imc.Where(r => imc >= r.desde))
                factors.Add((rule.id_enfermedad, Array.IndexOf(Levels, rule.riesgo)));

            var enfermedades = seed.enfermedades.Where(e => declared.Contains(e.id_enfermedad))
                .Select(e => new { id_enfermedad = e.id_enfermedad.ToString(), e.descripcion_enf }).ToList();
            var riesgos = seed.enfermedades.Where(e => !declared.Contains(e.id_enfermedad) && factors.Any(f => f.Disease == e.id_enfermedad))
                .Select(e =>
                {
                    var own = factors.Where(f => f.Disease == e.id_enfermedad).ToList();
                    var level = own.Count > 1 ? 2 : own.Max(f => f.Level);
                    return new { e.id_enfermedad, e.descripcion_enf, mensaje = e.mensajes[Levels[level]], tipo_mensaje = Levels[level] };
                }).ToList();
            return new { enfermedades, riesgos };
        }
    }

    public class HrmUser
    {
        public string id_usuario_hra { get; set; }
        public string email { get; set; }
        public string nombre { get; set; }
        public string genero { get; set; }
        public string fecha_nacimiento { get; set; }
        public string tipo_sangre { get; set; }
        /// <summary>Kilograms and metres, as the app sends them.</summary>
        public string peso { get; set; }
        public string estatura { get; set; }
        public string medicamentos { get; set; }
        public string alergias { get; set; }
        public List<string> tokens { get; set; } = new List<string>();
    }

    public class HrmSurvey
    {
        public int id { get; set; }
        public int num_encuesta { get; set; }
        public string fecha_creacion { get; set; }
        public string id_usuario_hra { get; set; }
        public List<HrmAnswer> respuestas { get; set; } = new List<HrmAnswer>();
    }

    public class HrmAnswer
    {
        public int id_tema { get; set; }
        public int id_pregunta { get; set; }
        public decimal id_sub_pregunta { get; set; }
        public string respuesta { get; set; }
        public int id_consecutivo { get; set; }
    }

    /// <summary>Data/hrm.json: topics, question rows, diseases, and the rules that give risks and the weight result.</summary>
    public class HrmSeed
    {
        public List<JsonObject> temas { get; set; }
        public List<JsonObject> preguntas { get; set; }
        public List<HrmDisease> enfermedades { get; set; }
        public List<HrmFactor> factores { get; set; }
        public List<HrmImcRule> imc { get; set; }
        public List<HrmWeight> peso { get; set; }
        /// <summary>Users and surveys already on record.</summary>
        public List<HrmUser> usuarios { get; set; } = new List<HrmUser>();
        public List<HrmSurvey> encuestas { get; set; } = new List<HrmSurvey>();
    }

    public class HrmDisease
    {
        public int id_enfermedad { get; set; }
        public string descripcion_enf { get; set; }
        /// <summary>The message of each risk level (intermedio, alto).</summary>
        public Dictionary<string, string> mensajes { get; set; }
    }

    /// <summary>A "SI" to the question declares the disease, or is a risk factor of the level given (raised by the sub-answers named).</summary>
    public class HrmFactor
    {
        public int id_tema { get; set; }
        public int id_pregunta { get; set; }
        public int id_enfermedad { get; set; }
        public bool declarada { get; set; }
        public string riesgo { get; set; }
        public Dictionary<string, string> respuestas { get; set; }
    }

    public class HrmImcRule
    {
        public double desde { get; set; }
        public int id_enfermedad { get; set; }
        public string riesgo { get; set; }
    }

    public class HrmWeight
    {
        /// <summary>The IMC this row applies below.</summary>
        public double hasta { get; set; }
        public string risk { get; set; }
        public string color { get; set; }
        public string title { get; set; }
        public string message { get; set; }
    }

    public partial class Store
    {
        public HrmSeed Survey { get; set; }
        public readonly List<HrmUser> HrmUsers = new List<HrmUser>();
        public readonly List<HrmSurvey> HrmSurveys = new List<HrmSurvey>();
    }
}
