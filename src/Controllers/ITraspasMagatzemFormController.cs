/*
 * Describes the main warehouse-transfer header form, built on the shared form, save and delete
 * behaviour. Before use it can check whether a record id is valid for the session. It is then
 * initialised for an action and can be refreshed. It also supplies the toolbar title and the
 * read-only state of the code field.
 */
using Microsoft.AspNetCore.Components;
using MyApp.BlazorServer.Abstractions.ViewControllers;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;
using MyApp.BlazorServer.Abstractions;
using MyApp.Facade.UI.Abstractions;
using MyApp.TraspassosMagatzem.StdFormPlugin.Facades;
using MyApp.Common.Enums;
using Microsoft.Extensions.Localization;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations;
using MyApp.Facade.UI.Abstractions.Infrastructure;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using Microsoft.AspNetCore.Components.Forms;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Controllers;

public interface ITraspasMagatzemFormController
    : IBaseFormController<
        TraspasMagatzemModel, 
        TraspasMagatzemRootModel>, 
        IGuardarFormController, 
        IEliminarFormController
{
	//Carregador del registre i formulari emmagatzemat i registre específic de cada formulari
	Task<bool> ValidaRegistreExisteixPerSessioAsync(Guid id);
    /// <summary>
    /// This matches the facade, where a new model is seeded from exercise and series and an edit or
    /// clone is loaded by id.
    /// </summary>
    Task InitFormAsync(FormAction formAction, Guid id, int codiExercici, string codiSerie);
	Task RefreshFormAsync();

    string SetejaToolbarTitle();
    bool GetIsCodiReadOnly();

    /// <summary>
    /// One list feeds both the origin and destination dropdowns, and each dropdown has its own
    /// visibility handler below.
    /// </summary>
    List<MagatzemMinimalRes> MagatzemsDataSource { get; } 

    Task OnDropDownMagatzemOrigenVisibleChangedAsync(bool value);
    Task OnDropDownMagatzemDestiVisibleChangedAsync(bool value);
}
