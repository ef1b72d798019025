/*
 * Static generic helpers through which the transfer form adds two spin editors, a date editor and
 * two combo boxes, letting C# infer TValue, and TData for the combo boxes, from the argument types
 * instead of naming them. Each helper writes one complete component frame: it opens at the
 * caller's sequence number, adds a name attribute, sets the parameters in a fixed order and
 * closes. Parameter names come from nameof on the component types, so they follow any rename of
 * those properties. Warning 1591, for missing XML comments, is disabled for the block and restored
 * after it.
 */
#pragma warning disable 1591
namespace __Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemForm
{
    #line hidden
    /// <summary>
    /// Some helpers share a signature, _0 with _1 and _3 with _4, with one helper per call site.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Spin editor with ShowSpinButtons, Enabled and ReadOnly flags set before its binding; an
        /// int value makes TValue int, and a decimal makes it decimal.
        /// </summary>
        public static void CreateAdsSpinEdit_0<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Object __arg0, int __seq1, global::System.Boolean __arg1, int __seq2, global::System.Boolean __arg2, int __seq3, global::System.Boolean __arg3, int __seq4, TValue __arg4, int __seq5, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg5, int __seq6, global::System.Linq.Expressions.Expression<global::System.Func<TValue>> __arg6)
        {
            // The sequence numbers that follow come from the caller and must be the same on every
            // render so the diff can match old and new frames.
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.ShowSpinButtons), __arg1);
            // Enabled and ReadOnly are both passed, each from its own argument, so the caller can
            // set either flag alone.
            __builder.AddComponentParameter(__seq2, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.Enabled), __arg2);
            __builder.AddComponentParameter(__seq3, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.ReadOnly), __arg3);
            // Value, ValueChanged and ValueExpression form the two-way binding; the expression
            // identifies the model field so that validation messages for it can be found.
            __builder.AddComponentParameter(__seq4, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.Value), __arg4);
            __builder.AddComponentParameter(__seq5, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.ValueChanged), __arg5);
            __builder.AddComponentParameter(__seq6, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.ValueExpression), __arg6);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Same as _0, used by a second spin editor.
        /// </summary>
        public static void CreateAdsSpinEdit_1<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Object __arg0, int __seq1, global::System.Boolean __arg1, int __seq2, global::System.Boolean __arg2, int __seq3, global::System.Boolean __arg3, int __seq4, TValue __arg4, int __seq5, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg5, int __seq6, global::System.Linq.Expressions.Expression<global::System.Func<TValue>> __arg6)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsSpinEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.ShowSpinButtons), __arg1);
            __builder.AddComponentParameter(__seq2, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.Enabled), __arg2);
            __builder.AddComponentParameter(__seq3, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.ReadOnly), __arg3);
            __builder.AddComponentParameter(__seq4, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.Value), __arg4);
            __builder.AddComponentParameter(__seq5, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.ValueChanged), __arg5);
            __builder.AddComponentParameter(__seq6, nameof(global::MyApp.BlazorComponents.AdsSpinEdit<TValue>.ValueExpression), __arg6);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Date editor where TValue is the type of the bound date, so a DateTime field gives
        /// AdsDateEdit&lt;DateTime&gt;; here the binding triple is Date, DateChanged and
        /// DateExpression rather than Value.
        /// </summary>
        public static void CreateAdsDateEdit_2<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Object __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.Boolean __arg2, int __seq3, TValue __arg3, int __seq4, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg4, int __seq5, global::System.Linq.Expressions.Expression<global::System.Func<TValue>> __arg5)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsDateEdit<TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            // The format string is passed exactly as given.
            __builder.AddComponentParameter(__seq1, nameof(global::MyApp.BlazorComponents.AdsDateEdit<TValue>.DisplayFormat), __arg1);
            __builder.AddComponentParameter(__seq2, nameof(global::MyApp.BlazorComponents.AdsDateEdit<TValue>.ReadOnly), __arg2);
            __builder.AddComponentParameter(__seq3, nameof(global::MyApp.BlazorComponents.AdsDateEdit<TValue>.Date), __arg3);
            __builder.AddComponentParameter(__seq4, nameof(global::MyApp.BlazorComponents.AdsDateEdit<TValue>.DateChanged), __arg4);
            __builder.AddComponentParameter(__seq5, nameof(global::MyApp.BlazorComponents.AdsDateEdit<TValue>.DateExpression), __arg5);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Combo box with an item list and columns; unlike the line form's first combo helper, it
        /// forwards no selected-item callback and no Enabled flag, only ReadOnly.
        /// </summary>
        public static void CreateAdsComboBox_3<TData, TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Object __arg0, int __seq1, global::System.Collections.Generic.IEnumerable<TData> __arg1, int __seq2, global::Microsoft.AspNetCore.Components.EventCallback<global::System.Boolean> __arg2, int __seq3, global::System.String __arg3, int __seq4, global::System.Boolean __arg4, int __seq5, TValue __arg5, int __seq6, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg6, int __seq7, global::System.Linq.Expressions.Expression<global::System.Func<TValue>> __arg7, int __seq8, global::Microsoft.AspNetCore.Components.RenderFragment __arg8)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            // The element type of this list fixes TData, while the bound value fixes TValue, so a
            // list of records can bind to a single code.
            __builder.AddComponentParameter(__seq1, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.Data), __arg1);
            __builder.AddComponentParameter(__seq2, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.DropDownVisibleChanged), __arg2);
            __builder.AddComponentParameter(__seq3, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.EditFormat), __arg3);
            __builder.AddComponentParameter(__seq4, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.ReadOnly), __arg4);
            __builder.AddComponentParameter(__seq5, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.Value), __arg5);
            __builder.AddComponentParameter(__seq6, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.ValueChanged), __arg6);
            __builder.AddComponentParameter(__seq7, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.ValueExpression), __arg7);
            // Columns is markup that the combo box renders for its list.
            __builder.AddComponentParameter(__seq8, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.Columns), __arg8);
            // Closes the frame, so each helper leaves the builder at the same depth it found it.
            __builder.CloseComponent();
        }
        /// <summary>
        /// Same as _3, used for a second combo box.
        /// </summary>
        public static void CreateAdsComboBox_4<TData, TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Object __arg0, int __seq1, global::System.Collections.Generic.IEnumerable<TData> __arg1, int __seq2, global::Microsoft.AspNetCore.Components.EventCallback<global::System.Boolean> __arg2, int __seq3, global::System.String __arg3, int __seq4, global::System.Boolean __arg4, int __seq5, TValue __arg5, int __seq6, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg6, int __seq7, global::System.Linq.Expressions.Expression<global::System.Func<TValue>> __arg7, int __seq8, global::Microsoft.AspNetCore.Components.RenderFragment __arg8)
        {
            __builder.OpenComponent<global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>>(seq);
            __builder.AddAttribute(__seq0, "name", __arg0);
            __builder.AddComponentParameter(__seq1, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.Data), __arg1);
            __builder.AddComponentParameter(__seq2, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.DropDownVisibleChanged), __arg2);
            __builder.AddComponentParameter(__seq3, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.EditFormat), __arg3);
            __builder.AddComponentParameter(__seq4, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.ReadOnly), __arg4);
            __builder.AddComponentParameter(__seq5, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.Value), __arg5);
            __builder.AddComponentParameter(__seq6, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.ValueChanged), __arg6);
            __builder.AddComponentParameter(__seq7, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.ValueExpression), __arg7);
            __builder.AddComponentParameter(__seq8, nameof(global::MyApp.BlazorComponents.AdsComboBox<TData, TValue>.Columns), __arg8);
            __builder.CloseComponent();
        }
    }
}
#pragma warning restore 1591
