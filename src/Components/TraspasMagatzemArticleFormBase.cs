/*
 * Base of the line popup form. On init it subscribes to the controller's state event and passes it
 * the document, the action, the line keys and the closing callback; on dispose it unsubscribes and
 * disposes the controller.
 */
using Microsoft.AspNetCore.Components;
using MyApp.Common.Enums;
using MyApp.TraspassosMagatzem.StdFormPlugin.Controllers;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Components;

/// <summary>Line popup form: opens the line given by the grid for its action.</summary>
public abstract class TraspasMagatzemArticleFormBase : ComponentBase, IDisposable
{
    [Inject] public ITraspasMagatzemArticleFormController Controller { get; set; }
    [Parameter] public TraspasMagatzemRootModel RootModel { get; set; }
    [Parameter] public TraspasMagatzemArticlePkeysReq TraspasMagatzemArticlePkeys { get; set; }
    [Parameter] public FormAction PopupFormAction { get; set; }
    [Parameter] public EventCallback OnFormIsClosing { get; set; }

    protected override async Task OnInitializedAsync()
    {
        // Subscribed before InitFormAsync so that changes raised while loading already cause a
        // repaint.
        Controller.OnFormStateChanged += OnFormStateChanged;
        await Controller.InitFormAsync(RootModel, PopupFormAction, TraspasMagatzemArticlePkeys, OnFormIsClosing);
    }

    /// <summary>
    /// InvokeAsync runs the repaint on the renderer's dispatcher, since the event may come from
    /// another thread.
    /// </summary>
    private void OnFormStateChanged() => InvokeAsync(StateHasChanged);

    public void Dispose()
    {
        Controller.OnFormStateChanged -= OnFormStateChanged;
        Controller.Dispose();
    }
}
