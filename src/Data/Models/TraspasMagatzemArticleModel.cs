/*
 * Holds one line of a TraspasMagatzem document as an editable model. Each line is keyed by KeyDoc
 * and Linia and carries article, family, unit and serial/lot codes, two quantities, an average
 * cost price and an observation. Every property writes through the inherited SetField. Article and
 * SerieLot also copy their code into the matching plain code property, so picking a lookup object
 * fills its code.
 */
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;
using MyApp.Application.Infrastructure.Models;
using MyApp.Common.Enums;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

public class TraspasMagatzemArticleModel : BaseModel
{
    private Guid _id;
    private int _keyDoc;
    private int _linia;
    /// <summary>
    /// String fields start as empty rather than null, so the code properties read as empty until
    /// they are assigned.
    /// </summary>
    private string _codiArticle = string.Empty;
    private string _descripcio = string.Empty;
    private string _codiFamilia = string.Empty;
    private string _codiUnitatArticle = string.Empty;
    private string _codiSerieLot = string.Empty;
    private TipusSerialEnum _codiTipusSerial;
    private decimal _quantitat1;
    private decimal _quantitat2;
    private decimal _preuCostMig;
    private string _observacio = string.Empty;
    /// <summary>
    /// These two lookup fields have no initializer and stay null until assigned, while CodiArticle
    /// and CodiSerieLot are already empty strings.
    /// </summary>
    private ArticleTraspasMagatzemMinimalRes _article;
    private SerieLotMinimalRes _serieLot;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public int KeyDoc
    {
        get => _keyDoc;
        set => SetField(ref _keyDoc, value);
    }

    public int Linia
    {
        get => _linia;
        set => SetField(ref _linia, value);
    }

    public string CodiArticle
    {
        get => _codiArticle;
        set => SetField(ref _codiArticle, value);
    }

    public string Descripcio
    {
        get => _descripcio;
        set => SetField(ref _descripcio, value);
    }

    public string CodiFamilia
    {
        get => _codiFamilia;
        set => SetField(ref _codiFamilia, value);
    }

    public string CodiUnitatArticle
    {
        get => _codiUnitatArticle;
        set => SetField(ref _codiUnitatArticle, value);
    }

    public string CodiSerieLot
    {
        get => _codiSerieLot;
        set => SetField(ref _codiSerieLot, value);
    }

    public TipusSerialEnum CodiTipusSerial
    {
        get => _codiTipusSerial;
        set => SetField(ref _codiTipusSerial, value);
    }

    public decimal Quantitat1
    {
        get => _quantitat1;
        set => SetField(ref _quantitat1, value);
    }

    public decimal Quantitat2
    {
        get => _quantitat2;
        set => SetField(ref _quantitat2, value);
    }

    public decimal PreuCostMig
    {
        get => _preuCostMig;
        set => SetField(ref _preuCostMig, value);
    }

    public string Observacio
    {
        get => _observacio;
        set => SetField(ref _observacio, value);
    }

    public ArticleTraspasMagatzemMinimalRes Article
    {
        get => _article;
        // Stores the lookup object first, then sets CodiArticle through its own property, so both
        // go through SetField. A null article clears the code to empty. Assigning CodiArticle
        // directly leaves Article untouched, so the two only match when set through this property.
        set { SetField(ref _article, value); CodiArticle = value is not null? value.CodiArticle : string.Empty; }
    }
    public SerieLotMinimalRes SerieLot
    {
        get => _serieLot;
        // Follows the same pattern as Article. Choosing a SerieLotMinimalRes whose CodiSerieLot is
        // L1 sets CodiSerieLot to L1, and assigning null sets it to an empty string.
        set { SetField(ref _serieLot, value); CodiSerieLot = value is not null? value.CodiSerieLot : string.Empty; }
    }
}
