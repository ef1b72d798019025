using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MyApp.Application.Infrastructure.Models;

/// <summary>
/// Form model base: raises PropertyChanged only when a value really changes, and tracks the new and
/// dirty states.
/// </summary>
public abstract class BaseModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public bool IsNew { get; private set; }
    public bool IsDirty { get; private set; }

    public void SetIsNew() => IsNew = true;
    public void SetIsClean() => IsDirty = false;

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        IsDirty = true;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        return true;
    }
}
