using MyApp.Common.Enums;

namespace MyApp.Application.Features.ArticleFeatures.Projections;

/// <summary>An article in stock in a warehouse, with its average cost there.</summary>
public record ArticleTraspasMagatzemMinimalRes
{
    public string CodiArticle { get; init; } = string.Empty;
    public string NomArticle { get; init; } = string.Empty;
    public string CodiFamilia { get; init; } = string.Empty;
    public TipusSerialEnum CodiTipusSerial { get; init; }
    public string CodiUnitatArticle { get; init; } = string.Empty;
    public decimal PreuCostMig { get; init; }
}
