/*
 * Request sent through MediatR to add one line to document KeyDoc, giving the article, its unit,
 * family, lot or serial, two quantities and a note; it carries no line number, and the answer
 * returns the new line's keys.
 */
using MediatR;
using MyApp.Application.Infrastructure.Interfaces.Commands;
using MyApp.Common.Enums;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

public record AltaTraspasMagatzemArticleReq : IFeatureReq, IRequest<Result<AltaTraspasMagatzemArticleRes>>
{
    public int KeyDoc { get; init; }
    public string CodiArticle { get; init; } = string.Empty;
    public string Descripcio { get; init; } = string.Empty;
    public string CodiFamilia { get; init; } = string.Empty;
    public string CodiUnitatArticle { get; init; } = string.Empty;
    public string CodiSerieLot { get; init; } = string.Empty;
    public TipusSerialEnum CodiTipusSerial { get; init; }
    public decimal Quantitat1 { get; init; }
    public decimal Quantitat2 { get; init; }
    public string Observacio { get; init; } = string.Empty;
}
