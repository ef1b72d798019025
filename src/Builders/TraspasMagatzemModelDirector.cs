/*
 * Drives a builder through a fixed sequence for a minimal transfer: working identifiers first,
 * then the current local time as the date, then both warehouses. Builder must be set before
 * BuildMinimal is called. The director returns nothing, so callers take the finished model from
 * the builder.
 */
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Builders;

public class TraspasMagatzemModelDirector
{
    private ITraspasMagatzemModelBuilder _builder;

    public ITraspasMagatzemModelBuilder Builder
    {
        set
        {
            _builder = value;
        }
    }
    public void BuildMinimal(
        int codiEmpresa, 
        int codiCanal, 
        int codiExercici,
        string codiSerie,
        MagatzemMinimalRes magatzemOrigen,
        MagatzemMinimalRes magatzemDesti)
    {
        _builder.AssignaDadesTreball(codiEmpresa, codiCanal, codiExercici, codiSerie);
        _builder.AssignaDates(DateTime.Now);
        _builder.AssignaMagatzem(magatzemOrigen, magatzemDesti);
    }
}
