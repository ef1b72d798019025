/*
 * Request sent through MediatR to create a transfer header for a company, channel, series and
 * year, dated, from one warehouse to another, with a reference and notes.
 */
using MediatR;
using MyApp.Application.Infrastructure.Interfaces.Commands;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

public record AltaTraspasMagatzemReq : IFeatureReq, IRequest<Result<AltaTraspasMagatzemRes>>
{
    public int CodiEmpresa { get; init; }
    public int CodiCanal { get; init; }
    public string CodiSerie { get; init; } = string.Empty;
    public int CodiExercici { get; init; }
    public DateTime Data { get; init; }
    public int CodiMagatzemOrigen { get; init; }
    public int CodiMagatzemDesti { get; init; }
    public string Referencia { get; init; } = string.Empty;
    public string Notes { get; init; } = string.Empty;
}
