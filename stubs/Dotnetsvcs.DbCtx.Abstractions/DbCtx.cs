// Stand-in for the Dotnetsvcs.DbCtx.Abstractions package (not served here): the database context
// wrapper that the handlers and queries call, handing on to an EF Core DbContext.
using System.Data;
using Dotnetsvcs.DbCtx.Abstractions.Transactions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.DependencyInjection;

namespace Dotnetsvcs.DbCtx.Abstractions
{
    public interface IDbCtxWrapperFactory
    {
        IDbCtxWrapper CreateCtx();
    }

    public interface IDbCtxWrapper : IAsyncDisposable
    {
        ValueTask<T?> FindAsync<T>(params object[] keyValues) where T : class;
        Task AddAsync<T>(T entity) where T : class;
        void Remove<T>(T entity) where T : class;
        Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
        Task<ITxWrapper> BeginTransactionAsync(IsolationLevel isolationLevel, CancellationToken cancellationToken = default);
        IQueryable<T> Query<T>() where T : class;
    }

    public class DbCtxWrapperFactory<TContext>(IDbContextFactory<TContext> factory) : IDbCtxWrapperFactory where TContext : DbContext
    {
        public IDbCtxWrapper CreateCtx() => new DbCtxWrapper(factory.CreateDbContext());
    }

    public class DbCtxWrapper(DbContext ctx) : IDbCtxWrapper
    {
        public ValueTask<T?> FindAsync<T>(params object[] keyValues) where T : class => ctx.FindAsync<T>(keyValues);
        public async Task AddAsync<T>(T entity) where T : class => await ctx.AddAsync(entity);
        public void Remove<T>(T entity) where T : class => ctx.Remove(entity);
        public Task<int> SaveChangesAsync(CancellationToken cancellationToken = default) => ctx.SaveChangesAsync(cancellationToken);
        public async Task<ITxWrapper> BeginTransactionAsync(IsolationLevel isolationLevel, CancellationToken cancellationToken = default)
            => new TxWrapper(await ctx.Database.BeginTransactionAsync(isolationLevel, cancellationToken));
        public IQueryable<T> Query<T>() where T : class => ctx.Set<T>().AsNoTracking();
        public ValueTask DisposeAsync() => ctx.DisposeAsync();
    }

    public static class DbCtxServiceCollectionExtensions
    {
        public static IServiceCollection AddDbCtxWrapper<TContext>(this IServiceCollection services) where TContext : DbContext
            => services.AddSingleton<IDbCtxWrapperFactory, DbCtxWrapperFactory<TContext>>();
    }
}

namespace Dotnetsvcs.DbCtx.Abstractions.Transactions
{
    public interface ITxWrapper : IAsyncDisposable
    {
        Task CommitAsync();
        Task RollbackAsync();
    }

    public class TxWrapper(IDbContextTransaction tx) : ITxWrapper
    {
        public Task CommitAsync() => tx.CommitAsync();
        public Task RollbackAsync() => tx.RollbackAsync();
        public ValueTask DisposeAsync() => tx.DisposeAsync();
    }
}
