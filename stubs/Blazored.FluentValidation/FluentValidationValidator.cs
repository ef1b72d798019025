// Stand-in for Blazored.FluentValidation's FluentValidationValidator (package not served here):
// validates the cascaded EditContext's model with the IValidator<model type> registered in DI.
using FluentValidation;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;

namespace Blazored.FluentValidation;

public class FluentValidationValidator : ComponentBase, IDisposable
{
    [CascadingParameter] private EditContext EditContext { get; set; }
    [Inject] private IServiceProvider ServiceProvider { get; set; }
    /// <summary>
    /// This stub ignores the flag and always looks the validator up in DI. The Blazored component
    /// also scans assemblies for one when the flag is false.
    /// </summary>
    [Parameter] public bool DisableAssemblyScanning { get; set; }

    private ValidationMessageStore _messages;
    private IValidator _validator;

    protected override void OnInitialized()
    {
        _messages = new ValidationMessageStore(EditContext);
        _validator = (IValidator)ServiceProvider.GetService(typeof(IValidator<>).MakeGenericType(EditContext.Model.GetType()));
        EditContext.OnValidationRequested += OnValidationRequested;
        EditContext.OnFieldChanged += OnFieldChanged;
    }

    private void OnValidationRequested(object sender, ValidationRequestedEventArgs e)
    {
        _messages.Clear();
        foreach (var error in Validate()) _messages.Add(EditContext.Field(error.PropertyName), error.ErrorMessage);
        EditContext.NotifyValidationStateChanged();
    }

    private void OnFieldChanged(object sender, FieldChangedEventArgs e)
    {
        if (e.FieldIdentifier.Model != EditContext.Model) return;
        _messages.Clear(e.FieldIdentifier);
        foreach (var error in Validate().Where(x => x.PropertyName == e.FieldIdentifier.FieldName)) _messages.Add(e.FieldIdentifier, error.ErrorMessage);
        EditContext.NotifyValidationStateChanged();
    }

    private IEnumerable<global::FluentValidation.Results.ValidationFailure> Validate()
        => _validator?.Validate(new ValidationContext<object>(EditContext.Model)).Errors ?? [];

    public void Dispose()
    {
        EditContext.OnValidationRequested -= OnValidationRequested;
        EditContext.OnFieldChanged -= OnFieldChanged;
    }
}
