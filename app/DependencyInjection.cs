/*
 * Registers the shared services, then creates the database at startup and fills it with master
 * data once.
 */
using Blazored.Toast;
using Dotnetsvcs.DbCtx.Abstractions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MyApp.Common.Services;
using MyApp.Persistence;

namespace MyApp;

/// <summary>The program's services that the plug-ins rely on.</summary>
public static class DependencyInjection
{
    public static IServiceCollection AddMyApp(this IServiceCollection services, IConfiguration configuration)
    {
        services.AddLocalization();
        services.AddLogging();
        // Registers a factory rather than a scoped context, so each operation creates and disposes
        // its own context; the connection string is read under the name MyApp.
        services.AddDbContextFactory<AppDbContext>(o => o.UseSqlite(configuration.GetConnectionString("MyApp")));
        services.AddDbCtxWrapper<AppDbContext>();
        services.AddBlazoredToast();
        services.AddScoped<IAdsToastService, AdsToastService>();
        return services;
    }

    /// <summary>Creates the database when it is missing and loads the master data script into it.</summary>
    public static async Task CreateMyAppDatabaseAsync(this IServiceProvider services, string masterDataFile)
    {
        await using var db = await services.GetRequiredService<IDbContextFactory<AppDbContext>>().CreateDbContextAsync();
        // EnsureCreatedAsync returns true only when it has just created the database, so the
        // master data script runs once and an existing database is left as it is.
        if (await db.Database.EnsureCreatedAsync())
            await db.Database.ExecuteSqlRawAsync(await File.ReadAllTextAsync(masterDataFile));
    }
}
