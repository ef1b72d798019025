/*
 * Shared frame for command handlers. ExecuteHandlerAsync opens a context and a transaction, then
 * runs the delegate it is given. If anything throws, it logs the error, rolls back and answers
 * with code -2. Subclasses supply how a code becomes a message through GetTranslation and how the
 * success and failure responses are built. That message goes both into the response and into the
 * Result.
 */
using System.Data;
using Dotnetsvcs.DbCtx.Abstractions;
using Dotnetsvcs.DbCtx.Abstractions.Transactions;
using MyApp.Common.Wrapper;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Infrastructure;

/// <summary>
/// Runs a command handler's main delegate with its own context and a transaction, and builds the
/// success and failure results from the database result code (DbIResult).
/// </summary>
public abstract class ReqHandlerBase<TEntity, TReq, TRes>(IDbCtxWrapperFactory dbCtxWrapperFactory)
{
    /// <summary>Rows saved, or the failure code: 0 not found, -1 validation, -2 database error.</summary>
    protected int DbIResult { get; set; }
    /// <summary>
    /// Prefix for the logged error text, as "MethodInvoker: exception message".
    /// </summary>
    protected string MethodInvoker { get; set; } = string.Empty;
    protected Func<TReq, IDbCtxWrapper, ITxWrapper, CancellationToken, Task<Result<TRes>>> MainHandleDelegate { get; set; }

    public abstract TRes CreateSuccedResponse(string message);
    public abstract TRes CreateFailedResponse(string message);
    public abstract string GetTranslation(int dbResult);
    public abstract void LogError(Exception ex, string message);

    protected async Task<Result<TRes>> ExecuteHandlerAsync(TReq req, IsolationLevel isolationLevel,
        Func<TReq, IDbCtxWrapper, ITxWrapper, CancellationToken, Task<Result<TRes>>> mainHandle, CancellationToken cancellationToken)
    {
        // Each call gets its own context and transaction, and both are disposed when the method
        // returns. This base never commits, so the delegate has to commit its own work.
        await using var ctx = dbCtxWrapperFactory.CreateCtx();
        await using var tx = await ctx.BeginTransactionAsync(isolationLevel, cancellationToken);
        try
        {
            return await mainHandle(req, ctx, tx, cancellationToken);
        }
        catch (Exception ex)
        {
            // Any exception, including a failed commit inside the delegate, ends here and becomes
            // failure code -2.
            LogError(ex, $"{MethodInvoker}: {ex.Message}");
            await tx.RollbackAsync();
            return await FailedResponseAsync(-2);
        }
    }

    /// <summary>
    /// Only a positive row count counts as success: 1 gives true, while 0, -1 and -2 give false.
    /// </summary>
    protected bool IsDbSuccess(int dbResult) => dbResult > 0;

    /// <summary>
    /// Uses the DbIResult already stored, so a subclass sets it, for example to the saved row
    /// count, before calling this.
    /// </summary>
    protected Task<Result<TRes>> SuccedResponseAsync()
    {
        var message = GetTranslation(DbIResult);
        return Result<TRes>.SuccessAsync(CreateSuccedResponse(message), message);
    }

    protected Task<Result<TRes>> FailedResponseAsync(int dbResult)
    {
        // Stores the failure code, so DbIResult reflects the failure after this call.
        DbIResult = dbResult;
        var message = GetTranslation(dbResult);
        return Result<TRes>.FailAsync(CreateFailedResponse(message), message);
    }
}

/// <summary>
/// The three variants add no members; they only give Alta, Modificar and Eliminar handlers separate
/// base types.
/// </summary>
public abstract class AltaReqHandlerBase<TEntity, TReq, TRes>(IDbCtxWrapperFactory dbCtxWrapperFactory)
    : ReqHandlerBase<TEntity, TReq, TRes>(dbCtxWrapperFactory);

public abstract class ModificarReqHandlerBase<TEntity, TReq, TRes>(IDbCtxWrapperFactory dbCtxWrapperFactory)
    : ReqHandlerBase<TEntity, TReq, TRes>(dbCtxWrapperFactory);

public abstract class EliminarReqHandlerBase<TEntity, TReq, TRes>(IDbCtxWrapperFactory dbCtxWrapperFactory)
    : ReqHandlerBase<TEntity, TReq, TRes>(dbCtxWrapperFactory);
