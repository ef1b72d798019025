/*
 * Request to delete a whole transfer, found by its document key alone.
 */
using MediatR;
using MyApp.Application.Infrastructure.Interfaces.Commands;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

public record EliminarTraspasMagatzemReq : IFeatureReq, IRequest<Result<EliminarTraspasMagatzemRes>>
{
    public int KeyDoc { get; init; }
}
