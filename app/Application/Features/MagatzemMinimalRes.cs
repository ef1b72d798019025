/*
 * Warehouse code and name, without the warehouse's other data.
 */
namespace MyApp.Application.Features.MagatzemFeatures.Projections;

public record MagatzemMinimalRes
{
    public int CodiMagatzem { get; init; }
    public string NomMagatzem { get; init; } = string.Empty;
}
