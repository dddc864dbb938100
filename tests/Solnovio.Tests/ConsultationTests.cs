/*
 * Drives the consultation screens through a Phone against a fresh Server for each test. One path
 * is a member's history with its detail and prescription. The other is a non-member's path through
 * location permission, the clinic map and search, to booking a free hour. Phone actions such as
 * Tap, Type and Do return the resulting screen as text, so every check on the app is a substring
 * test on that text. Bookings are seeded into and checked in server.Store directly.
 */
using System;
using Xunit;

namespace Solnovio.Tests
{
    public class ConsultationTests : IDisposable
    {
        /// <summary>
        /// Coordinates given in answer to the location prompt. The distances asserted in the
        /// searches are measured from this point.
        /// </summary>
        const string Roma = "19.4194,-99.1617";

        readonly Server server = new Server();

        public void Dispose() => server.Dispose();

        /// <summary>
        /// Each phone gets a new data directory, so no state carries over between tests.
        /// </summary>
        Phone Start() => new Phone(Phone.NewDataDir(), server.Url);

        static string OpenMyConsultations(Phone phone)
        {
            phone.Tap("menu");
            // Opens the fourth row of the menu's list. The row command addresses the list by the
            // number that Number returns for it.
            return phone.Do($"row {phone.Number("list")} 3");
        }

        /// <summary>From the non-member's home: "Agenda una consulta", then "Continuar gratis".</summary>
        static string OpenClinicMap(Phone phone)
        {
            phone.Tap("Agenda una consulta");
            return phone.Tap("Continuar gratis");
        }

        [Fact]
        public void MemberSeesConsultationsNewestFirstWithDetailAndPrescription()
        {
            using var phone = Start();
            phone.SignIn("elena.rios", "Solnovio1!");
            var list = OpenMyConsultations(phone);
            Assert.StartsWith("== Consultas ==", list);
            // The three dates must appear newest first. The screen text is passed as the message
            // so a failure shows it.
            Assert.True(list.IndexOf("22/04/2026") < list.IndexOf("10/02/2026") && list.IndexOf("10/02/2026") < list.IndexOf("05/11/2025"), list);
            var detail = phone.Tap("Ver más");
            Assert.StartsWith("== Detalle de Consulta ==", detail);
            Assert.Contains("pin: CLÍNICA SOLNOVIO CONDESA", detail);
            Assert.Contains("Hipertensión arterial", detail);
            Assert.Contains("1 tableta cada 24 horas por tiempo indefinido", detail);
            // Goes back to the list so that the prescription button can be tapped.
            phone.Do("back");
            var recipe = phone.Tap("Receta");
            Assert.StartsWith("== Receta ==", recipe);
            Assert.Contains("COZAAR", recipe);
        }

        [Fact]
        public void MemberWithoutConsultationsIsToldSo()
        {
            using var phone = Start();
            phone.SignIn("mario.vega", "Solnovio1!");
            Assert.Contains("Aún no tienes consultas", OpenMyConsultations(phone));
            Assert.StartsWith("== Inicio ==", phone.Tap("Entendido"));
        }

        [Fact]
        public void NonMemberFindsAClinicNearbyAndBooksAConsultationAtAFreeHour()
        {
            // Tomorrow's date in the format the store keeps for booking dates.
            var day = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            // Another user already holds 09:00 on that day, so the app must refuse that slot later
            // on.
            server.Store.Bookings.Add(new Stubs.Backend.ClinicBooking { clinicaId = "1201", usuarioId = "9", paciente = "Otro", fecha = day, hora = "09:00" });
            using var phone = Start();
            phone.SignIn("carlos.ruiz", "Solnovio1!");
            // Dismisses the prompt this account gets after signing in.
            phone.Tap("Después");
            Assert.Contains("La app pide acceso a: ubicación", OpenClinicMap(phone));
            phone.Do("answer Permitir");
            // The second answer supplies the coordinates the map centres on.
            var map = phone.Do("answer " + Roma);
            Assert.Contains("pin: CLÍNICA SOLNOVIO DEL VALLE", map);
            // This clinic must not be pinned for these coordinates.
            Assert.DoesNotContain("SATÉLITE", map);
            phone.Tap("Entendido");
            phone.Tap("toolbar");
            // Searching from the toolbar lists clinics with their distance from the given point.
            Assert.Contains("3.68 km", phone.Type("entry", "valle"));
            Assert.Contains("VER DETALLES", phone.Tap("pin: CLÍNICA SOLNOVIO ROMA NORTE"));
            var details = phone.Tap("VER DETALLES");
            Assert.Contains("Calle Durango 245", details);
            Assert.Contains("Andrea Salazar Pérez", details);
            Assert.StartsWith("== Programar consulta ==", phone.Tap("Programar consulta"));
            Assert.Contains("Andrea Salazar Pérez 1043", phone.Screen);
            // Going on without a date and time only raises a toast.
            Assert.Contains("toast: Selecciona la fecha y la hora de tu cita", phone.Tap("Siguiente"));
            // Sets the calendar, addressed by its number, to the booked day.
            phone.Do($"date {phone.Number("calendar")} {day}");
            phone.Tap("09:00");
            phone.Tap("Siguiente");
            // The taken hour is refused at acceptance. The confirmation never appears.
            var taken = phone.Tap("btnaccept");
            Assert.Contains("toast: No se pudo programar tu consulta", taken);
            Assert.DoesNotContain("Confirmar consulta", taken);
            phone.Tap("09:20");
            var confirm = phone.Tap("Siguiente");
            Assert.Contains("Confirmar consulta", confirm);
            // The confirmation shows the chosen hour in 12-hour form.
            Assert.Contains("9:20 AM", confirm);
            Assert.Contains("¡Consulta programada!", phone.Tap("btnaccept"));
            // The new booking must belong to a user other than the seeded one, with the patient's
            // full name, the chosen day and the hour.
            Assert.Contains(server.Store.Bookings, b => b.clinicaId == "1201" && b.usuarioId != "9" && b.paciente == "Carlos Ruiz" && b.fecha == day && b.hora == "09:20");
            Assert.StartsWith("== Inicio ==", phone.Tap("Entendido"));
        }

        [Fact]
        public void NonMemberIsOfferedToJoinAndTheMapNeedsLocationAndAMatchingSearch()
        {
            using var phone = Start();
            phone.SignIn("carlos.ruiz", "Solnovio1!");
            phone.Tap("Después");
            // For a non-member, the consultations entry offers joining instead of a list.
            Assert.Contains("¿Aún no eres parte de Solnovio?", OpenMyConsultations(phone));
            Assert.StartsWith("== Inicio ==", phone.Tap("Continuar gratis"));
            OpenClinicMap(phone);
            // Denying location explains why it is needed. Cancelling from there returns home.
            Assert.Contains("es necesario acceder a tu ubicación", phone.Do("answer Denegar"));
            Assert.StartsWith("== Inicio ==", phone.Do("answer Cancelar"));
            OpenClinicMap(phone);
            phone.Do("answer Permitir");
            phone.Do("answer " + Roma);
            phone.Tap("toolbar");
            // The distance is matched by its fraction only.
            Assert.Contains(".26 km", phone.Type("entry", "roma"));
            // A search with no match must leave no list on the screen.
            Assert.DoesNotContain("] list", phone.Type("entry", "tlalpan"));
        }
    }
}
