/*
 * Hands the parent's refresh callback to the controller on every parameter set, and reloads the
 * grid only when needed.
 */
using Microsoft.AspNetCore.Components;
using MyApp.TraspassosMagatzem.StdFormPlugin.Controllers;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Components;

/// <summary>Lines grid of the document in RootModel; it loads again when another document is given.</summary>
public abstract class TraspasMagatzemArticleGridBase : ComponentBase
{
    [Inject] public ITraspasMagatzemArticleGridController Controller { get; set; }
    [Parameter] public TraspasMagatzemRootModel RootModel { get; set; }
    [Parameter] public EventCallback RefreshParentForm { get; set; }

    protected override async Task OnParametersSetAsync()
    {
        // Set each time so the controller always calls the parent's current callback.
        Controller.RefreshParentForm = RefreshParentForm;
        // This is a reference check: the same RootModel instance with loaded data skips the
        // reload, while a new instance, or a DataSource that is still null, triggers a reload.
        if (Controller.DataSource is not null && RootModel == Controller.RootModel) return;
        Controller.RootModel = RootModel;
        await Controller.InitGridAsync();
    }
}
