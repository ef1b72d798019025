/*
 * Describes the popup that edits one article line of a warehouse transfer. It joins the shared
 * popup, form, save and delete behaviour with article and serial/lot selection. InitFormAsync is
 * given the parent root model, the requested action, the line's keys and a callback to raise when
 * the form closes.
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
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;
using DevExpress.Blazor;


namespace MyApp.TraspassosMagatzem.StdFormPlugin.Controllers;

public interface ITraspasMagatzemArticleFormController
    : IPopupController,
    IBaseFormController<
        TraspasMagatzemArticleModel,
        TraspasMagatzemRootModel>,
    IGuardarFormController,
    IEliminarFormController
{
	//Carregador del registre i formulari emmagatzemat i registre específic de cada formulari
	Task InitFormAsync(
        TraspasMagatzemRootModel rootModel, 
        FormAction formAction,
        TraspasMagatzemArticlePkeysReq pkeys,
        EventCallback onFormIsClosing
    );

    IEnumerable<ArticleTraspasMagatzemMinimalRes> ArticlesDataSource { get; }
    /// <summary>
    /// Receives the article picked from ArticlesDataSource.
    /// </summary>
    Task OnSelectedArticleEventHandlerAsync(ArticleTraspasMagatzemMinimalRes article);

    IEnumerable<SerieLotMinimalRes> SerieLotsDataSource { get; }

    /// <summary>
    /// These handlers receive the new visible state of the article and serial/lot dropdowns as a
    /// bool.
    /// </summary>
    Task OnDropDownArticleVisibleChangedAsync(bool value);
    Task OnDropDownSerieLotVisibleChangedAsync(bool value);

    /// <summary>
    /// Tells the view whether the serial/lot selector accepts input.
    /// </summary>
    bool GetSerieLotEnabled();


}
