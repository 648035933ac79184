// Stand-in for the booking server and the services around it, on 127.0.0.1: the booking API
// (JSON envelope and the legacy encoded channel), the gateway, the BA address search, Google
// Places and file downloads. Every answer is computed from the request and data/*.json.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace BookingServer
{
    public sealed class Server
    {
        /// <summary>The ports of AppConfig for a release domain, unless BOOKING_HTTP_PORT / BOOKING_TCP_PORT say otherwise.</summary>
        public static int HttpPort => Port("BOOKING_HTTP_PORT", 10108);
        public static int TcpPort => Port("BOOKING_TCP_PORT", 10102);

        static int Port(string setting, int release) => int.TryParse(Environment.GetEnvironmentVariable(setting), out var port) ? port : release;

        readonly WebApplication _app;

        Server(WebApplication app, ServerData data)
        {
            _app = app;
            Data = data;
        }

        public ServerData Data { get; }

        public static string HttpUrl => $"http://127.0.0.1:{HttpPort}";

        public static async Task<Server> StartAsync()
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseKestrel(options => options.Listen(IPAddress.Loopback, HttpPort));
            var app = builder.Build();
            var data = ServerData.Load(Path.Combine(AppContext.BaseDirectory, "data"));

            app.Use(async (context, next) =>
            {
                context.Response.Headers["TimeNow"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
                await next();
            });
            var api = new Api(data);
            Trips.Start(app, data, api);
            app.MapPost("/api/v1/internal/{service}", (string service, HttpContext context) => Search.Answer(data, service, context));
            app.MapPost("/api/{name}", (string name, HttpContext context) => api.Answer(name, context));
            app.MapGet("/maps/api/place/{kind}/json", (string kind, HttpContext context) => Places.Answer(data, kind, context.Request.Query));
            app.MapGet("/files/{name}", (string name) =>
            {
                var file = Path.Combine(data.Folder, "files", Path.GetFileName(name));
                return File.Exists(file) ? Results.File(file, "application/octet-stream") : Results.NotFound();
            });

            await app.StartAsync();
            return new Server(app, data);
        }

        public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();
    }
}
