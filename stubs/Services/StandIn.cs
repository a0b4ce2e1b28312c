// Stand-in for the outside servers that can't be reached here: the Incom wholesaler's SOAP web service and the
// Allegro REST API (under /api/, /apps/ and /auth/oauth/), in one ASP.NET Core app on 127.0.0.1. Its data comes from the JSON file named on the command
// line; what the add-on sends is kept in memory.
// Run: dotnet run --project stubs/Services -- stubs/Services/sample-data.json 5080
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using SoapCore;

namespace HurtownieSync.Services
{
    public class StandInData
    {
        public IncomData Incom { get; set; } = new IncomData();
        public AllegroData Allegro { get; set; } = new AllegroData();
    }

    public static class StandIn
    {
        public static void Main(string[] args)
        {
            var app = Start(args[0], int.Parse(args[1]));
            Console.WriteLine("Stand-in listening on " + Address(app));
            app.WaitForShutdown();
        }

        /// <summary>Starts the stand-in on 127.0.0.1 (port 0: any free port).</summary>
        public static WebApplication Start(string dataFile, int port)
        {
            var data = JsonConvert.DeserializeObject<StandInData>(File.ReadAllText(dataFile));

            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton(data.Incom);
            builder.Services.AddSingleton(data.Allegro);
            builder.Services.AddSingleton<IncomService>();

            var app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<IncomService>(options =>
            {
                options.Path = "/NBWebServicePHP/service.svc";
                options.SoapSerializer = SoapSerializer.DataContractSerializer;
            });
            AllegroStandIn.Map(app, data.Allegro);
            app.Start();
            return app;
        }

        public static string Address(WebApplication app) =>
            app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
    }
}
