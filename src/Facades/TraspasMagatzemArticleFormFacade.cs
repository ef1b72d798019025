/*
 * Front for the line form that sends each call as a MediatR request. Reads hand back only the Data
 * of the Result and drop its message. Saves and deletes return the whole Result, so the caller
 * sees success or failure and the translated message. A new line is built in memory with no
 * request. Editing and cloning load the stored line through the query handler. Saves copy the
 * model's fields into the request one by one, so a field added to the model is sent only if it is
 * also copied here.
 */
using MediatR;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Facades;

/// <summary>Line form calls sent through MediatR.</summary>
public class TraspasMagatzemArticleFormFacade(IMediator mediator) : ITraspasMagatzemArticleFormFacade
{
    /// <summary>
    /// Builds the line locally and ties it to the parent document through KeyDoc. SetIsNew followed
    /// by SetIsClean leaves the form with a new record that has no pending edits.
    /// </summary>
    public Task<TraspasMagatzemArticleModel> InitAltaModelAsync(TraspasMagatzemPkeysReq rootPkeys)
    {
        var model = new TraspasMagatzemArticleModel { KeyDoc = rootPkeys.KeyDoc };
        model.SetIsNew();
        model.SetIsClean();
        return Task.FromResult(model);
    }

    public async Task<TraspasMagatzemArticleModel> InitModificarModelAsync(int keyDoc, int linia)
        => (await mediator.Send(new ObtenirTraspasMagatzemArticleModificarReq { KeyDoc = keyDoc, Linia = linia })).Data;

    /// <summary>
    /// The handler returns the stored line with Id and Linia cleared and the line marked new, but
    /// KeyDoc kept. Saving the clone therefore adds a line to the same document.
    /// </summary>
    public async Task<TraspasMagatzemArticleModel> InitClonarModelAsync(int keyDoc, int linia)
        => (await mediator.Send(new ObtenirTraspasMagatzemArticleClonarReq { KeyDoc = keyDoc, Linia = linia })).Data;

    /// <summary>
    /// Lists only articles that have an ExistenciaArticle row for this warehouse, ordered by
    /// article code.
    /// </summary>
    public async Task<IEnumerable<ArticleTraspasMagatzemMinimalRes>> ArticleCmbDataAsync(int codiMagatzem)
        => (await mediator.Send(new ObtenirArticlesCmbReq { CodiMagatzem = codiMagatzem })).Data;

    /// <summary>
    /// Lists the ExistenciaSerieLot codes for this article in this warehouse, ordered by code.
    /// </summary>
    public async Task<IEnumerable<SerieLotMinimalRes>> SerieLotCmbDataAsync(string codiArticle, int codiMagatzem)
        => (await mediator.Send(new ObtenirSerieLotsCmbReq { CodiArticle = codiArticle, CodiMagatzem = codiMagatzem })).Data;

    /// <summary>
    /// No Linia is sent for a new line. The model's Article, SerieLot and PreuCostMig are not
    /// copied; only their codes go through CodiArticle and CodiSerieLot.
    /// </summary>
    public Task<Result<AltaTraspasMagatzemArticleRes>> AltaModelAsync(TraspasMagatzemArticleModel model)
        => mediator.Send(new AltaTraspasMagatzemArticleReq
        {
            KeyDoc = model.KeyDoc,
            CodiArticle = model.CodiArticle,
            Descripcio = model.Descripcio,
            CodiFamilia = model.CodiFamilia,
            CodiUnitatArticle = model.CodiUnitatArticle,
            CodiSerieLot = model.CodiSerieLot,
            CodiTipusSerial = model.CodiTipusSerial,
            Quantitat1 = model.Quantitat1,
            Quantitat2 = model.Quantitat2,
            Observacio = model.Observacio
        });

    /// <summary>
    /// Linia goes with KeyDoc here because the pair names the line being changed.
    /// </summary>
    public Task<Result<ModificarTraspasMagatzemArticleRes>> ModificarModelAsync(TraspasMagatzemArticleModel model)
        => mediator.Send(new ModificarTraspasMagatzemArticleReq
        {
            KeyDoc = model.KeyDoc,
            Linia = model.Linia,
            CodiArticle = model.CodiArticle,
            Descripcio = model.Descripcio,
            CodiFamilia = model.CodiFamilia,
            CodiUnitatArticle = model.CodiUnitatArticle,
            CodiSerieLot = model.CodiSerieLot,
            CodiTipusSerial = model.CodiTipusSerial,
            Quantitat1 = model.Quantitat1,
            Quantitat2 = model.Quantitat2,
            Observacio = model.Observacio
        });

    /// <summary>
    /// Only the key pair is sent; the rest of the model is not used.
    /// </summary>
    public Task<Result<EliminarTraspasMagatzemArticleRes>> EliminarModelAsync(TraspasMagatzemArticleModel model)
        => mediator.Send(new EliminarTraspasMagatzemArticleReq { KeyDoc = model.KeyDoc, Linia = model.Linia });
}
