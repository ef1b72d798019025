/*
 * These tests check the read-only requests: the clone queries for a header and a line, the
 * existence check scoped by company and channel, and the combo lists. The combo lists draw on the
 * master data loaded by TestApp. Documents and lines are first created through the same helpers
 * the command tests use.
 */
using MyApp.Common.Enums;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

namespace MyApp.Tests;

public class QueryTests : TestApp
{
    [Fact]
    public async Task ClonarGivesTheStoredDataAsANewRecord()
    {
        var doc = await AltaDocumentAsync();
        await Mediator.Send(new AltaTraspasMagatzemArticleReq
        {
            KeyDoc = doc.KeyDoc, CodiArticle = "A002", CodiSerieLot = "L2026-02", CodiTipusSerial = TipusSerialEnum.Lot, Quantitat2 = 4
        });

        // The clone query returns the stored header with its identity cleared: KeyDoc, CodiTraspas
        // and Id are zeroed and IsNew is set. The origin warehouse is kept.
        var capcalera = (await Mediator.Send(new ObtenirTraspasMagatzemClonarReq { Id = doc.Id })).Data;
        // The line clone follows the same pattern: Linia becomes 0 and IsNew is set, but the model
        // starts clean. The lot and quantity are carried over.
        var linia = (await Mediator.Send(new ObtenirTraspasMagatzemArticleClonarReq { KeyDoc = doc.KeyDoc, Linia = 1 })).Data;

        Assert.Equal((0, 0, Guid.Empty, true, 1), (capcalera.KeyDoc, capcalera.CodiTraspas, capcalera.Id, capcalera.IsNew, capcalera.MagatzemOrigen.CodiMagatzem));
        Assert.Equal((0, true, false, "L2026-02", 4m), (linia.Linia, linia.IsNew, linia.IsDirty, linia.SerieLot.CodiSerieLot, linia.Quantitat2));
        // A line number that does not exist yields null Data rather than an exception.
        Assert.Null((await Mediator.Send(new ObtenirTraspasMagatzemArticleModificarReq { KeyDoc = doc.KeyDoc, Linia = 9 })).Data);
    }

    [Fact]
    public async Task ExistenceIsCheckedForTheSessionsCompanyAndChannel()
    {
        var doc = await AltaDocumentAsync();

        Assert.True((await Mediator.Send(new ObtenirTraspasMagatzemExisteixPerSessioReq { Id = doc.Id, CodiEmpresa = 1, CodiCanal = 1 })).Data);
        // The Id matches, but company 2 is not the document's company, so the check answers false.
        Assert.False((await Mediator.Send(new ObtenirTraspasMagatzemExisteixPerSessioReq { Id = doc.Id, CodiEmpresa = 2, CodiCanal = 1 })).Data);
    }

    [Fact]
    public async Task ListsGiveTheWarehousesAndTheStockOfAWarehouse()
    {
        var magatzems = (await Mediator.Send(new ObtenirMagatzemsCmbReq())).Data;
        // For warehouse 2 the expected list holds only A001 and A002. The list is therefore
        // limited to the articles the master data places in that warehouse.
        var articles = (await Mediator.Send(new ObtenirArticlesCmbReq { CodiMagatzem = 2 })).Data.ToList();
        var lots = (await Mediator.Send(new ObtenirSerieLotsCmbReq { CodiArticle = "A002", CodiMagatzem = 1 })).Data;

        Assert.Equal([1, 2, 3], magatzems.Select(x => x.CodiMagatzem));
        Assert.Equal(["A001", "A002"], articles.Select(x => x.CodiArticle));
        // The second article carries its serial type and average cost with the combo item, so a
        // line form can use them without another query.
        Assert.Equal((TipusSerialEnum.Lot, 19.10m), (articles[1].CodiTipusSerial, articles[1].PreuCostMig));
        // The lots are listed for one article in one warehouse, here A002 in warehouse 1.
        Assert.Equal(["L2026-01", "L2026-02"], lots.Select(x => x.CodiSerieLot));
    }
}
