using MyApp.Common.Enums;

namespace MyApp.Domain.Entities;

// The ERP's master data that the transfer form lists: only the columns its lists need.

public class Magatzem
{
    public int CodiMagatzem { get; set; }
    public string NomMagatzem { get; set; }
}

public class Article
{
    public string CodiArticle { get; set; }
    public string NomArticle { get; set; }
    public string CodiFamilia { get; set; }
    public TipusSerialEnum CodiTipusSerial { get; set; }
    public string CodiUnitatArticle { get; set; }
}

/// <summary>An article in stock in a warehouse, with its average cost there.</summary>
public class ExistenciaArticle
{
    public int CodiMagatzem { get; set; }
    public string CodiArticle { get; set; }
    public decimal PreuCostMig { get; set; }
}

/// <summary>A lot or serial number of an article in stock in a warehouse.</summary>
public class ExistenciaSerieLot
{
    public int CodiMagatzem { get; set; }
    public string CodiArticle { get; set; }
    public string CodiSerieLot { get; set; }
}
