/*
 * Declares the steps that fill a warehouse-transfer model: working identifiers, a date, and the
 * origin and destination warehouses.
 */
using MyApp.Application.Features.MagatzemFeatures.Projections;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Builders;

public interface ITraspasMagatzemModelBuilder
{
    void AssignaDadesTreball(
        int codiEmpresa,
        int codiCanal,
        int codiExercici,
        string codiSerie);
    void AssignaDates(DateTime data);
    void AssignaMagatzem(
        MagatzemMinimalRes magatzemOrigen, 
        MagatzemMinimalRes magatzemDesti);
}
