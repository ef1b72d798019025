using MyApp;
using MyApp.Host.Components;
using MyApp.TraspassosMagatzem.StdFormPlugin;

// The ERP's host for the transfer form plug-in: registers the program's services and the plug-in,
// creates the database with the master data when it is missing, and serves the form.
var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddMyApp(builder.Configuration);
builder.Services.AddTraspassosMagatzemStdFormPlugin();

var app = builder.Build();
await app.Services.CreateMyAppDatabaseAsync(Path.Combine(AppContext.BaseDirectory, "dades-mestres.sql"));
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
