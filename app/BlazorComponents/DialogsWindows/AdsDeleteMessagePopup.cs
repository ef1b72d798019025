using DevExpress.Blazor;

namespace MyApp.BlazorComponents.DialogsWindows;

/// <summary>The delete confirmation: a message popup whose primary button is the danger one.</summary>
public class AdsDeleteMessagePopup : AdsMessagePopup
{
    protected override ButtonRenderStyle PrimaryRenderStyle => ButtonRenderStyle.Danger;
}
