/*
 * Contracts that a form component binds to, split into a base contract and optional save, delete
 * and popup roles, so a controller implements only the roles its form has. The component reads the
 * state properties to render, calls the methods on user actions, and disposes the controller along
 * with itself, as the line form base does.
 */
using DevExpress.Blazor;

namespace MyApp.BlazorServer.Abstractions.ViewControllers;

/// <summary>What a form component reads and calls on its controller.</summary>
public interface IBaseFormController<TModel, TRoot> : IDisposable
{
    /// <summary>
    /// Carries no data; the line form base repaints on it through InvokeAsync.
    /// </summary>
    event Action OnFormStateChanged;
    TModel EditModel { get; set; }
    TRoot RootModel { get; set; }
    bool IsLoadingForm { get; set; }
    int ActiveTabIndex { get; set; }
    bool ExpandGroups { get; set; }
    bool IsValidationFlyoutOpen { get; set; }
    bool IsValidationFlyoutButtonVisible { get; set; }
    string BuscarTrad(string trad);
    bool GetIsFormReadOnly();
    bool GetDependentTabsVisible();
    bool GetTancarPopupVisible();
    void CanviarEstatGroups();
    void CanviarEstatValidationFlyout();
    void TancarValidationFlyout();
    Task TancarFormAsync();
    Task OnAcceptTancarAsync();
    Task OnRejectTancarAsync();
}

public interface IGuardarFormController
{
    bool GetCanSave();
    Task HandleValidSubmitAsync();
    Task HandleInvalidSubmitAsync();
}

public interface IEliminarFormController
{
    bool IsEliminarModelButtonEnabled { get; set; }
    bool MostrarEliminarModelPopupVisible { get; set; }
    Task EliminarModelAsync();
    Task OnAcceptEliminarModelAsync();
    Task OnRejectEliminarModelAsync();
}

public interface IPopupController
{
    bool GetPopupVisible();
    Task PopupClosingAsync(PopupClosingEventArgs args);
}
