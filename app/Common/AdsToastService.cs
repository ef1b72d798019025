/*
 * Maps the three toast levels onto Blazored.Toast calls behind an interface.
 */
using Blazored.Toast.Services;

namespace MyApp.Common.Services;

public enum AdsToastLevel { Success, Warning, Error }

public interface IAdsToastService
{
    void ShowToast(string text, AdsToastLevel level);
}

/// <summary>Shows the toasts through Blazored.Toast.</summary>
public class AdsToastService(IToastService toastService) : IAdsToastService
{
    public void ShowToast(string text, AdsToastLevel level)
    {
        // Any level other than Success and Warning, including an undefined enum value, shows as an
        // error.
        if (level == AdsToastLevel.Success) toastService.ShowSuccess(text);
        else if (level == AdsToastLevel.Warning) toastService.ShowWarning(text);
        else toastService.ShowError(text);
    }
}
