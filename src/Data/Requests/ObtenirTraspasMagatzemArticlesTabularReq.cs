/*
 * MediatR request keyed only by KeyDoc; its Result wraps an IQueryable of rows that the caller can
 * compose further.
 */
using MediatR;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using System.Linq;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

public record ObtenirTraspasMagatzemArticlesTabularReq : IRequest<Result<IQueryable<ObtenirTraspasMagatzemArticlesTabularRes>>>
{
    public int KeyDoc { get; init; }
}
