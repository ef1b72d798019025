/*
 * Registers the plugin in a service collection. MediatR handlers and FluentValidation validators
 * are found by scanning this assembly. Facades get one instance per scope, and controllers get a
 * new instance on every resolve.
 */
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;
using MyApp.TraspassosMagatzem.StdFormPlugin.Controllers;
using MyApp.TraspassosMagatzem.StdFormPlugin.Facades;

namespace MyApp.TraspassosMagatzem.StdFormPlugin;

public static class DependencyInjection
{
    /// <summary>Adds the transfer form's handlers, validators, facades and controllers.</summary>
    public static IServiceCollection AddTraspassosMagatzemStdFormPlugin(this IServiceCollection services)
    {
        services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(DependencyInjection).Assembly));
        // includeInternalTypes makes the scan also register validator classes that are declared
        // internal.
        services.AddValidatorsFromAssembly(typeof(DependencyInjection).Assembly, includeInternalTypes: true);
        services.AddScoped<ITraspasMagatzemFormFacade, TraspasMagatzemFormFacade>();
        services.AddScoped<ITraspasMagatzemArticleFormFacade, TraspasMagatzemArticleFormFacade>();
        services.AddScoped<ITraspasMagatzemArticleGridFacade, TraspasMagatzemArticleGridFacade>();
        services.AddTransient<ITraspasMagatzemFormController, TraspasMagatzemFormController>();
        services.AddTransient<ITraspasMagatzemArticleFormController, TraspasMagatzemArticleFormController>();
        services.AddTransient<ITraspasMagatzemArticleGridController, TraspasMagatzemArticleGridController>();
        // Returns the same collection so that registration calls can be chained.
        return services;
    }
}
