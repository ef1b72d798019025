using MediatR;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

/// <summary>The stored header, as a clean model, to edit it.</summary>
public record ObtenirTraspasMagatzemModificarReq : IRequest<Result<TraspasMagatzemModel?>>
{
    public Guid Id { get; init; }
}

/// <summary>The stored header as a new document.</summary>
public record ObtenirTraspasMagatzemClonarReq : IRequest<Result<TraspasMagatzemModel?>>
{
    public Guid Id { get; init; }
}

/// <summary>Whether the document exists for the session's company and channel.</summary>
public record ObtenirTraspasMagatzemExisteixPerSessioReq : IRequest<Result<bool>>
{
    public Guid Id { get; init; }
    public int CodiEmpresa { get; init; }
    public int CodiCanal { get; init; }
}

public record ObtenirMagatzemsCmbReq : IRequest<Result<List<MagatzemMinimalRes>>>;

/// <summary>The articles in stock in a warehouse, with their average cost there.</summary>
public record ObtenirArticlesCmbReq : IRequest<Result<IEnumerable<ArticleTraspasMagatzemMinimalRes>>>
{
    public int CodiMagatzem { get; init; }
}

/// <summary>The lots or serials in stock of an article in a warehouse.</summary>
public record ObtenirSerieLotsCmbReq : IRequest<Result<IEnumerable<SerieLotMinimalRes>>>
{
    public string CodiArticle { get; init; } = string.Empty;
    public int CodiMagatzem { get; init; }
}
