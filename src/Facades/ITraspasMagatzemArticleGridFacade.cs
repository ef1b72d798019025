/*
 * Supplies grid data for a transfer's lines as a queryable of tabular rows for one document key,
 * and deletes a single line by document key and line number.
 */
using System.Linq.Expressions;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Facades;

public interface ITraspasMagatzemArticleGridFacade
{
	Task<IQueryable<ObtenirTraspasMagatzemArticlesTabularRes>> LoadDataSourceAsync(
        int keyDoc);

    Task<Result<EliminarTraspasMagatzemArticleRes>> 
        EliminarModelAsync(int keyDoc, int linia);
}
