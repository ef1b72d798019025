/*
 * Holds the header of a TraspasMagatzem document as an editable model. It carries the identifiers
 * CodiEmpresa, CodiCanal, CodiSerie, CodiExercici and KeyDoc, plus the document type, CodiTraspas,
 * reference, date, notes and state. It also holds the origin and destination Magatzem. Every
 * property writes through the inherited SetField. MagatzemOrigen and MagatzemDesti also copy the
 * chosen object's CodiMagatzem into the plain integer code properties, which are what a caller can
 * read without the lookup objects.
 */
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Application.Infrastructure.Models;
using MyApp.Common.Enums;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

public class TraspasMagatzemModel : BaseModel
{
    private Guid _id;
    private int _codiEmpresa;
    private int _codiCanal;
    private string _codiSerie = string.Empty;
    private int _codiExercici;
    private int _keyDoc;
    private TipusDocumentEnum _codiTipusDoc;
    private int _codiTraspas;
    private string _referencia = string.Empty;
    /// <summary>
    /// Data defaults to the local current time at the moment the model object is created, so a new
    /// header already carries a date.
    /// </summary>
    private DateTime _data = DateTime.Now;
    private int _codiMagatzemOrigen;
    private int _codiMagatzemDesti;
    private string _notes = string.Empty;
    private EstatsDocumentEnum _estat;
    /// <summary>
    /// The lookup objects start null while their integer codes start at 0, matching what the
    /// setters below write for a null selection.
    /// </summary>
    private MagatzemMinimalRes _magatzemOrigen;
    private MagatzemMinimalRes _magatzemDesti;

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public int CodiEmpresa
    {
        get => _codiEmpresa;
        set => SetField(ref _codiEmpresa, value);
    }

    public int CodiCanal
    {
        get => _codiCanal;
        set => SetField(ref _codiCanal, value);
    }

    public string CodiSerie
    {
        get => _codiSerie;
        set => SetField(ref _codiSerie, value);
    }

    public int CodiExercici
    {
        get => _codiExercici;
        set => SetField(ref _codiExercici, value);
    }

    public int KeyDoc
    {
        get => _keyDoc;
        set => SetField(ref _keyDoc, value);
    }

    public TipusDocumentEnum CodiTipusDoc
    {
        get => _codiTipusDoc;
        set => SetField(ref _codiTipusDoc, value);
    }

    public int CodiTraspas
    {
        get => _codiTraspas;
        set => SetField(ref _codiTraspas, value);
    }

    public string Referencia
    {
        get => _referencia;
        set => SetField(ref _referencia, value);
    }

    public DateTime Data
    {
        get => _data;
        set => SetField(ref _data, value);
    }

    public int CodiMagatzemOrigen
    {
        get => _codiMagatzemOrigen;
        set => SetField(ref _codiMagatzemOrigen, value);
    }

    public int CodiMagatzemDesti
    {
        get => _codiMagatzemDesti;
        set => SetField(ref _codiMagatzemDesti, value);
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    public EstatsDocumentEnum Estat
    {
        get => _estat;
        set => SetField(ref _estat, value);
    }

    public MagatzemMinimalRes MagatzemOrigen
    {
        get => _magatzemOrigen;
        // Stores the lookup first, then copies its CodiMagatzem into CodiMagatzemOrigen. For
        // example, a selection with CodiMagatzem 5 gives 5, and null gives 0. Setting
        // CodiMagatzemOrigen alone does not update MagatzemOrigen.
        set { SetField(ref _magatzemOrigen, value); CodiMagatzemOrigen = value is not null ? value.CodiMagatzem : 0; }
    }
    public MagatzemMinimalRes MagatzemDesti
    {
        get => _magatzemDesti;
        // Same rule for the destination: null resets CodiMagatzemDesti to 0.
        set { SetField(ref _magatzemDesti, value); CodiMagatzemDesti = value is not null ? value.CodiMagatzem : 0; }
    }
}
