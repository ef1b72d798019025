using MyApp.Common.Services;
using MyApp.Common.Wrapper;

namespace MyApp.Common.Data.Models;

/// <summary>
/// Toast text and level for a result: success, -1 (validation) as a warning, anything else an error.
/// </summary>
public class ResultToastModel(Result<int> result)
{
    public string ResultDescription { get; } = result.Messages.FirstOrDefault() ?? string.Empty;
    public AdsToastLevel AdsToastLevel { get; } = result.Succeeded ? AdsToastLevel.Success
        : result.Data == -1 ? AdsToastLevel.Warning : AdsToastLevel.Error;
}
