/*
 * Only the lot or serial code of a stock entry.
 */
namespace MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;

public record SerieLotMinimalRes
{
    public string CodiSerieLot { get; init; } = string.Empty;
}
