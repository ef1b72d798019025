// Stand-in for DevExpress.Blazor (commercial, not served here): the enums, event arguments,
// interfaces and editor/column bases that this project's components use.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;

namespace DevExpress.Blazor;

/// <summary>
/// Each enum holds only some of the members of the DevExpress enum of the same name; Orientation,
/// for one, has no Vertical member here.
/// </summary>
public enum Orientation { Horizontal }
public enum ButtonRenderStyle { Primary, Secondary, Success, Danger }
public enum GridColumnSortOrder { None, Ascending }
public enum CaptionPosition { Vertical }
public enum TabsRenderMode { OnDemand }
public enum GroupExpandButtonDisplayMode { Hidden }
public enum LayoutAnimationType { Slide }
public enum MemoResizeMode { Disabled, Auto }
public enum ToolbarItemAlignment { Left, Right }
public enum ToolbarItemRenderStyleMode { Outline }

public class PopupClosingEventArgs { public bool Cancel { get; set; } }
public class ToolbarItemClickEventArgs { }
public class GridCommandColumnHeaderTemplateContext { }
public class GridCommandColumnCellDisplayTemplateContext { public object DataItem { get; init; } }
public interface IGrid { }
public interface IFormLayoutGroupInfo { }

/// <summary>An editor that lists its data through DxListEditorColumn children.</summary>
public interface IListEditor { void AddColumn(DxListEditorColumn column); }

/// <summary>Common part of the editors: state flags, extra attributes and the EditContext notice.</summary>
public abstract class DxEditorBase : ComponentBase
{
    [CascadingParameter] public EditContext EditContext { get; set; }
    [Parameter] public bool ReadOnly { get; set; }
    [Parameter] public bool Enabled { get; set; } = true;
    [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object> Attributes { get; set; }

    protected async Task Change<T>(EventCallback<T> changed, Expression<Func<T>> expression, T value)
    {
        await changed.InvokeAsync(value);
        if (EditContext is not null && expression is not null) EditContext.NotifyFieldChanged(FieldIdentifier.Create(expression));
    }

    internal static object Field(object item, string fieldName) => item?.GetType().GetProperty(fieldName)?.GetValue(item);
}

public class DxListEditorColumn : ComponentBase
{
    [CascadingParameter] public IListEditor Editor { get; set; }
    [Parameter] public string FieldName { get; set; }
    [Parameter] public string Caption { get; set; }
    [Parameter] public string Width { get; set; }

    protected override void OnInitialized() => Editor?.AddColumn(this);
    public object Value(object item) => DxEditorBase.Field(item, FieldName);
}

public abstract class DxGridColumn : ComponentBase
{
    [CascadingParameter] public DxGrid Grid { get; set; }
    [Parameter] public string Width { get; set; }

    protected override void OnInitialized() => Grid?.AddColumn(this);
    public abstract RenderFragment RenderHeader();
    public abstract RenderFragment RenderCell(object item);
}

public class DxGridDataColumn : DxGridColumn
{
    [Parameter] public string Caption { get; set; }
    [Parameter] public string FieldName { get; set; }
    [Parameter] public int SortIndex { get; set; } = -1;
    [Parameter] public GridColumnSortOrder SortOrder { get; set; }
    [Parameter] public string DisplayFormat { get; set; }

    public object Value(object item) => DxEditorBase.Field(item, FieldName);
    public override RenderFragment RenderHeader() => b => b.AddContent(0, Caption);
    public override RenderFragment RenderCell(object item) => b => b.AddContent(0, string.Format("{0:" + DisplayFormat + "}", Value(item)));
}

public class DxGridCommandColumn : DxGridColumn
{
    [Parameter] public RenderFragment<GridCommandColumnHeaderTemplateContext> HeaderTemplate { get; set; }
    [Parameter] public RenderFragment<GridCommandColumnCellDisplayTemplateContext> CellDisplayTemplate { get; set; }

    public override RenderFragment RenderHeader() => HeaderTemplate?.Invoke(new());
    public override RenderFragment RenderCell(object item) => CellDisplayTemplate?.Invoke(new() { DataItem = item });
}
