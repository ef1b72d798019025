/*
 * Most Handle methods open their own context, run one query and pass the data to ResultAsync.
 * ResultAsync fails with the not-found message when the data is null and succeeds otherwise. The
 * edit and clone reads share two private loaders, and cloning then clears the keys so that the
 * same model saves as new. The composable queries Magatzems and ArticlesEnEstoc serve both the
 * combo lists and the loaders. A loaded header's warehouses and a loaded line's article therefore
 * have the same shape as the combo items.
 */
using Dotnetsvcs.DbCtx.Abstractions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Localization;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Application.Infrastructure.DbMessages;
using MyApp.Common.Enums;
using MyApp.Common.Wrapper;
using MyApp.Domain.Entities;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Queries;

/// <summary>
/// Reads for the transfer screens: the header and a line to edit or clone, the lines grid, the
/// per-session existence check and the lists of the combo boxes. Each read has its own context and
/// hands back materialised data.
/// </summary>
internal class ObtenirTraspasMagatzemReqHandler(IDbCtxWrapperFactory dbCtxWrapperFactory, IStringLocalizer<TraspassosMagatzemTranslation> trad)
    : IRequestHandler<ObtenirTraspasMagatzemModificarReq, Result<TraspasMagatzemModel?>>,
    IRequestHandler<ObtenirTraspasMagatzemClonarReq, Result<TraspasMagatzemModel?>>,
    IRequestHandler<ObtenirTraspasMagatzemExisteixPerSessioReq, Result<bool>>,
    IRequestHandler<ObtenirTraspasMagatzemArticleModificarReq, Result<TraspasMagatzemArticleModel?>>,
    IRequestHandler<ObtenirTraspasMagatzemArticleClonarReq, Result<TraspasMagatzemArticleModel?>>,
    IRequestHandler<ObtenirTraspasMagatzemArticlesTabularReq, Result<IQueryable<ObtenirTraspasMagatzemArticlesTabularRes>>>,
    IRequestHandler<ObtenirMagatzemsCmbReq, Result<List<MagatzemMinimalRes>>>,
    IRequestHandler<ObtenirArticlesCmbReq, Result<IEnumerable<ArticleTraspasMagatzemMinimalRes>>>,
    IRequestHandler<ObtenirSerieLotsCmbReq, Result<IEnumerable<SerieLotMinimalRes>>>
{
    /// <summary>
    /// A missing header gives a failed Result carrying null.
    /// </summary>
    public async Task<Result<TraspasMagatzemModel?>> Handle(ObtenirTraspasMagatzemModificarReq req, CancellationToken cancellationToken)
        => await ResultAsync(await ObtenirTraspasMagatzemAsync(req.Id, cancellationToken));

    public async Task<Result<TraspasMagatzemModel?>> Handle(ObtenirTraspasMagatzemClonarReq req, CancellationToken cancellationToken)
    {
        var model = await ObtenirTraspasMagatzemAsync(req.Id, cancellationToken);
        if (model is not null)
        {
            // Clears the identity and the document number and puts the state back to Pendent.
            // Warehouses, date, reference and notes are kept. SetIsNew then SetIsClean makes the
            // form treat the copy as a new, unedited record.
            model.Id = Guid.Empty;
            model.KeyDoc = 0;
            model.CodiTraspas = 0;
            model.Estat = EstatsDocumentEnum.Pendent;
            model.SetIsNew();
            model.SetIsClean();
        }
        return await ResultAsync(model);
    }

    public async Task<Result<bool>> Handle(ObtenirTraspasMagatzemExisteixPerSessioReq req, CancellationToken cancellationToken)
    {
        await using var ctx = dbCtxWrapperFactory.CreateCtx();
        var existeix = await ctx.Query<TraspasMagatzem>()
            .AnyAsync(x => x.Id == req.Id && x.CodiEmpresa == req.CodiEmpresa && x.CodiCanal == req.CodiCanal, cancellationToken);
        // The result is a success both when the header is found and when it is not, so the caller
        // must read Data. The message is the translation mapped for code 1 when found and for code
        // 0 when not.
        return await Result<bool>.SuccessAsync(existeix, trad[DbResultsMap.GetDbMessageMap(existeix ? 1 : 0)]);
    }

    public async Task<Result<TraspasMagatzemArticleModel?>> Handle(ObtenirTraspasMagatzemArticleModificarReq req, CancellationToken cancellationToken)
        => await ResultAsync(await ObtenirTraspasMagatzemArticleAsync(req.KeyDoc, req.Linia, cancellationToken));

    public async Task<Result<TraspasMagatzemArticleModel?>> Handle(ObtenirTraspasMagatzemArticleClonarReq req, CancellationToken cancellationToken)
    {
        var model = await ObtenirTraspasMagatzemArticleAsync(req.KeyDoc, req.Linia, cancellationToken);
        if (model is not null)
        {
            // KeyDoc is kept, so the cloned line stays in the same document. Linia 0 fails the
            // Modificar line validator, so the clone has to be saved through Alta.
            model.Id = Guid.Empty;
            model.Linia = 0;
            model.SetIsNew();
            model.SetIsClean();
        }
        return await ResultAsync(model);
    }

    public async Task<Result<IQueryable<ObtenirTraspasMagatzemArticlesTabularRes>>> Handle(ObtenirTraspasMagatzemArticlesTabularReq req, CancellationToken cancellationToken)
    {
        await using var ctx = dbCtxWrapperFactory.CreateCtx();
        // The rows are read into a list before the context is disposed at the end of this method.
        // No ordering is applied.
        var linies = await ctx.Query<TraspasMagatzemArticle>().Where(x => x.KeyDoc == req.KeyDoc)
            .Select(x => new ObtenirTraspasMagatzemArticlesTabularRes
            {
                KeyDoc = x.KeyDoc,
                Linia = x.Linia,
                CodiArticle = x.CodiArticle,
                Descripcio = x.Descripcio,
                CodiUnitatArticle = x.CodiUnitatArticle,
                Quantitat2 = x.Quantitat2,
                CodiSerieLot = x.CodiSerieLot
            }).ToListAsync(cancellationToken);
        // An empty list is not null, so a document with no lines still gives a success.
        return await ResultAsync(linies.AsQueryable());
    }

    public async Task<Result<List<MagatzemMinimalRes>>> Handle(ObtenirMagatzemsCmbReq req, CancellationToken cancellationToken)
    {
        await using var ctx = dbCtxWrapperFactory.CreateCtx();
        return await ResultAsync(await Magatzems(ctx).ToListAsync(cancellationToken));
    }

    public async Task<Result<IEnumerable<ArticleTraspasMagatzemMinimalRes>>> Handle(ObtenirArticlesCmbReq req, CancellationToken cancellationToken)
    {
        await using var ctx = dbCtxWrapperFactory.CreateCtx();
        // The type argument is given explicitly so that T is IEnumerable, matching the handler's
        // Result type, and not List.
        return await ResultAsync<IEnumerable<ArticleTraspasMagatzemMinimalRes>>(await ArticlesEnEstoc(ctx, req.CodiMagatzem).ToListAsync(cancellationToken));
    }

    public async Task<Result<IEnumerable<SerieLotMinimalRes>>> Handle(ObtenirSerieLotsCmbReq req, CancellationToken cancellationToken)
    {
        await using var ctx = dbCtxWrapperFactory.CreateCtx();
        // Every serie-lot row of this article in this warehouse is listed.
        var lots = await ctx.Query<ExistenciaSerieLot>()
            .Where(x => x.CodiMagatzem == req.CodiMagatzem && x.CodiArticle == req.CodiArticle)
            .OrderBy(x => x.CodiSerieLot)
            .Select(x => new SerieLotMinimalRes { CodiSerieLot = x.CodiSerieLot })
            .ToListAsync(cancellationToken);
        return await ResultAsync<IEnumerable<SerieLotMinimalRes>>(lots);
    }

    private async Task<TraspasMagatzemModel?> ObtenirTraspasMagatzemAsync(Guid id, CancellationToken cancellationToken)
    {
        await using var ctx = dbCtxWrapperFactory.CreateCtx();
        // IgnoreAutoIncludes loads the header row alone, without navigations configured to load
        // automatically. A header that is not found makes the caller's Result fail.
        var doc = await ctx.Query<TraspasMagatzem>().IgnoreAutoIncludes().FirstOrDefaultAsync(x => x.Id == id, cancellationToken);
        if (doc is null) return null;
        // All warehouses are loaded and the two codes are matched in memory. A code with no
        // matching warehouse leaves that property null, which then fails the NotEmpty rule of
        // TraspasMagatzemModelValidator.
        var magatzems = await Magatzems(ctx).ToListAsync(cancellationToken);
        var model = new TraspasMagatzemModel
        {
            Id = doc.Id,
            CodiEmpresa = doc.CodiEmpresa,
            CodiCanal = doc.CodiCanal,
            CodiSerie = doc.CodiSerie,
            CodiExercici = doc.CodiExercici,
            KeyDoc = doc.KeyDoc,
            CodiTipusDoc = doc.CodiTipusDoc,
            CodiTraspas = doc.CodiTraspas,
            Referencia = doc.Referencia,
            Data = doc.Data,
            Notes = doc.Notes,
            Estat = doc.Estat,
            MagatzemOrigen = magatzems.FirstOrDefault(x => x.CodiMagatzem == doc.CodiMagatzemOrigen),
            MagatzemDesti = magatzems.FirstOrDefault(x => x.CodiMagatzem == doc.CodiMagatzemDesti),
        };
        model.SetIsClean();
        return model;
    }

    private async Task<TraspasMagatzemArticleModel?> ObtenirTraspasMagatzemArticleAsync(int keyDoc, int linia, CancellationToken cancellationToken)
    {
        await using var ctx = dbCtxWrapperFactory.CreateCtx();
        var registre = await ctx.Query<TraspasMagatzemArticle>().FirstOrDefaultAsync(x => x.KeyDoc == keyDoc && x.Linia == linia, cancellationToken);
        if (registre is null) return null;
        // FirstAsync throws InvalidOperationException when no header has this KeyDoc, so a line
        // without a header throws instead of returning null.
        var codiMagatzemOrigen = await ctx.Query<TraspasMagatzem>().Where(x => x.KeyDoc == keyDoc).Select(x => x.CodiMagatzemOrigen).FirstAsync(cancellationToken);
        // The article is looked up only among those listed for the header's origin warehouse. If
        // it has no ExistenciaArticle row there, Article is null and PreuCostMig falls back to 0.
        var article = await ArticlesEnEstoc(ctx, codiMagatzemOrigen).FirstOrDefaultAsync(x => x.CodiArticle == registre.CodiArticle, cancellationToken);
        // A null or empty CodiSerieLot gives a null SerieLot. Any other code is wrapped as it is,
        // without checking that it is still listed.
        var model = new TraspasMagatzemArticleModel
        {
            Id = registre.Id,
            KeyDoc = registre.KeyDoc,
            Linia = registre.Linia,
            Article = article,
            CodiArticle = registre.CodiArticle,
            Descripcio = registre.Descripcio,
            CodiFamilia = registre.CodiFamilia,
            CodiUnitatArticle = registre.CodiUnitatArticle,
            SerieLot = string.IsNullOrEmpty(registre.CodiSerieLot) ? null : new SerieLotMinimalRes { CodiSerieLot = registre.CodiSerieLot },
            CodiTipusSerial = registre.CodiTipusSerial,
            Quantitat1 = registre.Quantitat1,
            Quantitat2 = registre.Quantitat2,
            PreuCostMig = article?.PreuCostMig ?? 0,
            Observacio = registre.Observacio,
        };
        model.SetIsClean();
        return model;
    }

    /// <summary>
    /// Ordered by warehouse code and projected to code and name only.
    /// </summary>
    private static IQueryable<MagatzemMinimalRes> Magatzems(IDbCtxWrapper ctx)
        => ctx.Query<Magatzem>().OrderBy(x => x.CodiMagatzem)
            .Select(x => new MagatzemMinimalRes { CodiMagatzem = x.CodiMagatzem, NomMagatzem = x.NomMagatzem });

    /// <summary>
    /// Inner join: an article appears only if it has an ExistenciaArticle row for this warehouse
    /// and a matching Article row. No quantity is checked. PreuCostMig comes from the warehouse
    /// row, not from the article.
    /// </summary>
    private static IQueryable<ArticleTraspasMagatzemMinimalRes> ArticlesEnEstoc(IDbCtxWrapper ctx, int codiMagatzem)
        => from existencia in ctx.Query<ExistenciaArticle>()
           join article in ctx.Query<Article>() on existencia.CodiArticle equals article.CodiArticle
           where existencia.CodiMagatzem == codiMagatzem
           orderby article.CodiArticle
           select new ArticleTraspasMagatzemMinimalRes
           {
               CodiArticle = article.CodiArticle,
               NomArticle = article.NomArticle,
               CodiFamilia = article.CodiFamilia,
               CodiTipusSerial = article.CodiTipusSerial,
               CodiUnitatArticle = article.CodiUnitatArticle,
               PreuCostMig = existencia.PreuCostMig
           };

    /// <summary>
    /// Null data gives a failed Result carrying null, with the message translated for code 0. Any
    /// other data succeeds with an empty message.
    /// </summary>
    private Task<Result<T>> ResultAsync<T>(T data) => data is null
        ? Result<T>.FailAsync(data, trad[DbResultsMap.GetDbMessageMap(0)])
        : Result<T>.SuccessAsync(data, string.Empty);
}
