// The clinic host's health programme tips (steps). Seed data:
// Data/tips.json (each tip's page or video is an object of the S3 stand-in, bucket
// solnovio-protocols) and Data/protocols.json (which tips each programme gives).
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    public static class ClinicTips
    {
        public static void Map(RouteGroupBuilder clinic, Store store)
        {
            store.Protocols ??= Store.Read<List<ProtocolPlan>>(store.DataDir, "protocols.json");
            store.Tips ??= Store.Read<List<ProtocolTip>>(store.DataDir, "tips.json");

            clinic.MapGet("api_mc/s3/v2/{id}", (HttpRequest request, string id) =>
            {
                lock (store)
                {
                    var plan = store.Protocols.FirstOrDefault(p => p.monitoringPlanId == id);
                    if (plan == null) return Http.Json(new { message = "Protocolo no encontrado" }, 404);
                    // The tips' pages are on the S3 stand-in, reached at this same server.
                    var s3 = $"{request.Scheme}://{request.Host}/s3.amazonaws.com/solnovio-protocols/";
                    var steps = plan.pasos.Select(n => store.Tips.First(t => t.step == n).Step(s3)).ToList();
                    return Http.Json(new { data = new { steps }, pages = 1 });
                }
            });
        }
    }

    /// <summary>A tip of Data/tips.json: an e-mail-like page (EMAIL) or a VIDEO.</summary>
    public class ProtocolTip
    {
        public int step { get; set; }
        public int day { get; set; }
        public string media { get; set; }
        /// <summary>Category code: NUT nutrition, SMM mental health and motivation, AF physical activity.</summary>
        public string code { get; set; }
        public string subject { get; set; }
        public string file { get; set; }

        /// <summary>The step as the app reads it.</summary>
        public object Step(string s3)
        {
            var video = media == "VIDEO";
            var path = s3 + (video ? "videos/" : "consejos/") + file;
            return new
            {
                step,
                day,
                isFavorite = false,
                action = new { id = 1, name = "LEER" },
                media = new { id_media = video ? 2 : 1, name = media },
                multimedia = new { path = video ? path : null, name = video ? subject + ".mp4" : subject, id_multimedia = step },
                statement = new { name = subject, path = video ? null : path, code, subject, id_statement = step },
            };
        }
    }
}
