/*
 * These tests send the warehouse transfer requests through the mediator, against the SQLite
 * database that TestApp builds for each test. Each test creates documents with AltaDocumentAsync
 * and lines with AltaLiniaAsync. It then checks the result by reading back through the query
 * requests, or through a fresh context from Db(). The assertions fix a result-code convention: -1
 * for a request that fails validation, 0 for a record that is missing or unchanged, and -2 for a
 * database error, along with the matching first message.
 */
using Microsoft.EntityFrameworkCore;
using MyApp.Common.Enums;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

namespace MyApp.Tests;

public class CommandTests : TestApp
{
    [Fact]
    public async Task AltaNumbersTheDocumentsOfASeries()
    {
        // The first two documents go to the default series "A" and the third to series "B". The
        // expected codes [1, 2, 1] show that CodiTraspas counts per series and starts again at 1
        // in a new series.
        var primer = await AltaDocumentAsync();
        var segon = await AltaDocumentAsync();
        var altraSerie = await AltaDocumentAsync("B");

        // KeyDoc is the generated storage key, separate from the per-series CodiTraspas that is
        // checked below.
        Assert.True(primer.KeyDoc > 0);
        var codis = new List<int>();
        foreach (var doc in new[] { primer, segon, altraSerie })
            codis.Add((await Mediator.Send(new ObtenirTraspasMagatzemModificarReq { Id = doc.Id })).Data.CodiTraspas);
        Assert.Equal([1, 2, 1], codis);
    }

    [Fact]
    public async Task LinesAreAddedChangedListedAndDeleted()
    {
        var doc = await AltaDocumentAsync();
        // The first line of a new document is expected to get Linia 1 under the document's KeyDoc.
        // The next AltaLiniaAsync gets 2.
        var alta = await Mediator.Send(new AltaTraspasMagatzemArticleReq { KeyDoc = doc.KeyDoc, CodiArticle = "A004", Quantitat2 = 1 });
        Assert.True(alta.Succeeded);
        Assert.Equal((doc.KeyDoc, 1), (alta.Data.PkeysReq.KeyDoc, alta.Data.PkeysReq.Linia));
        Assert.Equal(2, await AltaLiniaAsync(doc.KeyDoc, "A002"));

        var modificar = await Mediator.Send(new ModificarTraspasMagatzemArticleReq
        {
            KeyDoc = doc.KeyDoc, Linia = 1, CodiArticle = "A001", Descripcio = "Cargol M6", Quantitat2 = 7
        });
        Assert.True(modificar.Succeeded);
        var linia = (await Mediator.Send(new ObtenirTraspasMagatzemArticleModificarReq { KeyDoc = doc.KeyDoc, Linia = 1 })).Data;
        // The article navigation and PreuCostMig 0.12 are not in the request. They are expected to
        // come from the master data for A001.
        Assert.Equal(("A001", 7m, "A001", 0.12m), (linia.CodiArticle, linia.Quantitat2, linia.Article.CodiArticle, linia.PreuCostMig));

        Assert.True((await Mediator.Send(new EliminarTraspasMagatzemArticleReq { KeyDoc = doc.KeyDoc, Linia = 1 })).Succeeded);
        var linies = (await Mediator.Send(new ObtenirTraspasMagatzemArticlesTabularReq { KeyDoc = doc.KeyDoc })).Data.ToList();
        Assert.Equal([2], linies.Select(x => x.Linia));
    }

    [Fact]
    public async Task ModificarChangesTheHeader()
    {
        var doc = await AltaDocumentAsync();

        var res = await Mediator.Send(new ModificarTraspasMagatzemReq
        {
            KeyDoc = doc.KeyDoc, Data = new DateTime(2026, 4, 1), CodiMagatzemOrigen = 2, CodiMagatzemDesti = 3, Referencia = "R-7"
        });

        Assert.True(res.Succeeded);
        var model = (await Mediator.Send(new ObtenirTraspasMagatzemModificarReq { Id = doc.Id })).Data;
        // The destination name is not sent. It is resolved from the stored warehouse code 3.
        Assert.Equal(("R-7", 2, "Botiga Lleida"), (model.Referencia, model.MagatzemOrigen.CodiMagatzem, model.MagatzemDesti.NomMagatzem));
    }

    [Fact]
    public async Task EliminarRemovesTheDocumentWithItsLines()
    {
        var doc = await AltaDocumentAsync();
        await AltaLiniaAsync(doc.KeyDoc, "A001");

        // Only the header key is sent, yet the assertions below expect the document's lines to be
        // gone too.
        Assert.True((await Mediator.Send(new EliminarTraspasMagatzemReq { KeyDoc = doc.KeyDoc })).Succeeded);

        // A new context reads what was committed, not entities tracked by a request's own context.
        await using var db = Db();
        Assert.Empty(db.TraspassosMagatzem);
        Assert.Empty(db.TraspassosMagatzemArticles);
    }

    [Fact]
    public async Task AnInvalidRequestAnswersMinusOneAndStoresNothing()
    {
        var doc = await AltaDocumentAsync();

        // The header request has no series, destination or date. The line request leaves
        // Quantitat2 at its default 0. Both are expected to fail validation with -1.
        var alta = await Mediator.Send(new AltaTraspasMagatzemReq { CodiMagatzemOrigen = 1 });
        var linia = await Mediator.Send(new AltaTraspasMagatzemArticleReq { KeyDoc = doc.KeyDoc, CodiArticle = "A001" });

        Assert.Equal((false, -1, "Errors de validació"), (alta.Succeeded, alta.Data.ResultCode, alta.Messages[0]));
        Assert.Equal(-1, linia.Data.ResultCode);
        await using var db = Db();
        // The single document is the one from the start of the test, so the rejected header
        // request stored nothing.
        Assert.Equal(1, await db.TraspassosMagatzem.CountAsync());
        Assert.Empty(db.TraspassosMagatzemArticles);
    }

    [Fact]
    public async Task AnUnknownDocumentAnswersNotFound()
    {
        // KeyDoc 99 does not exist. The deletion below targets an existing document but a line
        // number that was never created, and it still answers 0.
        var modificar = await Mediator.Send(new ModificarTraspasMagatzemReq { KeyDoc = 99, CodiMagatzemOrigen = 1, CodiMagatzemDesti = 2 });
        var linia = await Mediator.Send(new AltaTraspasMagatzemArticleReq { KeyDoc = 99, CodiArticle = "A001", Quantitat2 = 1 });
        var eliminar = await Mediator.Send(new EliminarTraspasMagatzemArticleReq { KeyDoc = (await AltaDocumentAsync()).KeyDoc, Linia = 5 });

        foreach (var res in new[] { modificar.Data.ResultCode, linia.Data.ResultCode, eliminar.Data.ResultCode })
            Assert.Equal(0, res);
        Assert.Equal("Registre no trobat o sense canvis", modificar.Messages[0]);
    }

    [Fact]
    public async Task AnExceptionInsideTheTransactionLeavesNothingStored()
    {
        // The null! value for Referencia gets past the nullable check at compile time. The store
        // then fails, and the empty table shows the whole insert was rolled back.
        var res = await Mediator.Send(new AltaTraspasMagatzemReq { CodiSerie = "A", CodiMagatzemOrigen = 1, CodiMagatzemDesti = 2, Referencia = null! });

        Assert.Equal((false, -2, "Error de base de dades"), (res.Succeeded, res.Data.ResultCode, res.Messages[0]));
        await using var db = Db();
        Assert.Empty(db.TraspassosMagatzem);
    }
}
