/*
 * Create, change and delete contracts that a form calls with its model, each returning a Result of
 * TRes.
 */
using MyApp.Common.Wrapper;

namespace MyApp.Facade.UI.Abstractions.Infrastructure;

public interface IAltaFormFacade<TRes, TModel>
{
    Task<Result<TRes>> AltaModelAsync(TModel model);
}

public interface IModificarFormFacade<TRes, TModel>
{
    Task<Result<TRes>> ModificarModelAsync(TModel model);
}

public interface IEliminarFormFacade<TRes, TModel>
{
    Task<Result<TRes>> EliminarModelAsync(TModel model);
}
