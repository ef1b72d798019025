/*
 * Serves the article-line popup: it adds, updates and deletes line models and prepares a model for
 * each action. A new line starts from the parent transfer's keys. Edit and clone find an existing
 * line by document key and line number.
 */
using Blazored.FluentValidation;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;
using MyApp.Common.Enums;
using MyApp.Common.Wrapper;
using MyApp.Facade.UI.Abstractions.Infrastructure;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Facades;

public interface ITraspasMagatzemArticleFormFacade
    : IAltaFormFacade<AltaTraspasMagatzemArticleRes, TraspasMagatzemArticleModel>,
    IModificarFormFacade<ModificarTraspasMagatzemArticleRes, TraspasMagatzemArticleModel>,
    IEliminarFormFacade<EliminarTraspasMagatzemArticleRes, TraspasMagatzemArticleModel>
{
    Task<TraspasMagatzemArticleModel> InitAltaModelAsync(TraspasMagatzemPkeysReq rootPkeys);
    Task<TraspasMagatzemArticleModel> InitModificarModelAsync(int keyDoc, int linia);
    Task<TraspasMagatzemArticleModel> InitClonarModelAsync(int keyDoc, int linia);
    /// <summary>
    /// The article list depends on a warehouse code. The serial/lot list depends on both the
    /// article code and the warehouse.
    /// </summary>
    Task<IEnumerable<ArticleTraspasMagatzemMinimalRes>> ArticleCmbDataAsync(int codiMagatzem);
    Task<IEnumerable<SerieLotMinimalRes>> SerieLotCmbDataAsync(string codiArticle, int codiMagatzem);
}
