/*
 * Serves the transfer header form: it adds, updates and deletes the header model and prepares a
 * model for each action. A new model is seeded from exercise and series, while edit and clone load
 * by id. The warehouse list is returned as a List rather than an IEnumerable.
 */
using Blazored.FluentValidation;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Common.Enums;
using MyApp.Common.Wrapper;
using MyApp.Facade.UI.Abstractions.Infrastructure;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Facades;

public interface ITraspasMagatzemFormFacade
    : IAltaFormFacade<AltaTraspasMagatzemRes, TraspasMagatzemModel>,
    IModificarFormFacade<ModificarTraspasMagatzemRes, TraspasMagatzemModel>,
    IEliminarFormFacade<EliminarTraspasMagatzemRes, TraspasMagatzemModel>
{
    Task<bool> ValidaRegistreExisteixPerSessioAsync(Guid id);
    Task<TraspasMagatzemModel> InitAltaModelAsync(int codiExercici, string codiSerie);
    Task<TraspasMagatzemModel> InitModificarModelAsync(Guid id);
    Task<TraspasMagatzemModel> InitClonarModelAsync(Guid id);
    Task<List<MagatzemMinimalRes>> MagatzemCmbDataAsync();
}
