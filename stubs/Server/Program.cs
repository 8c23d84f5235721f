// Stand-in of the trust's web services (Hierarchy.asmx, Synch.asmx, infectioncontrol.svc) for the eCAM app.
//
// Start:  dotnet run --project stubs/Server -- --port 5080
//   --port N          listen on http://127.0.0.1:N (default 5080); or --urls http://127.0.0.1:N
//   --data FILE       the store (default data/trust.json beside this project / the binary)
//   --runtime DIR     folder of the runtime log (default: env ECAM_STUB_RUNTIME, else runtime/ beside the binary);
//                     the log (log.jsonl: uploads, registrations, reschedules) starts empty at each start
//   --trust-id N      answer as trust N instead of the data file's trust id (builds with another trustId)
//   --parent-pid N    stop once process N has ended (the test run that started this server)
// Services answer at any path ending in /Framework/Hierarchy.asmx, /Framework/Synch.asmx or /infectioncontrol.svc,
// so every build's directory prefix works once ECAM_SERVER points the app here.
// Inspection: GET /stub/uploads (stored audits as XML), GET /stub/log (runtime log);
// POST /stub/refuse?code=1205&count=1 makes the next uploads answer ["false", ..., code].
using System.Xml.Linq;
using SoapCore;
using StandIn;

var builder = WebApplication.CreateBuilder(args);
var port = builder.Configuration["port"];
if (port != null || builder.Configuration["urls"] == null) builder.WebHost.UseUrls($"http://127.0.0.1:{port ?? "5080"}");
string Beside(string name) => new[] { Path.Combine(AppContext.BaseDirectory, name), Path.Combine(builder.Environment.ContentRootPath, name) }.FirstOrDefault(File.Exists) ?? name;
var store = new Store(builder.Configuration["data"] ?? Beside("data/trust.json"),
    builder.Configuration["runtime"] ?? Environment.GetEnvironmentVariable("ECAM_STUB_RUNTIME") ?? Path.Combine(AppContext.BaseDirectory, "runtime"),
    int.TryParse(builder.Configuration["trust-id"], out var trustId) ? trustId : null);
builder.Services.AddSingleton(store).AddSingleton<HierarchyService>().AddSingleton<SynchService>().AddSingleton<RegistrationService>();
builder.Services.AddSoapCore();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

app.Use((context, next) =>
{
    var path = context.Request.Path.Value ?? "";
    foreach (var endpoint in new[] { "/Framework/Hierarchy.asmx", "/Framework/Synch.asmx", "/infectioncontrol.svc" })
        if (path.EndsWith(endpoint, StringComparison.OrdinalIgnoreCase)) context.Request.Path = endpoint;
    return next();
});
var soap = (IApplicationBuilder)app;
soap.UseSoapEndpoint<HierarchyService>("/Framework/Hierarchy.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer, true);
soap.UseSoapEndpoint<SynchService>("/Framework/Synch.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer, true);
soap.UseSoapEndpoint<RegistrationService>("/infectioncontrol.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer, true);

app.MapGet("/stub/uploads", () =>
{
    List<Upload> uploads;
    lock (store) uploads = store.Uploads.ToList();
    return Results.Text(new XElement("Uploads", uploads.Select(u => new XElement("Upload", new XAttribute("kind", u.Kind), new XAttribute("appId", u.AppId),
        new XAttribute("fileName", u.FileName ?? ""), new XAttribute("received", Store.F(u.Received)), new XAttribute("answer", u.Answer),
        XElement.Parse(u.Xml)))).ToString(), "application/xml");
});
app.MapGet("/stub/log", () => Results.Text(File.ReadAllText(store.LogPath), "text/plain"));
app.MapPost("/stub/refuse", (string code, int? count) =>
{
    lock (store) store.Refusal = (code, count ?? 1);
    return Results.Text($"the next {count ?? 1} upload(s) answer false with code {code}");
});

app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine(
    $"Stand-in trust services for trust {store.D.Trust.Id} on {string.Join(", ", app.Urls)}; runtime log {store.LogPath}"));
if (int.TryParse(builder.Configuration["parent-pid"], out var parent))
    _ = Task.Run(async () =>
    {
        while (true) { try { if (System.Diagnostics.Process.GetProcessById(parent).HasExited) break; } catch (ArgumentException) { break; } await Task.Delay(1000); }
        app.Lifetime.StopApplication();
    });
app.Run();
