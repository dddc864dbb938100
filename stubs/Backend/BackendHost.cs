// Builds the stand-in server: each host of the app's Endpoints is served under a path that starts
// with its host name (as the app's SOLNOVIO_SERVER setting maps it), rewritten here to a short area
// prefix (/main, /rpm, /eht, /ehtrest, /hrm, /clinic, /bitrix, /s3).
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Stubs.Backend
{
    public static class BackendHost
    {
        /// <summary>Host and path prefixes of each environment (DEV, UAT, PROD), and their area.</summary>
        static readonly (string Prefix, string Area)[] Hosts =
        {
            ("/api.memberportal.example/prod/", "/main/"),
            ("/api.memberportal.example/dev/", "/main/"),
            ("/uat.api.memberportal.example/uat/", "/main/"),
            ("/prod.records-core.example/eht-core-rest/", "/eht/"),
            ("/dev.records-core.example/eht-core-rest/", "/eht/"),
            ("/uat.records-core.example/eht-core-rest/", "/eht/"),
            ("/prod.records-core.example/eht-rpm-rest/", "/rpm/"),
            ("/dev.records-core.example/eht-rpm-rest/", "/rpm/"),
            ("/uat.records-core.example/eht-rpm-rest/", "/rpm/"),
            ("/hrm.api.memberportal.example/", "/hrm/"),
            ("/uat.hrm.api.memberportal.example/", "/hrm/"),
            ("/hrm-dev.example/", "/hrm/"),
            ("/api-wso2.memberportal.example/", "/clinic/"),
            ("/uat.api-wso2.memberportal.example/", "/clinic/"),
            ("/control.records-core.example/api/", "/clinic/"),
            ("/contact-center.memberportal.example/", "/bitrix/"),
            ("/uat.contact-center.memberportal.example/", "/bitrix/"),
            ("/s3.amazonaws.com/", "/s3/"),
            ("/patient-records.example/ehealthtracker-rest/", "/ehtrest/"),
            ("/dev.patient-records.example/ehealthtracker-rest/", "/ehtrest/"),
            ("/uat.patient-records.example/ehealthtracker-rest/", "/ehtrest/"),
        };

        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNamingPolicy = null };

        /// <param name="dataDir">The seed files' folder; else the --data argument, else Data/ beside the program.</param>
        public static WebApplication Create(string[] args, string dataDir = null)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
            var store = Store.Load(dataDir ?? builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "Data"));
            builder.Services.AddSingleton(store);
            var app = builder.Build();

            app.Use((context, next) =>
            {
                var path = context.Request.Path.Value ?? "";
                foreach (var (prefix, area) in Hosts)
                {
                    if (path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    {
                        context.Request.Path = area + path.Substring(prefix.Length);
                        break;
                    }
                }
                return next();
            });
            app.UseRouting();

            Accounts.Map(app.MapGroup("/main"), store);
            Security.Map(app.MapGroup("/main"), store);
            Registration.Map(app.MapGroup("/main"), store);
            Rpm.Map(app.MapGroup("/rpm"), store);
            Eht.Map(app.MapGroup("/eht"), store);
            MediaChannels.Map(app.MapGroup("/main"), store);
            TwilioChat.Map(app.MapGroup("/twilio"), store);
            Programs.Map(app.MapGroup("/main"), store);
            Payments.Map(app.MapGroup("/main"), store);
            Family.Map(app.MapGroup("/main"), store);
            ClinicUserName.Map(app.MapGroup("/clinic"), store);
            Clinic.Map(app.MapGroup("/clinic"), store);
            ClinicConsultations.Map(app.MapGroup("/clinic"), store);
            Hrm.Map(app.MapGroup("/hrm"), store);
            Protocols.Map(app.MapGroup("/main"), store);
            Benefits.Map(app.MapGroup("/main"), store);
            UserSettings.Map(app.MapGroup("/main"), store);
            ClinicTips.Map(app.MapGroup("/clinic"), store);
            S3.Map(app.MapGroup("/s3"), store);
            TwilioVideo.Map(app.MapGroup("/twilio"), store);
            EhtRest.Map(app.MapGroup("/ehtrest"), store);
            return app;
        }
    }
}
