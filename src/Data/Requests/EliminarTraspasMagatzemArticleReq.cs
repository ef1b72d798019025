/*
 * Request to delete one line, found by the document key plus line number pair that the grid uses.
 */
using MediatR;
using MyApp.Application.Infrastructure.Interfaces.Commands;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

public record EliminarTraspasMagatzemArticleReq : IFeatureReq, IRequest<Result<EliminarTraspasMagatzemArticleRes>>
{
    public int KeyDoc { get; init; }
    public int Linia { get; init; }
}
