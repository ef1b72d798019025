/*
 * Immutable MediatR request, also marked IFeatureReq, carrying KeyDoc, a date, two magatzem codes
 * and two texts; its handler answers with Result<ModificarTraspasMagatzemRes>.
 */
using MediatR;
using MyApp.Application.Infrastructure.Interfaces.Commands;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using System;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

public record ModificarTraspasMagatzemReq : IFeatureReq, IRequest<Result<ModificarTraspasMagatzemRes>>
{
    public int KeyDoc { get; init; }
    public DateTime Data { get; init; }
    public int CodiMagatzemOrigen { get; init; }
    public int CodiMagatzemDesti { get; init; }
    /// <summary>
    /// Defaults to an empty string, so an initializer that omits Referencia or Notes never leaves
    /// them null.
    /// </summary>
    public string Referencia { get; init; } = string.Empty;
    public string Notes { get; init; } = string.Empty;
}
