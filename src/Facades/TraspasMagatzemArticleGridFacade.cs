/*
 * Front for the lines grid: loads the rows of one document and deletes a line by its key pair,
 * each through MediatR.
 */
using MediatR;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Facades;

/// <summary>Lines grid calls sent through MediatR.</summary>
public class TraspasMagatzemArticleGridFacade(IMediator mediator) : ITraspasMagatzemArticleGridFacade
{
    /// <summary>
    /// The handler has already read the rows into a list. The IQueryable it returns wraps that
    /// list, so the grid's queries run in memory.
    /// </summary>
    public async Task<IQueryable<ObtenirTraspasMagatzemArticlesTabularRes>> LoadDataSourceAsync(int keyDoc)
        => (await mediator.Send(new ObtenirTraspasMagatzemArticlesTabularReq { KeyDoc = keyDoc })).Data;

    public Task<Result<EliminarTraspasMagatzemArticleRes>> EliminarModelAsync(int keyDoc, int linia)
        => mediator.Send(new EliminarTraspasMagatzemArticleReq { KeyDoc = keyDoc, Linia = linia });
}
