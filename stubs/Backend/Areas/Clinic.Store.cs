// The stand-in server's data for the clinic host: patients' clinical records and the tokens it
// has issued.
namespace Stubs.Backend
{
    /// <summary>A clinical record, with the field names the clinic host answers with.</summary>
    public class ClinicRecord
    {
        public string userId { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string apPaterno { get; set; }
        public string apMaterno { get; set; }
        public string bithday { get; set; }
        public string sexo { get; set; }
        public string telefono { get; set; }
        /// <summary>Date of the last consultation; null when there was none.</summary>
        public string consulta { get; set; }
        public bool IsFamilar { get; set; }
    }

    public partial class Store
    {
        public List<ClinicRecord> Records { get; set; } = new List<ClinicRecord>();
        public readonly HashSet<string> ClinicTokens = new HashSet<string>();
    }
}
