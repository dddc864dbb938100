// The clinic host's clinics and consultations: the clinics near a position, a
// clinic's address and doctor's shift, its booked visits, and a patient's consultation records
// and prescriptions.
using System.Globalization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Backend
{
    /// <summary>A clinic of the network, with the doctors' shifts it offers.</summary>
    public class ClinicOffice
    {
        public string ID_EMPRESA { get; set; }
        public string NOMBRE { get; set; }
        public double LATITUD { get; set; }
        public double LONGITUD { get; set; }
        public string DIRECCION { get; set; }
        public List<DoctorShift> horario { get; set; } = new List<DoctorShift>();
    }

    public class DoctorShift
    {
        public string ID { get; set; }
        public string FULLNAME { get; set; }
        /// <summary>Time of day, as the records system writes it ("08:00:00.0000000").</summary>
        public string SHIFT_START { get; set; }
        public string SHIFT_END { get; set; }
        /// <summary>The app marks the Sundays on its calendar unless this is "AAA".</summary>
        public string TIPO { get; set; }
    }

    /// <summary>A visit booked at a clinic, held in memory.</summary>
    public class ClinicBooking
    {
        public string clinicaId { get; set; }
        public string usuarioId { get; set; }
        public string paciente { get; set; }
        /// <summary>"yyyy-MM-dd".</summary>
        public string fecha { get; set; }
        /// <summary>"HH:mm".</summary>
        public string hora { get; set; }
    }

    /// <summary>A consultation in the records system, under the patient's ehtId.</summary>
    public class ConsultationRecord
    {
        public string consultaId { get; set; }
        public string ehtId { get; set; }
        /// <summary>"yyyy-MM-dd HH:mm:ss".</summary>
        public string fecha { get; set; }
        public string clinicaId { get; set; }
        public string medicoId { get; set; }
        public string nombreMedico { get; set; }
        public string apPatMedico { get; set; }
        public string cedula { get; set; }
        public List<string> enfermedades { get; set; } = new List<string>();
        public string problemaPresentado { get; set; }
        public string analisis { get; set; }
        public string observacionesGrales { get; set; }
        public string observaciones { get; set; }
        public List<PrescribedMedicine> medicines { get; set; } = new List<PrescribedMedicine>();
    }

    /// <summary>A prescription line; the records system writes "0" where a column has no value.</summary>
    public class PrescribedMedicine
    {
        public string clave { get; set; } = "0";
        public string frecuencia { get; set; } = "0";
        public string dosisClave { get; set; } = "0";
        public string indicaciones { get; set; } = "0";
        public string dosis { get; set; } = "0";
        public string duracionFrec { get; set; } = "0";
        public string dosisSKU { get; set; } = "0";
        public string concentracionSKU { get; set; } = "0";
        public string nombreClave { get; set; } = "0";
        public string comercialClave { get; set; } = "0";
        public string presentacionClave { get; set; } = "0";
        public string frecuenciaFrec { get; set; } = "0";
        public string via { get; set; } = "0";
        public string presentacionSKU { get; set; } = "0";
        public string nombreSKU { get; set; } = "0";
        public string cantidadSKU { get; set; } = "0";
        public string cantidadClave { get; set; } = "0";
        public string comercialSKU { get; set; } = "0";
        public string duracion { get; set; } = "0";
        public string descripcionClave { get; set; } = "0";
        public string unidadMedidaClave { get; set; } = "0";
        public string SKU { get; set; } = "0";
        public string consultaId { get; set; } = "0";
    }

    public partial class Store
    {
        public List<ClinicOffice> Clinics { get; set; } = new List<ClinicOffice>();
        public List<ConsultationRecord> Consultations { get; set; } = new List<ConsultationRecord>();
        public List<ClinicBooking> Bookings { get; } = new List<ClinicBooking>();

        public ClinicOffice Office(string id) => Clinics.FirstOrDefault(c => c.ID_EMPRESA == id);
    }

    public static class ClinicConsultations
    {
        public static void Map(RouteGroupBuilder clinic, Store store)
        {
            store.Clinics = Store.Read<List<ClinicOffice>>(store.DataDir, "clinics.json");
            store.Consultations = Store.Read<List<ConsultationRecord>>(store.DataDir, "consultations.json");
            foreach (var record in store.Consultations)
                foreach (var medicine in record.medicines)
                    medicine.consultaId = record.consultaId;

            clinic.MapGet("api_mc/get_consultation_records/{ehtId}", (HttpRequest request, string ehtId) =>
            {
                lock (store)
                {
                    if (!HasToken(request, store)) return Http.Json(new { message = "Token no válido" }, 401);
                    var consultations = store.Consultations.Where(c => c.ehtId == ehtId).Select(c => new
                    {
                        c.consultaId,
                        c.fecha,
                        userId = c.ehtId,
                        c.medicoId,
                        c.nombreMedico,
                        c.apPatMedico,
                        c.cedula,
                        enfermedades = new { enfermedad = c.enfermedades.Select(nombre => new { nombre }).ToList() },
                    }).ToList();
                    return Http.Json(new { data = new { consultations } });
                }
            });

            clinic.MapGet("api_mc/get_prescription/{id}", (HttpRequest request, string id) =>
            {
                lock (store)
                {
                    if (!HasToken(request, store)) return Http.Json(new { message = "Token no válido" }, 401);
                    var c = store.Consultations.FirstOrDefault(r => r.consultaId == id);
                    if (c == null) return Http.Json(new { message = "Consulta no encontrada" }, 404);
                    var office = store.Office(c.clinicaId);
                    var consulta = new
                    {
                        c.consultaId,
                        c.clinicaId,
                        clinica = office?.NOMBRE ?? "0",
                        direccion = office?.DIRECCION ?? "0",
                        latitud = office?.LATITUD.ToString(CultureInfo.InvariantCulture) ?? "0.0",
                        longitud = office?.LONGITUD.ToString(CultureInfo.InvariantCulture) ?? "0.0",
                        c.problemaPresentado,
                        c.analisis,
                        c.observacionesGrales,
                        c.observaciones,
                        recipe = new { c.medicines },
                    };
                    return Http.Json(new { data = new { consulta = new[] { consulta } } });
                }
            });

            clinic.MapPost("api_mc/1.0/getNearClinics", async (HttpRequest request) =>
            {
                var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
                if (!Number(form?["latitud"].ToString(), out var latitude) || !Number(form?["longitud"].ToString(), out var longitude)
                    || !Number(form?["radio"].ToString(), out var radius))
                    return Http.Json(new { message = "Se requieren latitud, longitud y radio" }, 400);
                lock (store)
                {
                    var clinicas = store.Clinics
                        .Select(c => (c, km: Kilometres(latitude, longitude, c.LATITUD, c.LONGITUD)))
                        .Where(x => x.km <= radius)
                        .OrderBy(x => x.km)
                        .Select(x => new { x.c.ID_EMPRESA, x.c.NOMBRE, x.c.LATITUD, x.c.LONGITUD })
                        .ToList();
                    return Http.Json(new { data = new { clinicas } });
                }
            });

            clinic.MapGet("api_mc/1.0/clinics/schedule/{id}", (string id) =>
            {
                lock (store)
                {
                    var office = store.Office(id);
                    if (office == null) return Http.Json(new { message = "Clínica no encontrada" }, 404);
                    return Http.Json(new { data = new { item = office.horario } });
                }
            });

            clinic.MapPost("api_mc/1.0/clinics/booking/{id}", async (HttpRequest request, string id) =>
            {
                var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
                var booking = new ClinicBooking
                {
                    clinicaId = id,
                    usuarioId = form?["usuarioId"].ToString(),
                    paciente = form?["paciente"].ToString(),
                    fecha = form?["fecha"].ToString(),
                    hora = form?["hora"].ToString(),
                };
                if (new[] { booking.usuarioId, booking.paciente, booking.fecha, booking.hora }.Any(string.IsNullOrEmpty))
                    return Http.Json(new { message = "Se requieren usuarioId, paciente, fecha y hora" }, 400);
                lock (store)
                {
                    if (store.Office(id) == null) return Http.Json(new { message = "Clínica no encontrada" }, 404);
                    if (store.Bookings.Any(b => b.clinicaId == id && b.fecha == booking.fecha && b.hora == booking.hora))
                        return Http.Json(new { message = "El horario ya está ocupado" }, 409);
                    store.Bookings.Add(booking);
                    return Http.Json(new { data = new { item = booking } });
                }
            });

            clinic.MapGet("api_mc/1.0/clinics/booking/{id}", (string id) =>
            {
                lock (store)
                {
                    if (store.Office(id) == null) return Http.Json(new { message = "Clínica no encontrada" }, 404);
                    return Http.Json(new { data = new { item = store.Bookings.Where(b => b.clinicaId == id).ToList() } });
                }
            });

            clinic.MapGet("api_mc/1.0/clinics/address/{id}", (string id) =>
            {
                lock (store)
                {
                    var office = store.Office(id);
                    if (office == null) return Http.Json(new { message = "Clínica no encontrada" }, 404);
                    return Http.Json(new { data = new { item = new { office.DIRECCION } } });
                }
            });
        }

        static bool HasToken(HttpRequest request, Store store)
        {
            var value = request.Headers.Authorization.ToString();
            return value.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && store.ClinicTokens.Contains(value.Substring(7));
        }

        static bool Number(string text, out double value) =>
            double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

        /// <summary>Great-circle distance in km.</summary>
        static double Kilometres(double lat1, double lon1, double lat2, double lon2)
        {
            double Rad(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2)
                + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
            return 2 * 6371 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }
}
