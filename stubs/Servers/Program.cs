// Stand-in for the parking back office and the card-payment host: one HTTPS address serving both.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.Channels;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using SkidataFormsAuthenticationService;
using SkidataFormsInfrastructureService;
using SkidataFormsSalesService;
using SoapCore;
using SoapCore.Extensibility;

namespace Stubs.Servers
{
    /// <summary>
    /// Settings (appsettings.json, overridable as --Key=value or by the short switches):
    /// --url (Kestrel:Endpoints:Https:Url, default https://127.0.0.1:443, certificate cert.pem and
    /// key.pem), --data (DataFile, default data.json), --session-lifetime (SessionLifetimeSeconds,
    /// how long an unused session lives). Relative paths are taken from the program's folder.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Configuration.AddCommandLine(args, new Dictionary<string, string>
            {
                { "--url", "Kestrel:Endpoints:Https:Url" },
                { "--data", "DataFile" },
                { "--session-lifetime", "SessionLifetimeSeconds" }
            });

            // The data file is also configuration, for the payment host's PaymentHost:User, :Key and :CardLimit.
            var dataFile = Path.Combine(builder.Environment.ContentRootPath, builder.Configuration["DataFile"]);
            builder.Configuration.AddJsonFile(dataFile);
            var data = JsonSerializer.Deserialize<BackOfficeData>(File.ReadAllText(dataFile),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true, Converters = { new JsonStringEnumConverter() } });
            var sessionLifetime = TimeSpan.FromSeconds(builder.Configuration.GetValue<int>("SessionLifetimeSeconds"));

            builder.Services.AddSingleton(new BackOffice(data, sessionLifetime));
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<IFaultExceptionTransformer, SoapFault>();
            builder.Services.AddSingleton<AuthenticationServiceBinding, AuthenticationService>();
            builder.Services.AddSingleton<SalesServicePortBinding, SalesService>();
            builder.Services.AddSingleton<InfrastructureServiceBinding, InfrastructureService>();
            builder.Services.AddSingleton<IVersionService, VersionService>();

            var app = builder.Build();
            MapService<AuthenticationServiceBinding>(app, "/ExternalDeviceWS/V3/AuthenticationService.asmx");
            MapService<SalesServicePortBinding>(app, "/ExternalDeviceWS/V3/SalesService.asmx");
            MapService<InfrastructureServiceBinding>(app, "/ExternalDeviceWS/V3/InfrastructureService.asmx");
            MapService<IVersionService>(app, "/versionservice/versionservice.asmx");
            app.MapPaymentHost();
            app.Run();
        }

        /// <summary>
        /// Serves a contract as SOAP 1.1 (text/xml) with the XmlSerializer, unindented.
        /// </summary>
        private static void MapService<T>(WebApplication app, string path)
        {
            ((IApplicationBuilder)app).UseSoapEndpoint<T>(options =>
            {
                options.Path = path;
                options.EncoderOptions = new[] { new SoapEncoderOptions { MessageVersion = MessageVersion.Soap11 } };
                options.SoapSerializer = SoapSerializer.XmlSerializer;
                options.IndentXml = false;
            });
        }
    }
}
