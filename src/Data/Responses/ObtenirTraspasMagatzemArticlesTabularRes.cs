/*
 * Flat row that the tabular lines query fills, one for each stored line of the document with this
 * KeyDoc.
 */
namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

/// <summary>One row of the lines grid.</summary>
public record ObtenirTraspasMagatzemArticlesTabularRes
{
    public int KeyDoc { get; init; }
    public int Linia { get; init; }
    public string CodiArticle { get; init; } = string.Empty;
    public string Descripcio { get; init; } = string.Empty;
    public string CodiUnitatArticle { get; init; } = string.Empty;
    /// <summary>
    /// Only the second quantity is projected into the row. Quantitat1 is not part of the grid.
    /// </summary>
    public decimal Quantitat2 { get; init; }
    public string CodiSerieLot { get; init; } = string.Empty;
}
