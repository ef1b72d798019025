using Microsoft.AspNetCore.Components;
using MyApp.Common.Enums;
using MyApp.TraspassosMagatzem.StdFormPlugin.Controllers;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Components;

/// <summary>
/// Header form of a transfer: opens it for the action, Id, year and series it is given, once the
/// document of a Modificar or Clonar is known to exist for the session.
/// </summary>
public abstract class TraspasMagatzemFormBase : ComponentBase, IDisposable
{
    [Inject] public ITraspasMagatzemFormController Controller { get; set; }
    [Parameter] public FormAction FormAction { get; set; }
    [Parameter] public Guid Id { get; set; }
    [Parameter] public int CodiExercici { get; set; }
    [Parameter] public string CodiSerie { get; set; } = string.Empty;

    protected override async Task OnInitializedAsync()
    {
        Controller.OnFormStateChanged += OnFormStateChanged;
        if (FormAction != FormAction.Alta && !await Controller.ValidaRegistreExisteixPerSessioAsync(Id)) return;
        await Controller.InitFormAsync(FormAction, Id, CodiExercici, CodiSerie);
    }

    private void OnFormStateChanged() => InvokeAsync(StateHasChanged);

    public void Dispose()
    {
        Controller.OnFormStateChanged -= OnFormStateChanged;
        Controller.Dispose();
    }
}
