// A stand-in for the app's cloud server, which can't be had: a small ASP.NET Core program with one
// SignalR hub (/hub), listening on http://localhost:5180 unless --urls says otherwise. It keeps in
// memory only what a server must and relays the app's messages; all the app's own logic lives in src/.
// Its sign-in part is a plain stand-in too: it signs in the email it is given and answers with no
// licence.

namespace CloudServer;

public static class CloudServerProgram
{
    public const string DefaultUrl = "http://localhost:5180";

    public static void Main(string[] args)
    {
        Build(args).Run();
    }

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ContentRootPath = AppContext.BaseDirectory
        });
        if (builder.Configuration["urls"] == null)
        {
            builder.WebHost.UseUrls(DefaultUrl);
        }

        builder.Services.AddSignalR(options => options.MaximumReceiveMessageSize = null);
        builder.Services.AddSingleton<ServerState>();

        var app = builder.Build();
        app.MapHub<CloudHub>("/hub");
        app.MapGet("/releases/{version}", (string version, ServerState state) =>
            state.SoftwareVersions.FirstOrDefault(v => v.Version == version)?.ReleaseNotes ?? "");
        app.MapGet("/docs/filter", () =>
            "Filter: each tag keeps the items whose path contains it, whatever the case; an item must match every tag.");
        app.MapGet("/rating", () => "Rating: a stand-in page; the app's rating sites can't be reached from here.");
        app.MapGet("/updates/{version}", (string version, ServerState state) =>
            Results.File(state.MakeUpdatePackage(app.Configuration["UpdatePackageFolder"]), "application/zip"));

        return app;
    }
}
