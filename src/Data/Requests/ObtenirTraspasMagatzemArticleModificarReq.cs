/*
 * MediatR request that picks one line through the KeyDoc and Linia pair, answered by a Result
 * whose model is nullable.
 */
using MediatR;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

public record ObtenirTraspasMagatzemArticleModificarReq : IRequest<Result<TraspasMagatzemArticleModel?>>
{
    public int KeyDoc { get; init; }
    public int Linia { get; init; }
}
