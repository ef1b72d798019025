/*
 * Each test instance gets its own SQLite file, named with a new Guid, so tests share no data. The
 * session is set to company 1 and channel 1, and the master data script runs before the test body.
 * Mediator and Db resolve from the same bUnit container that the rendered components use. The two
 * creation helpers store records with fixed values, and the codes, line numbers and counts
 * expected by the tests rely on those values.
 */
using Bunit;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MyApp.Persistence;
using MyApp.TraspassosMagatzem.StdFormPlugin;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

namespace MyApp.Tests;

/// <summary>
/// The program's registration, as the start does it, over a new SQLite file with the master data.
/// </summary>
public abstract class TestApp : BunitContext
{
    protected TestApp()
    {
        // Pooling is turned off, so a closed connection releases the database file instead of
        // staying open in a pool.
        var config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:MyApp"] = $"Data Source={Path.Combine(Path.GetTempPath(), $"traspassos-{Guid.NewGuid()}.db")};Pooling=False",
            ["Sessio:CodiEmpresa"] = "1",
            ["Sessio:CodiCanal"] = "1",
        }).Build();
        Services.AddSingleton<IConfiguration>(config);
        Services.AddMyApp(config).AddTraspassosMagatzemStdFormPlugin();
        // The wait blocks until the schema and master data are loaded, because a constructor
        // cannot await.
        Services.CreateMyAppDatabaseAsync("dades-mestres.sql").GetAwaiter().GetResult();
        // In loose mode, JavaScript interop calls that have not been set up return default values
        // instead of failing the render.
        JSInterop.Mode = JSRuntimeMode.Loose;
    }

    protected IMediator Mediator => Services.GetRequiredService<IMediator>();

    /// <summary>
    /// Each call creates a new context, and the caller owns it and disposes it.
    /// </summary>
    protected AppDbContext Db() => Services.GetRequiredService<IDbContextFactory<AppDbContext>>().CreateDbContext();

    /// <summary>
    /// Every document created here uses company 1 and channel 1, the same as the session, with
    /// origin warehouse 1 and destination warehouse 2.
    /// </summary>
    protected async Task<(Guid Id, int KeyDoc)> AltaDocumentAsync(string serie = "A")
    {
        var res = await Mediator.Send(new AltaTraspasMagatzemReq
        {
            CodiEmpresa = 1, CodiCanal = 1, CodiExercici = 2026, CodiSerie = serie, Data = new DateTime(2026, 3, 5),
            CodiMagatzemOrigen = 1, CodiMagatzemDesti = 2
        });
        return (res.Data.Id, res.Data.PkeysReq.KeyDoc);
    }

    /// <summary>
    /// The description is set to the article code and the unit to "UN". The method returns the line
    /// number that was assigned.
    /// </summary>
    protected async Task<int> AltaLiniaAsync(int keyDoc, string codiArticle, decimal unitats = 1)
        => (await Mediator.Send(new AltaTraspasMagatzemArticleReq
        {
            KeyDoc = keyDoc, CodiArticle = codiArticle, Descripcio = codiArticle, CodiUnitatArticle = "UN", Quantitat2 = unitats
        })).Data.PkeysReq.Linia;
}
