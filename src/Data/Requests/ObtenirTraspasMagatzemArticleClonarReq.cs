/*
 * MediatR request naming one line by KeyDoc and Linia; its Result may carry a null
 * TraspasMagatzemArticleModel.
 */
using MediatR;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

public record ObtenirTraspasMagatzemArticleClonarReq : IRequest<Result<TraspasMagatzemArticleModel?>>
{
    public int KeyDoc { get; init; }
    public int Linia { get; init; }
}
