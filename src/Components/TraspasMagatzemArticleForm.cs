/*
 * Renders a modal editor for the controller's EditModel on one tab inside a DevExpress form
 * layout. The editor holds an article combo box, a fixed unit field, a description, a Serie/Lot
 * combo box, two quantities, an average cost price and a notes memo. Every value, visibility flag
 * and handler comes from Controller, so the controller owns all state; this component reads it on
 * each render and writes edits back through two-way bindings. Saving goes through the EditForm
 * submit, which FluentValidation checks before the controller's valid or invalid handler runs.
 * Closing and deleting each have a confirmation popup whose answers go back to the controller.
 */
using System;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using MyApp.BlazorComponents;
using MyApp.BlazorServer.Abstractions.ViewControllers;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;
namespace MyApp.TraspassosMagatzem.StdFormPlugin.Components
{
    /// <summary>
    /// The class adds only rendering. Controller, which every expression below reads, is not
    /// declared here and comes from TraspasMagatzemArticleFormBase, and nothing in this class keeps
    /// state of its own.
    /// </summary>
    public class TraspasMagatzemArticleForm:TraspasMagatzemArticleFormBase
    {
        /// <summary>
        /// Runs on every render and rebuilds the whole tree from the current controller values. The
        /// first integer of each builder call is a sequence number that Blazor's diff uses to match
        /// frames between renders, so each must stay a unique constant for its position; edits must
        /// not reorder or reuse them.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // The style block is emitted even when the guard below fails, so it is in the page
            // whenever this component is. The !important is needed to outrank the popup's own
            // max-width, and it caps the modal at 800px.
            __builder.AddMarkupContent(0, "<style>\r\n    .dxbl-modal > .dxbl-modal-root > .dxbl-popup {\r\n        max-width: 800px !important;\r\n    }\r\n</style>");
            // Every nested fragment dereferences Controller.EditModel, so without this guard a
            // render before the controller has a model would throw. In that case only the style
            // block appears, and neither the form popup nor either confirmation dialog exists.
            if (Controller != null && Controller.EditModel != null)
            {
                __builder.OpenComponent<global::MyApp.BlazorComponents.DialogsWindows.AdsFormPopup>(1);
                // Visibility is one-way: no VisibleChanged callback is passed, so the popup only
                // hides when what GetPopupVisible returns changes, for example after the closing
                // handler below.
                __builder.AddComponentParameter(2, "Visible", Controller.GetPopupVisible());
                __builder.AddComponentParameter(3, "HeaderText", Controller.BuscarTrad("Manteniment d'adreça"));
                // The header text, like every caption and message in this tree, passes through
                // Controller.BuscarTrad before display. OnClosing hands the PopupClosingEventArgs
                // to PopupClosingAsync. With this component as the callback receiver, the event
                // runs through this component's event handling, so a re-render afterwards rereads
                // the controller state.
                __builder.AddComponentParameter(4, "OnClosing", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::DevExpress.Blazor.PopupClosingEventArgs>(this, Controller.PopupClosingAsync));
                // The popup's OnSaving is wired to the same HandleValidSubmitAsync name that the
                // EditForm uses for OnValidSubmit further down. Typed as bool here and as
                // EditContext there, both routes reach that controller method.
                __builder.AddComponentParameter(5, "OnSaving", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.HandleValidSubmitAsync));
                // Child content is a delegate and is not built now. It runs when AdsFormPopup
                // renders its body, so the Controller values inside are read at that moment and
                // not when this line executes.
                __builder.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
                {
                    __builder2.OpenElement(7, "div");
                    __builder2.AddAttribute(8, "class", "m-1");
                    // The loading panel wraps the whole form. With IsContentVisible false, the
                    // form is hidden while Controller.IsLoadingForm is true, so fields that are
                    // only partly loaded are neither shown nor editable. The form reappears once
                    // the flag turns false and a render follows.
                    __builder2.OpenComponent<global::DevExpress.Blazor.DxLoadingPanel>(9);
                    __builder2.AddComponentParameter(10, "Visible", Controller.IsLoadingForm);
                    __builder2.AddComponentParameter(11, "Text", Controller.BuscarTrad("Carregant"));
                    __builder2.AddComponentParameter(12, "CssClass", "w-100 h-75");
                    __builder2.AddComponentParameter(13, "IsContentVisible", false);
                    __builder2.AddAttribute(14, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) =>
                    {
                        // EditForm builds its EditContext from Model. If the controller replaces
                        // EditModel with a new instance, EditForm creates a fresh EditContext and
                        // the earlier validation messages no longer apply.
                        __builder3.OpenComponent<global::Microsoft.AspNetCore.Components.Forms.EditForm>(15);
                        // EditForm has no name parameter, so this lowercase "name" lands in its
                        // captured extra attributes and is written onto the rendered form element.
                        __builder3.AddComponentParameter(16, "name", "traspasMagatzem_form");
                        __builder3.AddComponentParameter(17, "Model", Controller.EditModel);
                        // A submit, started here by the Guardar toolbar item, makes EditForm
                        // validate the context first. HandleValidSubmitAsync runs only when
                        // validation passes and HandleInvalidSubmitAsync only when it fails, never
                        // both for one submit.
                        __builder3.AddComponentParameter(18, "OnValidSubmit", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Forms.EditContext>(this, Controller.HandleValidSubmitAsync));
                        __builder3.AddComponentParameter(19, "OnInvalidSubmit", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Forms.EditContext>(this, Controller.HandleInvalidSubmitAsync));
                        // The EditContext passed in as EditFormContext is not used inside. The
                        // validator and ValidationSummary reach it instead through the cascading
                        // value that EditForm provides to everything within it.
                        __builder3.AddAttribute(20, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<Microsoft.AspNetCore.Components.Forms.EditContext>)((EditFormContext) => (__builder4) =>
                        {
                            // Vertical caption position puts each caption above its editor, and
                            // w-100 lets the layout fill the popup's width, which the style block
                            // caps at 800px.
                            __builder4.OpenComponent<global::DevExpress.Blazor.DxFormLayout>(21);
                            __builder4.AddComponentParameter(22, "CaptionPosition", global::DevExpress.Blazor.CaptionPosition.Vertical);
                            __builder4.AddComponentParameter(23, "CssClass", "w-100");
                            __builder4.AddAttribute(24, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                            {
                                // The validator attaches FluentValidation to the cascaded
                                // EditContext. With DisableAssemblyScanning set to true it does
                                // not search assemblies for a matching validator, so one for the
                                // EditModel type has to come from the service container.
                                __builder5.OpenComponent<global::Blazored.FluentValidation.FluentValidationValidator>(25);
                                __builder5.AddComponentParameter(26, "DisableAssemblyScanning", true);
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(27, "\r\n\r\n                        ");
                                __builder5.OpenComponent<global::DevExpress.Blazor.DxFormLayoutTabPages>(28);
                                // ActiveTabIndex is bound two-way to the controller. The chosen
                                // tab therefore survives re-renders, and the controller can switch
                                // tabs by setting the property.
                                __builder5.AddComponentParameter(29, "ActiveTabIndex", Controller.ActiveTabIndex);
                                __builder5.AddComponentParameter(30, "ActiveTabIndexChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.ActiveTabIndex = __value, Controller.ActiveTabIndex)));
                                __builder5.AddAttribute(31, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) =>
                                {
                                    // This single tab page holds every field, laid out on
                                    // DxFormLayout's 12-column grid by ColSpanMd. Row one is
                                    // Article 4 + Tipus unitats 2 + Descripció 4 + N. Serie/Lot 2
                                    // = 12. Row two is Caixes 2 + Unitats 2 + Preu mig 2 + an
                                    // empty item 6 = 12. Observ. then spans all 12 on its own, so
                                    // changing any span moves later fields between rows.
                                    __builder6.OpenComponent<global::DevExpress.Blazor.DxFormLayoutTabPage>(32);
                                    __builder6.AddComponentParameter(33, "Caption", Controller.BuscarTrad("Article"));
                                    __builder6.AddAttribute(34, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) =>
                                    {
                                        // Each AdsFormLayoutItem receives its editor as a
                                        // RenderFragment<object>; none of the fragments in this
                                        // tree use that object context.
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(35);
                                        __builder7.AddComponentParameter(36, "Caption", Controller.BuscarTrad("Article"));
                                        __builder7.AddComponentParameter(37, "ColSpanMd", 4);
                                        // The required-caption class only styles the caption.
                                        // Whether an empty Article is rejected depends on the
                                        // FluentValidation rules, not on this markup.
                                        __builder7.AddComponentParameter(38, "CaptionCssClass", "required-caption");
                                        __builder7.AddAttribute(39, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)(context => __builder9 =>
                                        {
                                            // The article list reacts when its dropdown opens or closes. This
                                            // presumably lets the controller fill ArticlesDataSource when it is needed
                                            // rather than up front.
                                            // This is a two-way binding: picking an item writes EditModel.Article
                                            // directly. OnSelectedArticleEventHandlerAsync also receives the same
                                            // value through the callback above, so any dependent fields are set
                                            // there.
                                            // The expression ties validation messages to EditModel.Article.
                                            // Without it, errors for this field would not attach to the combo box.
                                            global::__Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemArticleForm.TypeInference.CreateAdsComboBox_0(__builder9, 40, 41, "codiarticle_combobox", 42,
                                                Controller.ArticlesDataSource,
                                                43, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, (value) => Controller.OnDropDownArticleVisibleChangedAsync(value)),
                                                44, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::MyApp.Application.Features.ArticleFeatures.Projections.ArticleTraspasMagatzemMinimalRes>(this, (value) => Controller.OnSelectedArticleEventHandlerAsync(value)),
                                                45, "{0} {1}",
                                                46, Controller.GetIsFormReadOnly(),
                                                47, Controller.EditModel.Article,
                                                48, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::MyApp.Application.Features.ArticleFeatures.Projections.ArticleTraspasMagatzemMinimalRes>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Article = __value, Controller.EditModel.Article)),
                                                49, () => Controller.EditModel.Article,
                                                50, (Microsoft.AspNetCore.Components.RenderFragment)((__builder10) =>
                                                {
                                                    // Columns bind by FieldName strings, so CodiArticle
                                                    // and NomArticle must match property names on
                                                    // ArticleTraspasMagatzemMinimalRes. A renamed
                                                    // property is not caught when the project builds.
                                                    // The dropdown shows the columns in this order, code
                                                    // first and then name.
                                                    __builder10.OpenComponent<global::DevExpress.Blazor.DxListEditorColumn>(51);
                                                    __builder10.AddComponentParameter(52, "FieldName", "CodiArticle");
                                                    __builder10.AddComponentParameter(53, "Caption", Controller.BuscarTrad("Codi"));
                                                    __builder10.AddComponentParameter(54, "Width", "15px");
                                                    __builder10.CloseComponent();
                                                    __builder10.AddMarkupContent(55, "\r\n                                            ");
                                                    __builder10.OpenComponent<global::DevExpress.Blazor.DxListEditorColumn>(56);
                                                    __builder10.AddComponentParameter(57, "FieldName", "NomArticle");
                                                    __builder10.AddComponentParameter(58, "Caption", Controller.BuscarTrad("Descripció"));
                                                    __builder10.AddComponentParameter(59, "Width", "50px");
                                                    __builder10.CloseComponent();
                                                }));
                                        }));
                                        __builder7.CloseComponent();
                                        __builder7.AddMarkupContent(60, "\r\n                                ");
                                        // Enabled is fixed to false, so the user cannot type here
                                        // whatever GetIsFormReadOnly returns. The field only shows
                                        // CodiUnitatArticle as the controller sets it. TextChanged
                                        // and TextExpression are still bound, which keeps the
                                        // field tied to the model for validation messages.
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(61);
                                        __builder7.AddComponentParameter(62, "Caption", Controller.BuscarTrad("Tipus unitats"));
                                        __builder7.AddComponentParameter(63, "ColSpanMd", 2);
                                        __builder7.AddAttribute(64, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)(context => __builder9 =>
                                        {
                                            __builder9.OpenComponent<global::MyApp.BlazorComponents.AdsTextBox>(65);
                                            __builder9.AddComponentParameter(66, "name", "coditipusunitat_textbox");
                                            __builder9.AddComponentParameter(67, "Enabled", false);
                                            __builder9.AddComponentParameter(68, "ReadOnly", Controller.GetIsFormReadOnly());
                                            __builder9.AddComponentParameter(69, "Text", Controller.EditModel.CodiUnitatArticle);
                                            __builder9.AddComponentParameter(70, "TextChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.CodiUnitatArticle = __value, Controller.EditModel.CodiUnitatArticle)));
                                            __builder9.AddComponentParameter(71, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Controller.EditModel.CodiUnitatArticle));
                                            __builder9.CloseComponent();
                                        }));
                                        __builder7.CloseComponent();
                                        __builder7.AddMarkupContent(72, "\r\n                                ");
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(73);
                                        __builder7.AddComponentParameter(74, "Caption", Controller.BuscarTrad("Descripció"));
                                        __builder7.AddComponentParameter(75, "ColSpanMd", 4);
                                        __builder7.AddAttribute(76, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)(context => __builder9 =>
                                        {
                                            // Descripcio is the editable free-text field of the
                                            // line. Its ReadOnly follows the same
                                            // GetIsFormReadOnly flag as the other editors, and
                                            // TextExpression links its validation messages to
                                            // EditModel.Descripcio.
                                            __builder9.OpenComponent<global::MyApp.BlazorComponents.AdsTextBox>(77);
                                            __builder9.AddComponentParameter(78, "name", "descripcio_textedit");
                                            __builder9.AddComponentParameter(79, "ReadOnly", Controller.GetIsFormReadOnly());
                                            __builder9.AddComponentParameter(80, "Text", Controller.EditModel.Descripcio);
                                            __builder9.AddComponentParameter(81, "TextChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Descripcio = __value, Controller.EditModel.Descripcio)));
                                            __builder9.AddComponentParameter(82, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Controller.EditModel.Descripcio));
                                            __builder9.CloseComponent();
                                        }));
                                        __builder7.CloseComponent();
                                        __builder7.AddMarkupContent(83, "\r\n                                ");
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(84);
                                        __builder7.AddComponentParameter(85, "Caption", Controller.BuscarTrad("N. Serie/Lot"));
                                        __builder7.AddComponentParameter(86, "ColSpanMd", 2);
                                        __builder7.AddAttribute(87, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)(context => __builder9 =>
                                        {
                                            // The Serie/Lot combo box follows the article one with
                                            // three differences. It adds a value from
                                            // GetSerieLotEnabled, uses the single-placeholder
                                            // format "{0}", and passes no selection handler. The
                                            // only path from a pick back to the model is therefore
                                            // the two-way binding to EditModel.SerieLot. Its items
                                            // come from SerieLotsDataSource, and
                                            // OnDropDownSerieLotVisibleChangedAsync receives the
                                            // open or closed state of its dropdown.
                                            global::__Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemArticleForm.TypeInference.CreateAdsComboBox_1(__builder9, 88, 89, "serielot_combobox", 90,
                                                Controller.SerieLotsDataSource,
                                                91, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, (value) => Controller.OnDropDownSerieLotVisibleChangedAsync(value)),
                                                92, Controller.GetSerieLotEnabled(),
                                                93, "{0}",
                                                94, Controller.GetIsFormReadOnly(),
                                                95, Controller.EditModel.SerieLot,
                                                96, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections.SerieLotMinimalRes>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.SerieLot = __value, Controller.EditModel.SerieLot)),
                                                97, () => Controller.EditModel.SerieLot,
                                                98, (Microsoft.AspNetCore.Components.RenderFragment)((__builder10) =>
                                                {
                                                    // The one column shows CodiSerieLot. It binds by
                                                    // name, so that property must exist on
                                                    // SerieLotMinimalRes.
                                                    __builder10.OpenComponent<global::DevExpress.Blazor.DxListEditorColumn>(99);
                                                    __builder10.AddComponentParameter(100, "FieldName", "CodiSerieLot");
                                                    __builder10.AddComponentParameter(101, "Caption", Controller.BuscarTrad("Descripció"));
                                                    __builder10.AddComponentParameter(102, "Width", "65px");
                                                    __builder10.CloseComponent();
                                                }));
                                        }));
                                        __builder7.CloseComponent();
                                        __builder7.AddMarkupContent(103, "\r\n                                ");
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(104);
                                        __builder7.AddComponentParameter(105, "Caption", Controller.BuscarTrad("Caixes"));
                                        __builder7.AddComponentParameter(106, "ColSpanMd", 2);
                                        __builder7.AddAttribute(107, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)(context => __builder9 =>
                                        {
                                            // Caixes is a decimal editor bound two-way to
                                            // EditModel.Quantitat1, with GetIsFormReadOnly as its
                                            // first value and the final expression tying
                                            // validation messages to Quantitat1. Unlike Unitats,
                                            // it carries no required-caption styling.
                                            global::__Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemArticleForm.TypeInference.CreateAdsSpinEdit_2(__builder9, 108, 109, "quantitat1_spinedit", 110,
                                                Controller.GetIsFormReadOnly(),
                                                111, Controller.EditModel.Quantitat1,
                                                112, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Quantitat1 = __value, Controller.EditModel.Quantitat1)),
                                                113, () => Controller.EditModel.Quantitat1);
                                        }));
                                        __builder7.CloseComponent();
                                        __builder7.AddMarkupContent(114, "\r\n                                ");
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(115);
                                        __builder7.AddComponentParameter(116, "Caption", Controller.BuscarTrad("Unitats"));
                                        __builder7.AddComponentParameter(117, "ColSpanMd", 2);
                                        // Unitats is bound the same way to Quantitat2 but styled
                                        // as required. As with Article, the style alone rejects
                                        // nothing.
                                        __builder7.AddComponentParameter(118, "CaptionCssClass", "required-caption");
                                        __builder7.AddAttribute(119, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)(context => __builder9 =>
                                        {
                                            global::__Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemArticleForm.TypeInference.CreateAdsSpinEdit_3(__builder9, 120, 121, "quantitat2_spinedit", 122,
                                                Controller.GetIsFormReadOnly(),
                                                123, Controller.EditModel.Quantitat2,
                                                124, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Quantitat2 = __value, Controller.EditModel.Quantitat2)),
                                                125, () => Controller.EditModel.Quantitat2);
                                        }));
                                        __builder7.CloseComponent();
                                        __builder7.AddMarkupContent(126, "\r\n\r\n                                ");
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(127);
                                        __builder7.AddComponentParameter(128, "Caption", Controller.BuscarTrad("Preu mig"));
                                        __builder7.AddComponentParameter(129, "ColSpanMd", 2);
                                        __builder7.AddAttribute(130, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)(context => __builder9 =>
                                        {
                                            // Preu mig differs from the quantity editors. Its
                                            // arguments begin with
                                            // Controller.RootModel.DecimalPreu and three fixed
                                            // booleans, and they include no GetIsFormReadOnly
                                            // result. The top guard checks only Controller and
                                            // EditModel, so RootModel must be set whenever
                                            // EditModel is for this item to render.
                                            global::__Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemArticleForm.TypeInference.CreateAdsSpinEdit_4(__builder9, 131, 132, "preucostmig_spinedit", 133,
                                                Controller.RootModel.DecimalPreu,
                                                134, false, 135, true, 136, false,
                                                137, Controller.EditModel.PreuCostMig,
                                                138, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.PreuCostMig = __value, Controller.EditModel.PreuCostMig)),
                                                139, () => Controller.EditModel.PreuCostMig);
                                        }));
                                        __builder7.CloseComponent();
                                        __builder7.AddMarkupContent(140, "\r\n\r\n                                ");
                                        // This item has no caption and no content. It fills the
                                        // remaining 6 columns of the second row, so that row adds
                                        // up to 2 + 2 + 2 + 6 = 12.
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(141);
                                        __builder7.AddComponentParameter(142, "ColSpanMd", 6);
                                        __builder7.CloseComponent();
                                        __builder7.AddMarkupContent(143, "\r\n\r\n                                ");
                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(144);
                                        __builder7.AddComponentParameter(145, "Caption", Controller.BuscarTrad("Observ."));
                                        __builder7.AddComponentParameter(146, "ColSpanMd", 12);
                                        __builder7.AddAttribute(147, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)(context => __builder9 =>
                                        {
                                            // The notes memo starts at 4 rows and grows with its
                                            // text under ResizeMode.Auto. Like the other text
                                            // fields, it is bound two-way to EditModel.Observacio
                                            // and follows the shared read-only flag.
                                            __builder9.OpenComponent<global::MyApp.BlazorComponents.AdsMemo>(148);
                                            __builder9.AddComponentParameter(149, "name", "observacio_memo");
                                            __builder9.AddComponentParameter(150, "ResizeMode", global::DevExpress.Blazor.MemoResizeMode.Auto);
                                            __builder9.AddComponentParameter(151, "Rows", 4);
                                            __builder9.AddComponentParameter(152, "ReadOnly", Controller.GetIsFormReadOnly());
                                            __builder9.AddComponentParameter(153, "Text", Controller.EditModel.Observacio);
                                            __builder9.AddComponentParameter(154, "TextChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Observacio = __value, Controller.EditModel.Observacio)));
                                            __builder9.AddComponentParameter(155, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Controller.EditModel.Observacio));
                                            __builder9.CloseComponent();
                                        }));
                                        __builder7.CloseComponent();
                                    }));
                                    __builder6.CloseComponent();
                                }));
                                __builder5.CloseComponent();
                            }));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(156, "\r\n\r\n                    ");
                            // The toolbar sits inside EditForm, and Guardar relies on that. Its
                            // SubmitFormOnClick submits the enclosing form, so outside EditForm
                            // that button would have no form to submit.
                            __builder4.OpenComponent<global::MyApp.BlazorComponents.Navigation.AdsPopupToolbar>(157);
                            __builder4.AddAttribute(158, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                            {
                                __builder5.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(159);
                                __builder5.AddComponentParameter(160, "BeginGroup", true);
                                __builder5.AddComponentParameter(161, "Name", "Activar/Desactivar Groups");
                                __builder5.AddComponentParameter(162, "IconCssClass", "tb-icon fa-solid fa-eye");
                                __builder5.AddComponentParameter(163, "Tooltip", Controller.BuscarTrad("Activar/Desactivar grups"));
                                __builder5.AddComponentParameter(164, "AdaptiveText", Controller.BuscarTrad("A/D grups"));
                                __builder5.AddComponentParameter(165, "Alignment", global::DevExpress.Blazor.ToolbarItemAlignment.Left);
                                // CanviarEstatGroups is a synchronous, parameterless method
                                // wrapped in an Action, so the click arguments are dropped. The
                                // item's Name is a fixed identifier; only Tooltip and AdaptiveText
                                // pass through BuscarTrad.
                                __builder5.AddComponentParameter(166, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::DevExpress.Blazor.ToolbarItemClickEventArgs>(this, new Action(Controller.CanviarEstatGroups)));
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(167, "\r\n\r\n                        ");
                                __builder5.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(168);
                                // The Errors item toggles the flyout through
                                // CanviarEstatValidationFlyout. The flyout below reads
                                // IsValidationFlyoutOpen, so the button and the flyout stay in
                                // step only through that shared controller state.
                                __builder5.AddComponentParameter(169, "Id", "ValidationFlyoutTarget");
                                __builder5.AddComponentParameter(170, "BeginGroup", true);
                                __builder5.AddComponentParameter(171, "Name", "Errors");
                                __builder5.AddComponentParameter(172, "IconCssClass", "tb-icon fa-solid fa-circle-exclamation");
                                __builder5.AddComponentParameter(173, "Tooltip", Controller.BuscarTrad("Errors"));
                                __builder5.AddComponentParameter(174, "AdaptiveText", Controller.BuscarTrad("Errors"));
                                __builder5.AddComponentParameter(175, "Alignment", global::DevExpress.Blazor.ToolbarItemAlignment.Right);
                                __builder5.AddComponentParameter(176, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::DevExpress.Blazor.ToolbarItemClickEventArgs>(this, new Action(Controller.CanviarEstatValidationFlyout)));
                                __builder5.AddComponentParameter(177, "RenderStyle", global::DevExpress.Blazor.ButtonRenderStyle.Danger);
                                __builder5.AddComponentParameter(178, "RenderStyleMode", global::DevExpress.Blazor.ToolbarItemRenderStyleMode.Outline);
                                // The Errors button appears only while
                                // IsValidationFlyoutButtonVisible is true, so the controller
                                // decides when validation errors are worth offering.
                                __builder5.AddComponentParameter(179, "Visible", Controller.IsValidationFlyoutButtonVisible);
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(180, "\r\n\r\n                        ");
                                __builder5.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(181);
                                __builder5.AddComponentParameter(182, "BeginGroup", true);
                                __builder5.AddComponentParameter(183, "Name", "Guardar");
                                __builder5.AddComponentParameter(184, "Text", Controller.BuscarTrad("Guardar"));
                                __builder5.AddComponentParameter(185, "RenderStyle", global::DevExpress.Blazor.ButtonRenderStyle.Success);
                                __builder5.AddComponentParameter(186, "AdaptiveText", Controller.BuscarTrad("Guardar"));
                                __builder5.AddComponentParameter(187, "Alignment", global::DevExpress.Blazor.ToolbarItemAlignment.Right);
                                // Guardar has no Click handler; GetCanSave only enables or
                                // disables it. Pressing it submits the form, which leads to
                                // validation and then to HandleValidSubmitAsync or
                                // HandleInvalidSubmitAsync.
                                __builder5.AddComponentParameter(188, "Enabled", Controller.GetCanSave());
                                __builder5.AddComponentParameter(189, "SubmitFormOnClick", true);
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(190, "\r\n\r\n                        ");
                                __builder5.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(191);
                                __builder5.AddComponentParameter(192, "BeginGroup", true);
                                __builder5.AddComponentParameter(193, "Name", "Eliminar");
                                __builder5.AddComponentParameter(194, "Text", Controller.BuscarTrad("Eliminar"));
                                __builder5.AddComponentParameter(195, "RenderStyle", global::DevExpress.Blazor.ButtonRenderStyle.Danger);
                                __builder5.AddComponentParameter(196, "AdaptiveText", Controller.BuscarTrad("Eliminar"));
                                __builder5.AddComponentParameter(197, "Alignment", global::DevExpress.Blazor.ToolbarItemAlignment.Right);
                                // Eliminar is enabled by IsEliminarModelButtonEnabled and calls
                                // EliminarModelAsync. The confirmation popup at the end of this
                                // tree is shown separately, from MostrarEliminarModelPopupVisible,
                                // so the question appears only when the controller sets that flag.
                                __builder5.AddComponentParameter(198, "Enabled", Controller.IsEliminarModelButtonEnabled);
                                __builder5.AddComponentParameter(199, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.EliminarModelAsync));
                                __builder5.CloseComponent();
                                __builder5.AddMarkupContent(200, "\r\n\r\n                        ");
                                __builder5.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(201);
                                __builder5.AddComponentParameter(202, "BeginGroup", true);
                                __builder5.AddComponentParameter(203, "Name", "Tancar");
                                __builder5.AddComponentParameter(204, "Text", Controller.BuscarTrad("Tancar"));
                                __builder5.AddComponentParameter(205, "RenderStyle", global::DevExpress.Blazor.ButtonRenderStyle.Secondary);
                                __builder5.AddComponentParameter(206, "AdaptiveText", Controller.BuscarTrad("Tancar"));
                                __builder5.AddComponentParameter(207, "Alignment", global::DevExpress.Blazor.ToolbarItemAlignment.Right);
                                // Tancar calls TancarFormAsync. The unsaved-changes confirmation
                                // further down is shown only while GetTancarPopupVisible returns
                                // true, so the controller decides whether closing asks first.
                                __builder5.AddComponentParameter(208, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.TancarFormAsync));
                                __builder5.CloseComponent();
                            }));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(209, "\r\n\r\n                    ");
                            // The flyout is inside EditForm because ValidationSummary needs the
                            // cascaded EditContext and throws at render without it. IsOpen is
                            // passed one-way, so TancarValidationFlyout has to change
                            // IsValidationFlyoutOpen; otherwise the next render passes the old
                            // value again.
                            __builder4.OpenComponent<global::MyApp.BlazorComponents.DialogsWindows.ValidationFlyout>(210);
                            __builder4.AddComponentParameter(211, "IsOpen", Controller.IsValidationFlyoutOpen);
                            // EventCallback.Factory.Create without a type argument builds a plain
                            // EventCallback, which matches a FlyoutIsClosed event that carries no
                            // value.
                            __builder4.AddComponentParameter(212, "FlyoutIsClosed", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new Action(Controller.TancarValidationFlyout)));
                            __builder4.AddAttribute(213, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                            {
                                // Given no Model parameter, the summary lists every message in the
                                // cascaded EditContext, including those from the FluentValidation
                                // validator.
                                __builder5.OpenComponent<global::Microsoft.AspNetCore.Components.Forms.ValidationSummary>(214);
                                __builder5.CloseComponent();
                            }));
                            __builder4.CloseComponent();
                        }));
                        __builder3.CloseComponent();
                    }));
                    __builder2.CloseComponent();
                    __builder2.CloseElement();
                }));
                __builder.CloseComponent();
                // Both confirmation popups are siblings of the form popup, not its children, so
                // the loading panel never hides them, but they stay inside the null guard. This
                // one shows while GetTancarPopupVisible returns true; Si goes to
                // OnAcceptTancarAsync and No to OnRejectTancarAsync.
                __builder.OpenComponent<global::MyApp.BlazorComponents.DialogsWindows.AdsMessagePopup>(215);
                __builder.AddComponentParameter(216, "Visible", Controller.GetTancarPopupVisible());
                __builder.AddComponentParameter(217, "HeaderText", Controller.BuscarTrad("Tancar"));
                __builder.AddComponentParameter(218, "BodyText", Controller.BuscarTrad("Hi han canvis sense guardar, està segur que vol sortir?"));
                __builder.AddComponentParameter(219, "PrimaryText", Controller.BuscarTrad("Si"));
                __builder.AddComponentParameter(220, "SecondaryText", Controller.BuscarTrad("No"));
                __builder.AddComponentParameter(221, "OnClickPrimary", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnAcceptTancarAsync));
                __builder.AddComponentParameter(222, "OnClickSecondary", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnRejectTancarAsync));
                __builder.CloseComponent();
                // The delete confirmation works the same way. MostrarEliminarModelPopupVisible is
                // its visibility flag, and OnAcceptEliminarModelAsync and
                // OnRejectEliminarModelAsync receive the answers. Visible is passed one-way with
                // no change callback, so whether it closes follows the controller's flag.
                __builder.OpenComponent<global::MyApp.BlazorComponents.DialogsWindows.AdsDeleteMessagePopup>(223);
                __builder.AddComponentParameter(224, "Visible", Controller.MostrarEliminarModelPopupVisible);
                __builder.AddComponentParameter(225, "HeaderText", Controller.BuscarTrad("Eliminar"));
                __builder.AddComponentParameter(226, "BodyText", Controller.BuscarTrad("Vol eliminar aquest registre?"));
                __builder.AddComponentParameter(227, "PrimaryText", Controller.BuscarTrad("Si"));
                __builder.AddComponentParameter(228, "SecondaryText", Controller.BuscarTrad("No"));
                __builder.AddComponentParameter(229, "OnClickPrimary", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnAcceptEliminarModelAsync));
                __builder.AddComponentParameter(230, "OnClickSecondary", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnRejectEliminarModelAsync));
                __builder.CloseComponent();
            }
        }
    }
}
