// Stand-in of the servers the app calls (main API, rpm, eht, hrm, clinic, bitrix and Twilio's
// services). Start: dotnet run --project stubs/Backend -- --urls http://127.0.0.1:5080
namespace Stubs.Backend
{
    public static class Program
    {
        public static void Main(string[] args) => BackendHost.Create(args).Run();
    }
}
