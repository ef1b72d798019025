/*
 * Domain entity for a warehouse transfer and its article lines. The public constructor fixes the
 * company, channel, series, year and id, sets the document type to TraspasMagatzem and the state
 * to Pendent. It then sets the editable header through ModificarTraspasMagatzem, which later edits
 * call too. Lines are added, changed and removed by line number through the document's methods,
 * which number new lines themselves.
 */
using MyApp.Common.Enums;

namespace MyApp.Domain.Entities;

/// <summary>
/// Stock transfer document from an origin to a destination warehouse. KeyDoc is given by the
/// database and CodiTraspas when the document is first stored; its lines are loaded with it.
/// </summary>
public class TraspasMagatzem
{
    /// <summary>
    /// Used by Entity Framework to build stored documents; the lines list starts empty and is
    /// filled when the document is loaded.
    /// </summary>
    private TraspasMagatzem() { }

    public TraspasMagatzem(Guid Id, int CodiEmpresa, int CodiCanal, string CodiSerie, int CodiExercici, string Referencia,
        DateTime Data, int CodiMagatzemOrigen, int CodiMagatzemDesti, string Notes)
    {
        this.Id = Id;
        this.CodiEmpresa = CodiEmpresa;
        this.CodiCanal = CodiCanal;
        this.CodiSerie = CodiSerie;
        this.CodiExercici = CodiExercici;
        CodiTipusDoc = TipusDocumentEnum.TraspasMagatzem;
        Estat = EstatsDocumentEnum.Pendent;
        // Shared header setter, so creation and later edits set these five fields the same way.
        ModificarTraspasMagatzem(Referencia, Data, CodiMagatzemOrigen, CodiMagatzemDesti, Notes);
    }

    /// <summary>
    /// Stays 0 until the database assigns it on the first save, so lines added before then are
    /// built with KeyDoc 0.
    /// </summary>
    public int KeyDoc { get; private set; }
    public Guid Id { get; private set; }
    public int CodiEmpresa { get; private set; }
    public int CodiCanal { get; private set; }
    public string CodiSerie { get; private set; }
    public int CodiExercici { get; private set; }
    public TipusDocumentEnum CodiTipusDoc { get; private set; }
    /// <summary>
    /// Internal setter: AppDbContext.SaveChangesAsync numbers each added document.
    /// </summary>
    public int CodiTraspas { get; internal set; }
    public EstatsDocumentEnum Estat { get; set; }
    public string Referencia { get; private set; }
    public DateTime Data { get; private set; }
    public int CodiMagatzemOrigen { get; private set; }
    public int CodiMagatzemDesti { get; private set; }
    public string Notes { get; private set; }
    public List<TraspasMagatzemArticle> Articles { get; private set; } = new();

    public void ModificarTraspasMagatzem(string referencia, DateTime data, int codiMagatzemOrigen, int codiMagatzemDesti, string notes)
    {
        Referencia = referencia;
        Data = data;
        CodiMagatzemOrigen = codiMagatzemOrigen;
        CodiMagatzemDesti = codiMagatzemDesti;
        Notes = notes;
    }

    /// <summary>Adds a line numbered after the highest line of the document.</summary>
    public TraspasMagatzemArticle AfegirArticle(Guid id, string codiArticle, string descripcio, string codiFamilia,
        string codiUnitatArticle, string codiSerieLot, decimal quantitat1, decimal quantitat2, string observacio,
        TipusSerialEnum codiTipusSerial)
    {
        var article = new TraspasMagatzemArticle(id, KeyDoc, Articles.Select(x => x.Linia).DefaultIfEmpty().Max() + 1);
        article.Modificar(codiArticle, descripcio, codiFamilia, codiUnitatArticle, codiSerieLot, quantitat1, quantitat2, observacio, codiTipusSerial);
        Articles.Add(article);
        return article;
    }

    /// <summary>Changes the line with this number; null when the document has no such line.</summary>
    public TraspasMagatzemArticle ModificarArticle(int linia, string codiArticle, string descripcio, string codiFamilia,
        string codiUnitatArticle, string codiSerieLot, decimal quantitat1, decimal quantitat2, string observacio,
        TipusSerialEnum codiTipusSerial)
    {
        var article = Articles.FirstOrDefault(x => x.Linia == linia);
        // With no matching line nothing changes and null is returned.
        article?.Modificar(codiArticle, descripcio, codiFamilia, codiUnitatArticle, codiSerieLot, quantitat1, quantitat2, observacio, codiTipusSerial);
        return article;
    }

    /// <summary>
    /// Removes every line with this number; no match means no change.
    /// </summary>
    public void EliminarArticle(int linia) => Articles.RemoveAll(x => x.Linia == linia);
}
