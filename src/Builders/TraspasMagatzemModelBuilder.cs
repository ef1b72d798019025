/*
 * Collects transfer fields into one private model through the assign methods. GetModel hands that
 * model out with its new and clean flags set, then starts a fresh one. Each built model is
 * therefore returned only once, and later assignments never reach it.
 */
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Builders;

public class TraspasMagatzemModelBuilder : ITraspasMagatzemModelBuilder
{
    private TraspasMagatzemModel _model = new TraspasMagatzemModel();

    public TraspasMagatzemModelBuilder()
    {
        Reset();
    }

    public void Reset()
    {
        _model = new TraspasMagatzemModel();
    }

    public void AssignaDadesTreball(int codiEmpresa, int codiCanal, int codiExercici, string codiSerie)
    {
        _model.CodiEmpresa = codiEmpresa;
        _model.CodiCanal = codiCanal;
        _model.CodiExercici = codiExercici;
        _model.CodiSerie = codiSerie;
    }

    public void AssignaDates(DateTime data)
    {
        _model.Data = data;
    }

    public void AssignaMagatzem(MagatzemMinimalRes magatzemOrigen, MagatzemMinimalRes magatzemDesti)
    {
        _model.MagatzemOrigen = magatzemOrigen;
        _model.MagatzemDesti = magatzemDesti;
    }

    public TraspasMagatzemModel GetModel()
    {
        var ret = _model;

        ret.SetIsNew();
        ret.SetIsClean();

        // Reset swaps the field to a new instance, so the caller keeps the returned reference and
        // the next build starts empty.
        Reset();

        return ret;
    }
}
