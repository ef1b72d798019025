using DevExpress.Blazor;

namespace MyApp.BlazorComponents;

// The program's editors and grid, over the UI library's components.

public class AdsGrid : DxGrid { }
public class AdsFormLayoutItem : DxFormLayoutItem { }
public class AdsTextBox : DxTextBox { }
public class AdsMemo : DxMemo { }
public class AdsComboBox<TData, TValue> : DxComboBox<TData, TValue> { }
public class AdsSpinEdit<T> : DxSpinEdit<T> { }
public class AdsDateEdit<T> : DxDateEdit<T> { }
