/*
 * Entity for one transfer line: its key is fixed when it is built, and all its other fields change
 * together through Modificar.
 */
using MyApp.Common.Enums;

namespace MyApp.Domain.Entities;

/// <summary>One article line of a transfer, keyed by the document's KeyDoc and its line number.</summary>
public class TraspasMagatzemArticle
{
    /// <summary>
    /// Used by Entity Framework to build stored lines.
    /// </summary>
    private TraspasMagatzemArticle() { }

    /// <summary>
    /// In the shown code only TraspasMagatzem.AfegirArticle calls this, passing the document's
    /// KeyDoc and the next line number.
    /// </summary>
    public TraspasMagatzemArticle(Guid id, int keyDoc, int linia)
    {
        Id = id;
        KeyDoc = keyDoc;
        Linia = linia;
    }

    public int KeyDoc { get; private set; }
    public int Linia { get; private set; }
    public Guid Id { get; private set; }
    public string CodiArticle { get; private set; }
    public string Descripcio { get; private set; }
    public string CodiFamilia { get; private set; }
    public string CodiUnitatArticle { get; private set; }
    public string CodiSerieLot { get; private set; }
    public decimal Quantitat1 { get; private set; }
    public decimal Quantitat2 { get; private set; }
    public string Observacio { get; private set; }
    public TipusSerialEnum CodiTipusSerial { get; private set; }

    /// <summary>
    /// Overwrites all nine fields on each call with the values exactly as given, with no checks on
    /// quantities or codes.
    /// </summary>
    public void Modificar(string codiArticle, string descripcio, string codiFamilia, string codiUnitatArticle,
        string codiSerieLot, decimal quantitat1, decimal quantitat2, string observacio, TipusSerialEnum codiTipusSerial)
    {
        CodiArticle = codiArticle;
        Descripcio = descripcio;
        CodiFamilia = codiFamilia;
        CodiUnitatArticle = codiUnitatArticle;
        CodiSerieLot = codiSerieLot;
        Quantitat1 = quantitat1;
        Quantitat2 = quantitat2;
        Observacio = observacio;
        CodiTipusSerial = codiTipusSerial;
    }
}
