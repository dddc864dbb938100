using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Stubs.Backend;

namespace Solnovio.Tests
{
    /// <summary>The backend stand-in started for a test, with its seed data.</summary>
    public sealed class Server : IDisposable
    {
        readonly WebApplication app;

        public Server()
        {
            app = BackendHost.Create(new[] { "--urls", "http://127.0.0.1:0" });
            app.StartAsync().GetAwaiter().GetResult();
            Url = app.Urls.First();
            Store = app.Services.GetRequiredService<Store>();
        }

        public string Url { get; }

        public Store Store { get; }

        /// <summary>The last code the server sent to the address.</summary>
        public string LastCode(string to)
        {
            lock (Store) return Store.Sent.Last(s => s.To == to).Text.Split(' ').Last();
        }

        public void Dispose() => app.StopAsync().GetAwaiter().GetResult();
    }
}
