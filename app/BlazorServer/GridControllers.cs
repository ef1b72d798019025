/*
 * Contracts that a grid component binds to: a base contract for loading and showing data, plus one
 * contract per action the grid offers. Each action contract pairs a Can… check with the action
 * itself, and the row actions receive the clicked row as object.
 */
using DevExpress.Blazor;
using MyApp.Common.Enums;

namespace MyApp.BlazorServer.Abstractions.ViewControllers;

/// <summary>What a grid component reads and calls on its controller.</summary>
public interface IBaseGridController
{
    bool IsLoadingGrid { get; }
    /// <summary>
    /// Typed as object so any row type fits; the line grid base treats null as not loaded yet.
    /// </summary>
    object DataSource { get; }
    IReadOnlyList<string> KeyFieldNames { get; }
    IGrid GridRef { get; set; }
    string BuscarTrad(string trad);
    Task InitGridAsync();
}

public interface IAltaGridController
{
    bool CanAltaRecord();
    Task AltaModelAsync();
}

public interface IModificarGridController
{
    bool CanModificarRecord();
    Task ModificarModelAsync(object dataItem);
}

public interface IClonarGridController
{
    bool CanClonarRecord();
    Task ClonarModelAsync(object dataItem);
}

public interface IEliminarGridController
{
    bool CanEliminarRecord();
    Task EliminarModelAsync(object dataItem);
    bool MostrarEliminarModelPopupVisible { get; }
    Task OnAcceptEliminarModelAsync();
    Task OnRejectEliminarModelAsync();
}

public interface IShowPopupFormController
{
    bool ShowPopupForm { get; }
    FormAction PopupFormAction { get; }
    Task PopupFormIsClosedAsync();
}
